/*
 * Event window: the Cerca button clears the results and hands a ThreadLinkstreaming search to the
 * owning Form1 through avvia, while the two lower buttons empty listatotale and listBox2 before
 * loading the upcoming or live list. The filter box rebuilds listBox2 from listatotale, and
 * double-clicks go to Form1.aprilink.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GuardaQuelCAZZOkeVUOI
{
    /// <summary>
    /// Finestra degli eventi sportivi in streaming; ThreadLinkstreaming la riempie.
    /// </summary>
    public partial class EventiStreaming : Form
    {
        /// <summary>
        /// Owning main form, used to start background work and to open links.
        /// </summary>
        private Form1 mio;
        public List<Linkstreaming> listalink = new List<Linkstreaming>();
        /// <summary>
        /// Unfiltered rows behind listBox2; filtra reads it, buttons 2 and 3 clear it.
        /// </summary>
        public List<string> listatotale = new List<string>();

        public EventiStreaming(Form1 m)
        {
            mio = m;
            InitializeComponent();
        }

        /// <summary>
        /// Rimette in listBox2 le righe di listatotale che contengono il testo.
        /// </summary>
        public void filtra(string testo)
        {
            listBox2.Items.Clear();
            // Case-insensitive substring match; an empty filter matches every row, since IndexOf
            // of "" returns 0.
            foreach (string s in listatotale)
                if (s.ToLowerInvariant().IndexOf(testo.ToLowerInvariant()) >= 0)
                    listBox2.Items.Add(s);
        }

        public void numeraris()
        {
            label5.Text = listBox1.Items.Count.ToString();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
            listBox3.Items.Clear();
            listalink.Clear();
            label4.Text = "";
            pictureBox1.Image = Properties.Resources.lente_di_ingrandimento_zoom;
            mio.avvia(new ThreadLinkstreaming(mio).ricercaeventi);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listatotale.Clear();
            mio.avvia(new ThreadLinkstreaming(mio).prossimamentestreaming);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listatotale.Clear();
            mio.avvia(new ThreadLinkstreaming(mio).aggiornaattualmenteinonda);
        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            filtra(textBox2.Text);
        }

        private void listBox1_DoubleClick(object sender, EventArgs e)
        {
            // Sender is this form's listBox1, not a Form1 list.
            mio.aprilink(sender, e);
        }
    }
}
