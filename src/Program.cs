using System;
using System.Windows.Forms;

namespace WCE_CHAdeMO
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // Runs the main form's message loop until that form is closed.
            Application.Run(new Form1());

        }
    }
}
