/*
 * Runs the main form only after the data connection test succeeds; otherwise Main returns without
 * starting it.
 */
using System;
using System.Windows.Forms;

namespace DataTransfer
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            if (!DataClass.DataConn.TestConnect())
                return;
            Application.EnableVisualStyles();
            Application.Run(new Formain());
        }
    }
}
