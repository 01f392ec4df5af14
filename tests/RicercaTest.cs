/*
 * Runs whole searches from the main window's button1 and checks listBox1 after the TTXV2 search
 * thread ends. It covers engine results, an empty result, the spelling suggestion and its click,
 * stopping and restarting, link lists for pages found with one or two ">" in the tag, the
 * extraspecial address list, and the filter offered for long result lists.
 */
using System;
using System.IO;
using System.Linq;
using GuardaQuelCAZZOkeVUOI;
using Xunit;

namespace Tests
{
    public class RicercaTest
    {
        /// <summary>
        /// Opens a new window, starts a search with the given title and tag, and waits up to 120
        /// seconds for TTXV2 to end. The caller must close the returned window.
        /// </summary>
        static Form1 Cerca(string titolo, string tag)
        {
            Form1 f = Aiuto.Apri();
            f.textBox1.Text = titolo;
            f.textBox4.Text = tag;
            f.button1.PerformClick();
            Assert.True(Aiuto.Attendi(() => !f.TTXV2.IsAlive, 120000));
            return f;
        }

        [Fact]
        public void UnTitoloDelCatalogoTrovaLaRecensioneDaiMotori()
        {
            Form1 f = Cerca("La Notte del Drago", "");
            string[] r = Aiuto.Righe(f.listBox1);
            Assert.Contains(r, s => s.EndsWith("(http://www.film-review.it/recensioni/la-notte-del-drago.html)"));
            // label22 shows the number of result rows.
            Assert.Equal(r.Length.ToString(), f.label22.Text);
            Assert.Null(f.pictureBox1.Image);
            // At the end of the search the picture is cleared and progressBar1 is full.
            Assert.Equal(f.progressBar1.Maximum, f.progressBar1.Value);
            f.Close();
        }

        [Fact]
        public void IlSecondoMotoreDaAOgniTitoloIlSuoLink()
        {
            // Of the pages holding "Drago", only the second engine lists this one on its two pages.
            Form1 f = Cerca("Drago", "");
            Assert.Contains("La Notte del Drago - Italia Film Streaming (http://www.italiafilmstreaming.com/la-notte-del-drago/)", Aiuto.Righe(f.listBox1));
            f.Close();
        }

        [Fact]
        public void SenzaRisultatiLoDice()
        {
            Form1 f = Cerca("Zzyzx Qwerty", "");
            Assert.Empty(f.listBox1.Items);
            // With no results, listBox1 is empty and linkLabel1 says so.
            Assert.Equal("Nessun Risultato", f.linkLabel1.Text);
            f.Close();
        }

