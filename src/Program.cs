/*
 * Runs FormRBM as the main window on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace pelveRel
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.Run(new FormRBM());
        }
    }
}
