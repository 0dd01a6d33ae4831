/*
 * Turns on visual styles before any form is created, then runs Main's message loop until that form
 * closes.
 */
using System;
using System.Windows.Forms;

namespace SELVOMEX
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new Main());
        }
    }
}
