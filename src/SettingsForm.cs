/*
 * Dialog for picking the serial port name: the combo box lists the machine's port names, starts at
 * the stored btPort value, and OK writes whatever text it holds back to settings.
 */
using System.IO.Ports;
using System.Windows.Forms;
namespace RemoteTouchpad {
    public class SettingsForm : Form {
        private Settings settings = new Settings();
        private ComboBox btPort = new ComboBox() { Dock = DockStyle.Top };

        public SettingsForm() {
            this.Text = "Bluetooth port";
            Button ok = new Button() { Text = "OK", Dock = DockStyle.Bottom };
            ok.Click += (sender, e) => { this.settings["btPort"] = this.btPort.Text; this.Close(); };
            this.btPort.Items.AddRange(SerialPort.GetPortNames());
            this.btPort.Text = this.settings["btPort"];
            this.Controls.Add(this.btPort);
            this.Controls.Add(ok);
        }
    }
}
