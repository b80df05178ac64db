/*
 * Runs Form1 as the main window of a Windows Forms application.
 */
using System;
using System.Windows.Forms;

namespace vaja04
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
