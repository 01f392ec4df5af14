/*
 * Checks the web windows opened from the main window: the trailer window for the selected title,
 * the trailer loop that moves through listBox4 with Successivo and Precedente, and the
 * encyclopedia window. Titles and addresses are filled in after the click, so each check polls
 * with a timeout and, on failure, shows the value it saw.
 */
using System.Reflection;
using GuardaQuelCAZZOkeVUOI;
using Xunit;

namespace Tests
{
    public class FinestreWebTest
    {
        /// <summary>
        /// Clicks every top-level menu item whose text equals voce. If no item matches, nothing
        /// happens.
        /// </summary>
        static void Clicca(WEB w, string voce)
        {
            foreach (System.Windows.Forms.ToolStripItem i in w.menuStrip1.Items)
                if (i.Text == voce)
                    i.PerformClick();
        }

        [Fact]
        public void IlTrailerApreLaFinestraColTitoloDelTrailer()
        {
            Form1 f = Aiuto.Apri();
            f.listBox4.Items.Add("Ombre su Roma");
            f.listBox4.Items.Add("Pianeta Rosso");
            f.listBox4.SelectedIndex = 1;
            f.button8.PerformClick();
            // The trailer window and its menu are visible as soon as the click returns, before the
            // title arrives.
            Assert.True(f.cicciona.Visible && f.cicciona.menuStrip1.Visible);
            Assert.True(Aiuto.Attendi(() => f.cicciona.Text == "Pianeta Rosso - trailer italiano", 30000), f.cicciona.Text);

            // A closed trailer window is opened again.
            f.cicciona.Close();
            f.listBox4.SelectedIndex = 0;
            f.button8.PerformClick();
            // After the earlier window was closed, f.cicciona must refer to a window that is not
            // disposed.
            Assert.False(f.cicciona.IsDisposed);
            Assert.True(Aiuto.Attendi(() => f.cicciona.Text == "Ombre su Roma - trailer italiano", 30000), f.cicciona.Text);
            f.Close();
        }

        [Fact]
        public void ACicloITrailerPassanoAlSuccessivoESuccessivoTornaAlPrimo()
        {
            Form1 f = Aiuto.Apri();
            f.listBox4.Items.Add("Amici per la Pelle");
            f.listBox4.Items.Add("Pianeta Rosso");
            // With checkBox1 set, the trailer window plays the titles of listBox4 one after
            // another, starting from the selected one.
            f.checkBox1.Checked = true;
            f.listBox4.SelectedIndex = 0;
            f.button8.PerformClick();
            Assert.True(Aiuto.Attendi(() => f.cicciona.Text == "Amici per la Pelle - trailer italiano", 30000), f.cicciona.Text);
            // The 0:03 trailer ends and the loop moves on to the next title.
            Assert.True(Aiuto.Attendi(() => f.cicciona.Text == "Pianeta Rosso - trailer italiano", 30000), f.cicciona.Text);
            // puntopartenzatrailer holds the listBox4 index of the trailer now playing, here 1 for
            // the second title.
            Assert.Equal(1, f.puntopartenzatrailer);

            Clicca(f.cicciona, "Successivo");
            // At the last index, "Successivo" goes back to index 0.
            Assert.Equal(0, f.puntopartenzatrailer);
            Assert.True(Aiuto.Attendi(() => f.cicciona.Text == "Amici per la Pelle - trailer italiano", 30000), f.cicciona.Text);
            Clicca(f.cicciona, "Precedente");
            // At index 0, "Precedente" leaves the index at 0.
            Assert.Equal(0, f.puntopartenzatrailer);
            // The loop runs on TTXV4, and it is aborted before the window closes.
            f.TTXV4.Abort();
            f.Close();
        }

        [Fact]
        public void LEnciclopediaApreLaPaginaDelFilm()
        {
            Form1 f = Aiuto.Apri();
            f.textBox1.Text = "Pianeta Rosso";
            f.button9.PerformClick();
            Assert.True(f.adessowiki.Visible);
            // links is a private instance field of WEB, read through reflection. The expected
            // value is the title with its space turned into an underscore.
            FieldInfo links = typeof(WEB).GetField("links", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.True(Aiuto.Attendi(() => (string)links.GetValue(f.adessowiki) == "http://it.wikipedia.org/wiki/Pianeta_Rosso", 30000),
                        (string)links.GetValue(f.adessowiki));
            f.Close();
        }
    }
}
