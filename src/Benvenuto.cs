using System;
using System.Windows.Forms;

namespace GuardaQuelCAZZOkeVUOI
{
    /// <summary>
    /// Finestra di benvenuto: Threadsniffa.inizio scrive la citazione in label1 e il suo titolo in pi.
    /// </summary>
    public partial class Benvenuto : Form
    {
        public string pi = "";

        public Benvenuto()
        {
            InitializeComponent();
        }

        private void label1_TextChanged(object sender, EventArgs e)
        {
            Text = pi;
        }
    }
}
