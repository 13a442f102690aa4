/*
 * Turns drags on the form into relative move commands and a press without movement into a click,
 * with the mouse handlers sharing the last point and a moved flag.
 */
using System.Drawing;
using System.Windows.Forms;
namespace RemoteTouchpad {
    public class TouchpadForm : FormBase {
        private Point last;
        private bool moved;

        public TouchpadForm() {
            this.Text = "Touchpad";
        }
        protected override void OnMouseDown(MouseEventArgs e) {
            this.last = e.Location;
            this.moved = false;
        }
        protected override void OnMouseMove(MouseEventArgs e) {
            if(e.Button == MouseButtons.Left && e.Location != this.last) {
                // For example, a drag from (20,20) to (30,16) sends rtMove 10 -4.
                communicator.Send("rtMove " + (e.X - this.last.X) + " " + (e.Y - this.last.Y) + "\r\n");
                this.last = e.Location;
                this.moved = true;
            }
        }
        protected override void OnMouseUp(MouseEventArgs e) {
            if(!this.moved) {
                communicator.Send("rtClick\r\n");
            }
        }
    }
}
