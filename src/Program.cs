/*
 * Runs a new form as the application's main window on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace R20
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new form());
        }
    }
}
