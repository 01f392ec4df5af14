using System;
using System.Windows.Forms;

namespace GuardaQuelCAZZOkeVUOI
{
    static class Program
    {
        /// <summary>
        /// Cartella del programma: qui si salvano le cache (GEN, IMGFREE) e i file di
        /// configurazione (listaecl, extraspecial, confsegr2, dbtfl, dbmc).
        /// </summary>
        public static string pr = AppDomain.CurrentDomain.BaseDirectory;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
