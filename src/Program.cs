/*
 * Starts the Windows Forms application. It shows FormSerial and returns at once unless the dialog
 * closes with OK, and otherwise opens the Wizrad window with the demo flag and nip read from the
 * dialog. The wizard runs only if its bladSubiekta flag is false after construction.
 */
using System;
using System.Windows.Forms;

namespace zensatia
{
    static class Program
    { 
        /// <summary>
        /// Główny punkt wejścia dla aplikacji.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            bool demo = false;
            string nip = null;
            using (FormSerial f = new FormSerial())
            {
                DialogResult result = f.ShowDialog();
                if (result != DialogResult.OK)
                {
                    nip = "demo";
                    return;
                }
                    
                demo = f.demo;
                nip = f.nip;
            }
            Wizrad wizard = new Wizrad(demo, nip);
            if (!wizard.bladSubiekta)
                Application.Run(wizard);
        }
    }
}
