/*
 * Main window of the program: it starts background jobs through avvia, each running a method of a
 * new Threadsniffa built around this form. The form and those jobs share state through the public
 * fields below. Handlers set the fields first, then start the job that reads them. Starting and
 * stopping a search always goes through fermaoparti. The form also owns the child windows and
 * creates them again when they have been closed. On load it dims itself and shows aki, starts
 * inizio in the background, and builds the month lists on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace GuardaQuelCAZZOkeVUOI
{
    public partial class Form1 : Form
    {
        // Finestre aperte dalla finestra principale.
        public Benvenuto aki = new Benvenuto();
        /// <summary>
        /// Created in the constructor after InitializeComponent, and created again by button10 if
        /// the window has been closed.
        /// </summary>
        public Telefilm telef;
        public EventiStreaming eventiparticolari;
        /// <summary>
        /// cicciona shows trailers (button8) and adessowiki shows wiki pages (button9); button9
        /// replaces adessowiki, and button8 replaces cicciona, when it has been disposed.
        /// </summary>
        public WEB cicciona;
        public WEB adessowiki;

        // Thread della ricerca (TTXV2) e dei trailer (TTXV4).
        public Thread TTXV2 = null;
        /// <summary>
        /// Kept so that button8 can abort the trailer job already running before it starts a new
        /// one.
        /// </summary>
        public Thread TTXV4 = null;

        // Campi letti e scritti dai thread di Threadsniffa.
        public int puntopartenzatrailer = 0;
        public bool unavoltasola = true;
        public bool trailermesigiafatto = false;
        public bool ricercamesi = false;
        /// <summary>
        /// Month chosen in listBox5; it is set before crealistamesi is started.
        /// </summary>
        public DateTime oraadesso = DateTime.Now;
        /// <summary>
        /// Suggested search text shown through linkLabel1; while it is "" a click on the link does
        /// nothing.
        /// </summary>
        public string ricforse = "";
        public bool faiankericerca = false;
        public bool connessione = false;
        public Color coloreattuale = Color.Transparent;
        /// <summary>
        /// Set by fermaoparti to say whether a new search should follow the one being stopped;
        /// partiforse2 sets it back to false.
        /// </summary>
        public bool riparti = false;
        public Stream streamingweb = null;
        /// <summary>
        /// doctxt and streamingweb are filled by webBrowser_DocumentCompleted.
        /// </summary>
        public string doctxt = "";
        public string urlimmaginefilm = "";
        public string urlimmaginemanga = "";
        public string urlimmaginetelefilm = "";
        public string urlpal = "http://www.filmtv-palinsesto.example/film-in-tv.php";
        public string rictrailer = "";
        public bool ricercaspeciale = false;
        public bool escludidom = false;
        public bool ordina = false;
        public bool contaunico = false;
        /// <summary>
        /// The full rows behind the filter: listatemporaneav feeds listBox1 and listatemporaneas
        /// feeds listBox2.
        /// </summary>
        public List<string> listatemporaneas = new List<string>();
        public List<string> listatemporaneav = new List<string>();

        public Form1()
        {
            InitializeComponent();
            // I thread scrivono direttamente nei controlli.
            Control.CheckForIllegalCrossThreadCalls = false;
            telef = new Telefilm(this);
            eventiparticolari = new EventiStreaming(this);
            cicciona = new WEB(this);
            adessowiki = new WEB(this);
            // Years go from the current one down to 1995, newest first, so index 0 is the current
            // year; in year Y the combo holds Y − 1995 + 1 items.
            for (int i = DateTime.Now.Year; i >= 1995; i--)
                comboBox4.Items.Add(i.ToString());
            // Setting SelectedIndex to 0 throws if a combo has no items.
            comboBox4.SelectedIndex = 0;
            comboBox2.SelectedIndex = 0;
            comboBox1.SelectedIndex = 0;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Dims the main window while aki is shown over it.
            Opacity = 0.2;
            aki.Show();
            Threadsniffa cls = new Threadsniffa(this);
            // Only inizio runs in the background. The two month lists are built synchronously
            // here, with ricercamesi still false, unlike the listBox5 path.
            avvia(cls.inizio);
            cls.crealistamesi();
            cls.crealistamesiDVD();
        }

        /// <summary>
        /// Mostra quanti film ci sono in listBox4.
        /// </summary>
        public void numeraris()
        {
            label3.Text = listBox4.Items.Count.ToString() + " film";
        }

        /// <summary>
        /// Ricostruisce listBox1 e listBox2 dalle righe salvate, tenendo quelle che contengono il
        /// testo di textBox3.
        /// </summary>
        public void creafiltri()
        {
            // Case-insensitive substring match. An empty textBox3 matches every row, because
            // IndexOf("") returns 0.
            string filtro = textBox3.Text.ToLowerInvariant();
            listBox1.Items.Clear();
            listBox2.Items.Clear();
            // The rows are read from the saved lists, not from the list boxes, so the filter can
            // be widened again after it has narrowed them.
            foreach (string s in listatemporaneav)
                if (s.ToLowerInvariant().IndexOf(filtro) >= 0)
                    listBox1.Items.Add(s);
            foreach (string s in listatemporaneas)
                if (s.ToLowerInvariant().IndexOf(filtro) >= 0)
                    listBox2.Items.Add(s);
        }

        /// <summary>
        /// Fa partire la ricerca: controlla prima il suggerimento, poi cercafilm.
        /// </summary>
        public void partiforse2()
        {
            // Clears the previous results and counters, and saves pictureBox1's color before the
            // magnifier icon is shown. It stores the search thread in TTXV2 so that fermaoparti
            // can test IsAlive.
            riparti = false;
            listBox1.Items.Clear();
            listBox2.Items.Clear();
            linkLabel1.Text = "..";
            label22.Text = "0";
            faiankericerca = true;
            coloreattuale = pictureBox1.BackColor;
            pictureBox1.Image = Properties.Resources.lente_di_ingrandimento_zoom;
            TTXV2 = avvia(new Threadsniffa(this).controlla);
        }

        /// <summary>
        /// Con una ricerca in corso la ferma (uccidialtrith) e, se riparti, la fa ripartire.
        /// </summary>
        private void fermaoparti(bool ripartire)
        {
            // There are three cases. If a search is running, the stop job starts with riparti =
            // ripartire. If none is running and ripartire is true, a new search starts. Otherwise
            // nothing happens. button1 and Enter restart the search; button2 only stops it.
            if (TTXV2 != null && TTXV2.IsAlive)
            {
                riparti = ripartire;
                avvia(new Threadsniffa(this).uccidialtrith);
            }
            else if (ripartire)
                partiforse2();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            fermaoparti(true);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            fermaoparti(false);
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                fermaoparti(true);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The suggestion is copied into textBox1 and then cleared, so a second click does
            // nothing until a new suggestion arrives.
            if (ricforse == "")
                return;
            textBox1.Text = ricforse;
            ricforse = "";
            fermaoparti(true);
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            escludidom = checkBox2.Checked;
        }

        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            ordina = checkBox3.Checked;
        }

        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            ricercaspeciale = checkBox4.Checked;
        }

        private void textBox3_TextChanged(object sender, EventArgs e)
        {
            // The filter is rebuilt only while textBox3 is visible.
            if (textBox3.Visible)
                creafiltri();
        }

        /// <summary>
        /// Apre una finestra WEB sull'indirizzo tra le ultime parentesi della riga.
        /// </summary>
        public void aprilink(object sender, EventArgs e)
        {
            try
            {
                string s = ((ListBox)sender).SelectedItem.ToString();
                s = s.Substring(s.LastIndexOf("(") + 1);
                s = s.Substring(0, s.IndexOf(")"));
                new WEB(s, this).Show();
            }
            catch { }
        }

        /// <summary>
        /// Avvia un lavoro su un thread in background, con priorità bassa come in WEB.
        /// </summary>
        public Thread avvia(ThreadStart lavoro)
        {
            // A background thread does not keep the process alive after the main window closes.
            Thread t = new Thread(lavoro);
            t.IsBackground = true;
            t.Priority = ThreadPriority.BelowNormal;
            t.Start();
            return t;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            avvia(new Threadsniffa(this).ricercageneri);
        }

        private void listBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the selection is cleared.
            if (listBox5.SelectedIndex < 0)
                return;
            // listBox5 parte dal mese corrente e va indietro di un mese per riga.
            oraadesso = DateTime.Now.AddMonths(-listBox5.SelectedIndex);
            // Unlike Form1_Load, this sets ricercamesi and runs crealistamesi on a background
            // thread.
            ricercamesi = true;
            avvia(new Threadsniffa(this).crealistamesi);
        }

        private void listBox6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox6.SelectedIndex >= 0)
                avvia(new Threadsniffa(this).cercadvdmesi);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            avvia(new Threadsniffa(this).cercaclassifica);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            avvia(new Threadsniffa(this).vaitutti);
        }

        private void button6_Click(object sender, EventArgs e)
        {
            avvia(new Threadsniffa(this).compilaultimeuscitestreaming);
        }

        private void button7_Click(object sender, EventArgs e)
        {
            avvia(new Threadsniffa(this).cercatramiteattore);
        }

        /// <summary>
        /// Il titolo scelto va nella ricerca e nel trailer, e si scarica la sua locandina.
        /// </summary>
        private void listBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox4.SelectedItem == null)
                return;
            textBox1.Text = listBox4.SelectedItem.ToString();
            rictrailer = textBox1.Text;
            // Only spaces are turned into "+": "Il Padrino" gives "...&q=Il+Padrino". Other
            // characters go into the URL as they are.
            urlimmaginefilm = "http://images.google.it/images?hl=it&q=" + rictrailer.Replace(" ", "+");
            avvia(new Threadsniffa(this).scaricaimmagine);
        }

        /// <summary>
        /// Cerca il trailer del titolo scelto in listBox4 (o di textBox1) e lo mostra in cicciona;
        /// con checkBox1 i trailer di listBox4 vanno uno dopo l'altro dal titolo scelto.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            // puntopartenzatrailer changes only when a title is selected. When the text comes from
            // textBox1, it keeps its previous value.
            if (listBox4.SelectedItem != null)
            {
                rictrailer = listBox4.SelectedItem.ToString();
                puntopartenzatrailer = listBox4.SelectedIndex;
            }
            else
                rictrailer = textBox1.Text;
            // On the first click TTXV4 is still null; the exception this throws is caught here.
            try { TTXV4.Abort(); }
            catch { }
            // The window is created again if the user has closed it.
            if (cicciona.IsDisposed)
                cicciona = new WEB(this);
            cicciona.Show();
            // WEB_Load nasconde il menu: per i trailer va mostrato.
            cicciona.menuStrip1.Visible = true;
            // rictrailer and puntopartenzatrailer are already set when the job starts.
            TTXV4 = avvia(new Threadsniffa(this).cercatrailerfilm);
        }

        private void button9_Click(object sender, EventArgs e)
        {
            if (adessowiki.IsDisposed)
                adessowiki = new WEB(this);
            // The wiki job starts before the window is shown again.
            avvia(new Threadsniffa(this).cercawiki);
            adessowiki.Show();
        }

        private void button10_Click(object sender, EventArgs e)
        {
            if (telef.IsDisposed)
                telef = new Telefilm(this);
            telef.Show();
        }

        private void button11_Click(object sender, EventArgs e)
        {
            if (eventiparticolari.IsDisposed)
                eventiparticolari = new EventiStreaming(this);
            eventiparticolari.Show();
        }

        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // One handler serves any WebBrowser; it keeps the text and stream of whichever page
            // finished loading last.
            doctxt = ((WebBrowser)sender).DocumentText;
            streamingweb = ((WebBrowser)sender).DocumentStream;
        }
    }
}
