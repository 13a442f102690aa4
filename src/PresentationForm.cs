/*
 * Two-button slide remote: each click sends one line-terminated command through the shared
 * communicator.
 */
using System.Windows.Forms;
namespace RemoteTouchpad {
    public class PresentationForm : FormBase {
        public PresentationForm() {
            this.Text = "Presentation";
            Button previous = new Button() { Text = "Previous", Dock = DockStyle.Top, Height = 130 };
            Button next = new Button() { Text = "Next", Dock = DockStyle.Fill };
            previous.Click += (sender, e) => communicator.Send("rtPrev\r\n");
            next.Click += (sender, e) => communicator.Send("rtNext\r\n");
            // Next is added first so its Fill dock is laid out last and takes the space below
            // Previous.
            this.Controls.Add(next);
            this.Controls.Add(previous);
        }
    }
}
