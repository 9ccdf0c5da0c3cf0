/*
 * Runs a new App's message loop on an STA thread until it exits.
 */
using System;
using System.Windows.Forms;

namespace draterex.connect.app
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new App());
        }
    }
}
