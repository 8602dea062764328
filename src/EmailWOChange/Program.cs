/*
 * Starts the Windows Forms message loop on an STA thread with visual styles and runs Form1 until
 * it closes.
 */
using System;
using System.Windows.Forms;

namespace EmailWOChange
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
