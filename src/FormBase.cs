/*
 * Base window shared by the remote's screens: all of them use one static communicator, opened on
 * load, and a menu that closes the window with a chosen Result or shows settings and then reopens
 * the communicator.
 */
using System;
using System.Windows.Forms;
namespace RemoteTouchpad {
    public class FormBase : Form {
        protected static Communicator communicator = new Communicator();
        /// <summary>
        /// Left as Exit unless a menu item sets it before closing.
        /// </summary>
        public Results Result = Results.Exit;

        public FormBase() {
            MenuItem menu = new MenuItem("Menu");
            menu.MenuItems.Add("Touchpad", (sender, e) => this.close(Results.LoadTouchpad));
            menu.MenuItems.Add("Presentation", (sender, e) => this.close(Results.LoadPresentation));
            menu.MenuItems.Add("Settings", (sender, e) => { new SettingsForm().ShowDialog(); this.open(); });
            menu.MenuItems.Add("Exit", (sender, e) => this.close(Results.Exit));
            this.Menu = new MainMenu(new MenuItem[] { menu });
            this.Load += (sender, e) => this.open();
        }
        private void close(Results result) {
            this.Result = result;
            this.Close();
        }
        private void open() {
            try { communicator.Open(); } catch(Exception e) { MessageBox.Show(e.Message); }
        }
    }
}
