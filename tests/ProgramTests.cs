/*
 * Drives the whole program end to end: a socat pseudo-terminal named rtpad captures what is sent
 * into the file received, and a 200 ms timer repeatedly acts on the topmost open form until the
 * program exits, after which the visited forms, the captured commands and the BthGetMode values
 * read during and after are checked.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;
namespace RemoteTouchpad {
    public class ProgramTests {
        [DllImport("BthUtil.dll")] static extern int BthGetMode(ref int pdwMode);

        [Fact]
        public void ProgramRunsFromTouchpadThroughSettingsAndPresentationToExit() {
            new Settings()["btPort"] = "";
            Process pc = Process.Start("socat", "-u -T 10 pty,raw,echo=0,link=rtpad CREATE:received");
            string seen = "";
            int during = -1, after = -1;
            Form top = null;
            Timer timer = new Timer() { Interval = 200, Enabled = true };
            timer.Tick += (sender, e) => {
                top = Application.OpenForms[Application.OpenForms.Count - 1];
                // Fails the run if forms keep appearing instead of reaching Exit.
                Assert.True(seen.Length < 100, "the windows keep coming");
                BthGetMode(ref during);
                seen += top.GetType().Name + " ";
                if(top is SettingsForm) {
                    // Controls[0] is the port box and Controls[1] the OK button, in the order
                    // SettingsForm added them.
                    top.Controls[0].Text = "rtpad";
                    ((Button)top.Controls[1]).PerformClick();
                } else if(top.Menu == null) {
                    top.Close();
                } else if(top is PresentationForm) {
                    ((Button)top.Controls[1]).PerformClick();
                    ((Button)top.Controls[0]).PerformClick();
                    // Previous (Controls[1]) and Next (Controls[0]) were clicked in that order
                    // above; menu item 3 is Exit.
                    top.Menu.MenuItems[0].MenuItems[3].PerformClick();
                } else if(seen.Contains("SettingsForm")) {
                    foreach(string[] mouse in new[] { "Down 20 20", "Move 30 16", "Up 30 16", "Down 0 0", "Up 0 0" }.Select(text => text.Split(' '))) {
                        typeof(Control).GetMethod("OnMouse" + mouse[0], BindingFlags.NonPublic | BindingFlags.Instance).Invoke(top, new object[] { new MouseEventArgs(MouseButtons.Left, 1, int.Parse(mouse[1]), int.Parse(mouse[2]), 0) });
                    }
                    top.Menu.MenuItems[0].MenuItems[1].PerformClick();
                } else {
                    // Queued so this tick returns before ShowDialog starts its modal loop.
                    top.BeginInvoke((Action)top.Menu.MenuItems[0].MenuItems[2].PerformClick);
                }
            };
            typeof(FormBase).Assembly.EntryPoint.Invoke(null, null);
            timer.Dispose();
            BthGetMode(ref after);
            pc.WaitForExit(500);
            pc.Kill();
            Assert.Equal("MessageBoxForm TouchpadForm SettingsForm TouchpadForm PresentationForm ", seen);
            // Ignores rtPing lines so only the user commands are compared, in order.
            Assert.Equal("rtMove 10 -4\r\nrtClick\r\nrtPrev\r\nrtNext\r\n", File.ReadAllText("received").Replace("rtPing\r\n", ""));
            Assert.Equal(new[] { 2, 0 }, new[] { during, after });
            Assert.True(top.IsDisposed);
        }
    }
}
