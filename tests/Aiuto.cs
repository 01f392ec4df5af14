using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using GuardaQuelCAZZOkeVUOI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Avvia una volta i siti sostitutivi di stubs/ e fa passare di lì le richieste web; apre la
    /// finestra principale come fa Program.
    /// </summary>
    static class Aiuto
    {
        static Process siti;

        static Aiuto()
        {
            Program.preparathread();
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int porta = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            siti = Process.Start(new ProcessStartInfo("python3", "stubs/siti.py " + porta) { WorkingDirectory = dir, UseShellExecute = false });
            AppDomain.CurrentDomain.DomainUnload += (s, e) => { try { siti.Kill(); } catch { } };
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + porta);
            Attendi(() => { try { new TcpClient("127.0.0.1", porta).Close(); return true; } catch { return false; } }, 10000);
        }

        /// <summary>
        /// Una cartella del programma nuova per ogni finestra, poi la finestra mostrata.
        /// </summary>
        public static Form1 Apri()
        {
            Program.pr = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(Program.pr);
            Form1 f = new Form1();
            f.Show();
            return f;
        }

        public static string[] Righe(ListBox l)
        {
            return l.Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        /// <summary>
        /// Attende finché la condizione vale o il tempo scade. I messaggi della finestra si
        /// elaborano, anche alla fine, solo se richiesto (chiudere una finestra da un thread li
        /// aspetta): sotto Mono un disegno mentre un thread scrive nei controlli può corrompere
        /// la memoria di libgdiplus.
        /// </summary>
        public static bool Attendi(Func<bool> cond, int ms, bool messaggi = false)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!Vale(cond))
            {
                if (sw.ElapsedMilliseconds > ms)
                    return false;
                if (messaggi)
                    Application.DoEvents();
                Thread.Sleep(50);
            }
            if (messaggi)
                Application.DoEvents();
            return true;
        }

        /// <summary>
        /// La condizione; se legge una lista mentre il thread la riempie, vale falso per ora.
        /// </summary>
        static bool Vale(Func<bool> cond)
        {
            try
            {
                return cond();
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }
    }
}
