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
        private Form1 mio;
        public List<Linkstreaming> listalink = new List<Linkstreaming>();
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
            foreach (string s in listatotale)
                if (s.ToLowerInvariant().IndexOf(testo.ToLowerInvariant()) >= 0)
                    listBox2.Items.Add(s);
        }

        public void numeraris()
        {
            label5.Text = listBox1.Items.Count.ToString();
        }
    }
}
