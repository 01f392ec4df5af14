using System;
using System.Windows.Forms;

namespace GuardaQuelCAZZOkeVUOI
{
    /// <summary>
    /// Finestra dei telefilm (listBox1) e dei cartoni (listBox2) con i loro link (listBox3).
    /// </summary>
    public partial class Telefilm : Form
    {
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
    }
}
