/*
 * Starts the installer by running the SE2DNesting form's message loop.
 */
using System;
using System.Windows.Forms;

namespace SE2DNestingInstaller
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new SE2DNesting());
        }
    }
}
