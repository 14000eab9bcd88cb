/*
 * Starts the WinForms message loop on the single CustomApplicationContext instance, which decides
 * when the program ends instead of a main form.
 */
using System;
using System.Windows.Forms;
using DalveTix.Bean;

namespace DalveTix
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(CustomApplicationContext.GetInstance());
        }
    }
}
