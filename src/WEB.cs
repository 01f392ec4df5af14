/*
 * Hosts a browser window that opens a given address and lets the user step through the entries of
 * the owning Form1's listBox4. The next and previous handlers stop Form1's TTXV4 thread, move the
 * shared puntopartenzatrailer index, and then start a new background run of
 * Threadsniffa.cercatrailerfilm on TTXV4. The manual-choice handler instead builds a YouTube
 * search from the current entry. When a loaded page's address contains "megavideo." and its text
 * holds either of two removal notices, the form navigates to another address carrying the video
 * value.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace GuardaQuelCAZZOkeVUOI
{
    public partial class WEB : Form
    {  
        /// <summary>
        /// Address opened by WEB_Load; it stays empty unless the first constructor sets it.
        /// </summary>
        string links = "";
        Form1 mio = null;
       public WEB(string l,Form1 m)
       {
           mio = m;
           links = l;
           InitializeComponent();
       }
       public WEB(Form1 m)
       {
           mio = m;
           InitializeComponent();
       }
       /// <summary>
       /// Stores the address and navigates at once, so the page can change after the form has
       /// loaded.
       /// </summary>
       public void settaurl(string url)
       {
            links = url;
            webBrowser1.Navigate(links);
       }
       private void WEB_Load(object sender, EventArgs e)
       {
           // The next, previous and manual-choice menu starts hidden.
           menuStrip1.Visible = false;
           webBrowser1.ScriptErrorsSuppressed = true;
           webBrowser1.Navigate(links);
       }
    
       private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
       {

       }
        /// <summary>
        /// Wraps forward: with 5 entries, index 4 becomes 5 and is reset to 0.
        /// </summary>
        private void successivoToolStripMenuItem_Click(object sender, EventArgs e)
       {
           try { mio.TTXV4.Abort(); }
           catch { }
           try
           {
               mio.puntopartenzatrailer++;
               if (mio.puntopartenzatrailer >= mio.listBox4.Items.Count)
               {
                   mio.puntopartenzatrailer = 0;
               }
               Threadsniffa cls = new Threadsniffa(mio);
               mio.TTXV4 = new Thread(cls.cercatrailerfilm);
               mio.TTXV4.IsBackground = true;
               mio.TTXV4.Priority = System.Threading.ThreadPriority.BelowNormal;
               mio.TTXV4.Start();
           }
           catch { }
       }
       /// <summary>
       /// Does not wrap backward: index 0 becomes -1 and is clamped back to 0, so the first entry
       /// is searched again.
       /// </summary>
       private void precedenteToolStripMenuItem_Click(object sender, EventArgs e)
       {
           try {mio.TTXV4.Abort();            }
           catch {}
           try
           {
               mio.puntopartenzatrailer--;
               if (mio.puntopartenzatrailer < 0)
               {
                   mio.puntopartenzatrailer = 0;
               }
               Threadsniffa cls = new Threadsniffa(mio);
               mio.TTXV4 = new Thread(cls.cercatrailerfilm);
               mio.TTXV4.IsBackground = true;
               mio.TTXV4.Priority = System.Threading.ThreadPriority.BelowNormal;
               mio.TTXV4.Start();
           }
           catch { }
          
       }
       private void scegliAManoToolStripMenuItem_Click(object sender, EventArgs e)
       {
           string link = mio.listBox4.Items[mio.puntopartenzatrailer].ToString();
           // The ampersand is encoded before spaces turn into +, so it is not read as a query
           // separator. Accented vowels lose their accent and apostrophes become spaces, so
           // "L'era" becomes "L era" and then "L+era".
           link = link.Replace(@"&", @"%26");
           link = link.Replace(@"è", @"e");
           link = link.Replace(@"é", @"e");
           link = link.Replace(@"à", @"a");
           link = link.Replace(@"ò", @"o");
           link = link.Replace(@"ì", @"i");
           link = link.Replace(@"ù", @"u");

           link = link.Replace(@"'", @" ");
           link = link.Replace(@" ", @"+");

           string g = "";
           // When unavoltasola is set, the query is looser; otherwise the title is wrapped in
           // encoded quotes and "film italiano" is added.
           if (mio.unavoltasola)
               g = @"http://www.youtube.com/results?search_query=" + link + @"+trailer+ita&search_type=&aq=f";
           else
               g = @"http://www.youtube.com/results?search_query=%22" + link + @"%22+trailer+film+italiano&search_type=&aq=f";
           webBrowser1.Navigate(g);
       }
       private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
       {
           string s = "";
           string v = "";
           // Only pages whose address contains "megavideo." are checked.
           if (webBrowser1.Url.ToString().IndexOf("megavideo.") >= 0)
           {
               s = webBrowser1.DocumentText;
               if (s.IndexOf("This video has been removed") >= 0 || s.IndexOf("Questo video non è disponibile") >= 0)
               {
                   v = webBrowser1.Url.ToString();
                   // Keeps everything after the first "=", so an address ending in "?v=ABC" gives
                   // "ABC".
                   v = v.Substring(v.IndexOf("=") + 1);
                   webBrowser1.Navigate("http://filmpertutti.com/regen/?v=" + v);
               }
           }
       }
    }
}
