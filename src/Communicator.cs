/*
 * Holds one serial port for a Bluetooth link, opened by the port name saved in Settings, plus a
 * 500 ms timer that writes a ping line whenever the port is open. Open, Close, Send and the ping
 * all lock the same port object, so a tick cannot write while the port is being closed or
 * reopened.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
namespace RemoteTouchpad {
    public class Communicator {
        private Settings settings = new Settings();
        private Timer timer = new Timer(){ Interval = 500 };
        private SerialPort btPort = new SerialPort(){ BaudRate = 115200, ReadBufferSize = 2, WriteBufferSize = 16 };

        public Communicator() {
            this.timer.Tick += this.ping;
            this.timer.Enabled = true;
        }
        private void ping(object sender, EventArgs e) {
            // A failed write is ignored so that a dropped link does not stop the periodic ping.
            try { Send("rtPing\r\n"); } catch {}
        }
        public void Open() {
            lock(this.btPort) {
                // Closing first lets Open be called again to reopen the port or switch to a new
                // port name.
                this.Close();
                string btPortName = this.settings["btPort"];
                if(btPortName == string.Empty || btPortName == null) {
                    throw new Exception("Bluetooth port is not set, please set it in program settings.");
                }
                this.btPort.PortName = btPortName;
                this.btPort.Open();
            }
        }
        public void Close() {
            lock(this.btPort) {
                if(this.btPort.IsOpen) {
                    this.btPort.Close();
                }
            }
        }
        public void Send(string data) {
            lock(this.btPort) {
                if(this.btPort.IsOpen) {
                    this.btPort.Write(data);
                }
            }
        }
    }
}
