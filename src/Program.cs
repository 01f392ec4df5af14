using System;
using System.Runtime.InteropServices;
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

        [DllImport("libX11.so.6")]
        static extern int XInitThreads();

        /// <summary>
        /// Sotto X11 (Mono) i thread scrivono nei controlli mentre la finestra disegna: Xlib va
        /// resa sicura per i thread prima di aprire la prima finestra.
        /// </summary>
        public static void preparathread()
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                XInitThreads();
        }

        [STAThread]
        static void Main()
        {
            preparathread();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
