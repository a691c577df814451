/*
 * Entry point: runs the FormMain window on an STA thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace UsbNfcBasicDeviceProgramming
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FormMain());
        }
    }
}
