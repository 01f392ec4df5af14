/*
 * Window of TV series (listBox1) and cartoons (listBox2). On load it fills the two lists from the
 * files dbtfl and dbmc in the program folder, and button1 starts the job that refreshes them.
 * Selecting a row puts its name in the text box and sets the image URL on the main form. It then
 * starts two jobs there, one for the search and one for the image. Every job and all shared state
 * go through the Form1 passed to the constructor.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace GuardaQuelCAZZOkeVUOI
{
    /// <summary>
    /// Finestra dei telefilm (listBox1) e dei cartoni (listBox2) con i loro link (listBox3).
    /// </summary>
    public partial class Telefilm : Form
    {
        /// <summary>
        /// The main form: it supplies avvia, aprilink and the fields the jobs read.
        /// </summary>
        private Form1 mio;

        public Telefilm(Form1 m)
        {
            mio = m;
            InitializeComponent();
        }

        public void numeratelefilm()
        {
            label3.Text = listBox1.Items.Count.ToString();
        }

        public void numeracartoni()
        {
            label4.Text = listBox2.Items.Count.ToString();
        }

        /// <summary>
        /// Mostra le liste salvate da suggerimentitelefilmcartoni (la prima riga è la data).
        /// </summary>
        private void Telefilm_Load(object sender, EventArgs e)
        {
            carica(Program.pr + "\\dbtfl", listBox1);
            carica(Program.pr + "\\dbmc", listBox2);
            numeratelefilm();
            numeracartoni();
        }

        private void carica(string file, ListBox l)
        {
            // If the file is missing, the list is left as it was.
            if (!File.Exists(file))
                return;
            string[] righe = File.ReadAllLines(file);
            l.Items.Clear();
            // Starting from 1 skips the first line. A file holding one line empties the list.
            for (int i = 1; i < righe.Length; i++)
                l.Items.Add(righe[i]);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            mio.avvia(new Threadsniffa(mio).suggerimentitelefilmcartoni);
        }

        /// <summary>
        /// Il nome di una riga "nome   |||link|!|link".
        /// </summary>
        private static string nome(object riga)
        {
            string s = riga.ToString();
            if (s.IndexOf("|||") >= 0)
                s = s.Substring(0, s.IndexOf("|||"));
            if (s.IndexOf("|!|") >= 0)
                s = s.Substring(0, s.IndexOf("|!|"));
            return s.Trim();
        }

        private static string immagine(string nome)
        {
            return "http://images.google.it/images?hl=it&q=" + nome.Replace(" ", "+");
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox1.SelectedItem == null)
                return;
            textBox1.Text = nome(listBox1.SelectedItem);
            // The URL field is assigned before either job starts.
            mio.urlimmaginetelefilm = immagine(textBox1.Text);
            mio.avvia(new Threadsniffa(mio).cercatelefilm);
            mio.avvia(new Threadsniffa(mio).scaricaimmaginetelefilm);
        }

        private void listBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox2.SelectedItem == null)
                return;
            textBox2.Text = nome(listBox2.SelectedItem);
            mio.urlimmaginemanga = immagine(textBox2.Text);
            mio.avvia(new Threadsniffa(mio).cercamanga);
            mio.avvia(new Threadsniffa(mio).scaricaimmaginemanga);
        }

        private void listBox3_DoubleClick(object sender, EventArgs e)
        {
            // Opens a WEB window on the address between the last parentheses of the row that is
            // double-clicked.
            mio.aprilink(sender, e);
        }
    }
}