        [Fact]
        public void UnTitoloSbagliatoMostraIlSuggerimentoECliccandoloSiCerca()
        {
            Form1 f = Cerca("La Note del Drago", "");
            // A misspelled title gives no rows, a red pictureBox1 background, and the suggested
            // title in linkLabel1.
            Assert.Equal(System.Drawing.Color.Red, f.pictureBox1.BackColor);
            Assert.Equal("La Notte del Drago", f.linkLabel1.Text);
            Assert.Empty(f.listBox1.Items);

            f.linkLabel1.Links[0].Visited = false;
            // OnLinkClicked is protected, so it is invoked through reflection with the first link
            // to raise LinkClicked as a user click would.
            typeof(System.Windows.Forms.LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(f.linkLabel1, new object[] { new System.Windows.Forms.LinkLabelLinkClickedEventArgs(f.linkLabel1.Links[0]) });
            Assert.Equal("La Notte del Drago", f.textBox1.Text);
            // The click copies the suggestion into textBox1 and starts a new search, whose end is
            // awaited.
            Assert.True(Aiuto.Attendi(() => !f.TTXV2.IsAlive, 120000));
            Assert.Contains(Aiuto.Righe(f.listBox1), s => s.IndexOf("la-notte-del-drago.html") >= 0);
            f.Close();
        }

        [Fact]
        public void StopFermaLaRicercaECercaDiNuovoLaFaRipartire()
        {
            Form1 f = Aiuto.Apri();
            f.textBox1.Text = "Pianeta Rosso";
            f.button1.PerformClick();
            Assert.True(Aiuto.Attendi(() => f.listBox1.Items.Count > 0, 60000));
            // button2 stops the search, the thread ends and the picture is cleared, and riparti
            // stays false.
            f.button2.PerformClick();
            Assert.True(Aiuto.Attendi(() => !f.TTXV2.IsAlive && f.pictureBox1.Image == null, 30000));
            Assert.False(f.riparti);

            f.button1.PerformClick();
            Assert.True(Aiuto.Attendi(() => f.listBox1.Items.Count > 0, 60000));
            // The running thread is kept so that the check below can show a new search replaces
            // it.
            System.Threading.Thread prima = f.TTXV2;
            f.textBox1.Text = "Ombre su Roma";
            f.button1.PerformClick();
            // Clicking button1 during a search must start a new TTXV2 thread and end the old one.
            Assert.True(Aiuto.Attendi(() => f.TTXV2 != prima && !f.TTXV2.IsAlive, 120000));
            Assert.False(prima.IsAlive);
            string[] r = Aiuto.Righe(f.listBox1);
            Assert.Contains(r, s => s.IndexOf("ombre-su-roma.html") >= 0);
            // No row of the stopped search may stay in the list.
            Assert.DoesNotContain(r, s => s.IndexOf("pianeta-rosso.html") >= 0);
            f.Close();
        }

        [Fact]
        public void ConIlSegnoMaggioreElencaILinkDellePagineTrovate()
        {
            Form1 f = Aiuto.Apri();
            f.checkBox2.Checked = true;
            f.checkBox3.Checked = true;
            f.textBox1.Text = "Pianeta Rosso";
            // A single ">" after the year lists the links found on the result pages.
            f.textBox4.Text = "2026 >";
            f.button1.PerformClick();
            Assert.True(Aiuto.Attendi(() => !f.TTXV2.IsAlive, 120000));
            string[] r = Aiuto.Righe(f.listBox1);
            int i = Array.IndexOf(r, "Pianeta Rosso download Megaupload(http://www.megaupload.com/?d=ROSSO2)");
            int j = Array.IndexOf(r, "Pianeta Rosso streaming Movshare(http://www.movshare.com/video/rosso1)");
            // The Megaupload row must come before the Movshare row. On failure all the rows are
            // shown.
            Assert.True(i >= 0 && j > i, string.Join("\n", r));
            Assert.Contains("Integrato (http://www.youtube.com/v/pianeta-rosso)", r);
            // The home page found by its bare address, and a relative link of the review.
            Assert.Contains("Le locandine dei film(http://www.locandine.example/)", r);
            Assert.Contains("Scarica il trailer(/archivio/pianeta-rosso.avi)", r);
            // escludidom: the link back to the review site's home is left out.
            Assert.DoesNotContain(r, s => s.EndsWith("(http://www.film-review.it/)"));
            f.Close();
        }

        [Fact]
        public void ConDueSegniMaggioreSegueAncheILinkDellaPagina()
        {
            Form1 f = Cerca("Pianeta Rosso", "2026 > >");
            // So many results that the filter is offered: all of them are in listatemporaneav.
            Assert.True(f.textBox3.Visible);
            // listatemporaneav holds every result, including those the filter hides in listBox1.
            string[] r = f.listatemporaneav.ToArray();
            Assert.Contains(r, s => s.EndsWith("(http://www.film-review.it/)"));
            Assert.Contains(r, s => s.EndsWith("(http://www.film-review.it/recensioni/ombre-su-roma.html)"));
            f.Close();
        }

        [Fact]
        public void LaRicercaSpecialeElencaSoloILinkDelFileExtraspecial()
        {
            Form1 f = Aiuto.Apri();
            // Each line of extraspecial is an address fragment, and only links matching one of
            // them are listed.
            File.WriteAllText(Program.pr + "\\extraspecial", "www.megaupload.com/?d=\nwww.locandine.example\n");
            f.checkBox4.Checked = true;
            f.textBox1.Text = "Pianeta Rosso";
            f.textBox4.Text = "2026 >";
            f.button1.PerformClick();
            Assert.True(Aiuto.Attendi(() => !f.TTXV2.IsAlive, 120000));
            string[] r = Aiuto.Righe(f.listBox1);
            Assert.Contains("link (http://www.megaupload.com/?d=ROSSO2)", r);
            // The home page, found by its bare address, is read too.
            Assert.Contains("link (http://www.locandine.example/)", r);
            // Movshare matches no line of the file, so none of its links may appear.
            Assert.DoesNotContain(r, s => s.IndexOf("movshare") >= 0);
            f.Close();
        }
    
        [Fact]
        public void ConMoltiRisultatiProponeIlFiltroCheTieneSoloLeRigheConIlSuoTesto()
        {
            Form1 f = Cerca("streaming", "");
            // More than 35 results make the window offer the filter in textBox3 and label20.
            Assert.True(f.listatemporaneav.Count > 35, f.listatemporaneav.Count.ToString());
            Assert.True(f.textBox3.Visible && f.label20.Visible);
            // The filter starts with the search text, and listBox1 shows the rows of
            // listatemporaneav that contain it, ignoring case.
            Assert.Equal("streaming", f.textBox3.Text);
            Assert.Equal(f.listatemporaneav.Count(s => s.ToLowerInvariant().IndexOf("streaming") >= 0), f.listBox1.Items.Count);

            // Changing textBox3 filters again at once. Every row left must contain "vendetta", and
            // the count must equal the matching rows of the full list.
            f.textBox3.Text = "Vendetta";
            string[] r = Aiuto.Righe(f.listBox1);
            Assert.NotEmpty(r);
            Assert.All(r, s => Assert.Contains("vendetta", s.ToLowerInvariant()));
            Assert.Equal(f.listatemporaneav.Count(s => s.ToLowerInvariant().IndexOf("vendetta") >= 0), r.Length);
            f.Close();
        }
    }
}
