/*
 * Starts the app and sets the Bluetooth radio to discoverable if it reads as off. It then shows
 * forms modally one after another, with each form's Result choosing the next form. Any result
 * other than the two load values ends the loop, and the radio mode read at startup is then
 * restored.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
namespace RemoteTouchpad {
    public enum Results : byte { LoadTouchpad, LoadPresentation, Exit }
    internal static class Program {
        // https://learn.microsoft.com/en-us/windows/win32/devnotes/bthgetmode
        // https://learn.microsoft.com/en-us/windows/win32/devnotes/bthsetmode
        [DllImport("BthUtil.dll")] static extern int BthGetMode(ref RadioMode pdwMode);
        [DllImport("BthUtil.dll")] static extern int BthSetMode(RadioMode dwMode);
        private enum RadioMode : int {Off = 0, On = 1, Discoverable = 2}

        [MTAThread]
        static void Main() {
            Thread.CurrentThread.Priority = ThreadPriority.AboveNormal;
            RadioMode startRadioMode = RadioMode.Off;
            // BthGetMode returns 0 on success, and only then is the saved mode trusted and later
            // restored.
            bool radioModeKnown = BthGetMode(ref startRadioMode) == 0;
            if(radioModeKnown && startRadioMode == RadioMode.Off) {
                BthSetMode(RadioMode.Discoverable);
            }
            FormBase currentForm = new TouchpadForm();
            do {
                currentForm.ShowDialog();
                currentForm.Dispose();
                // Result is read after Dispose, so the next form is chosen from the closed form's
                // stored value.
                switch(currentForm.Result) {
                    case Results.LoadPresentation: currentForm = new PresentationForm(); break;
                    case Results.LoadTouchpad: currentForm = new TouchpadForm(); break;
                    default: currentForm = null; break;
                }
            } while(currentForm != null);
            if(radioModeKnown) {
                BthSetMode(startRadioMode);
            }
        }
    }
}
