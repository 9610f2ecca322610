/*
 * Entry point that runs the FTelnet form as the main window.
 */
using System;
using System.Windows.Forms;

namespace telrebex.coletor.intermec
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FTelnet());
        }
    }
}
