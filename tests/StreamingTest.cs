/*
 * Checks the streaming search: one full search with the "streaming film >" tag, and direct calls
 * to single-site methods of Threadsniffa on the test thread, which fill listBox1 and listBox2
 * before returning. The listBox3 rows written by the tests use the form "title|$|address|||", one
 * group per link.
 */
using System.Collections.Generic;
using System.Linq;
using GuardaQuelCAZZOkeVUOI;
using Xunit;

namespace Tests
{
    public class StreamingTest
    {
        [Fact]
        public void LaRicercaInStreamingLeggeISitiDiStreaming()
        {
            Form1 f = Aiuto.Apri();
            f.textBox1.Text = "Pianeta Rosso";
            f.textBox4.Text = "streaming film >";
            f.button1.PerformClick();
            // The streaming search reads several sites, so it gets up to 240 seconds.
            Assert.True(Aiuto.Attendi(() => !f.TTXV2.IsAlive, 240000));
            string[] r = Aiuto.Righe(f.listBox1);
            string tutto = string.Join("\n", r);
            Assert.Contains("http://www.movshare.com/video/rosso1)", tutto);
            // cineblog01 lists the cover first, videoresearch its own links.
            Assert.Contains("Pianeta Rosso(http://cineblog01.com/img/pianeta-rosso.jpg)", r);
            Assert.Contains("Pianeta Rosso (Links download Megaupload: ) (http://www.videoresearch.it/vai.php?id=pianeta-rosso-1)", r);
            // The streaming-italiano index: its rows in listBox3, the downloads in listBox2.
            Assert.Equal(f.listBox3.Items.Count.ToString(), f.label9.Text);
            Assert.Equal("2", f.label5.Text);
            Assert.Equal("", f.label7.Text);
            Assert.Contains("Pianeta Rosso streaming Movshare (http://www.movshare.com/video/rosso1)", r);
            Assert.Contains("Pianeta Rosso download Megaupload (http://www.megaupload.com/?d=ROSSO2)", Aiuto.Righe(f.listBox2));
            f.Close();
        }

        [Fact]
        public void LeRigheConPiuParoleDellaRicercaVengonoPrima()
        {
            Form1 f = Aiuto.Apri();
            f.listBox3.Items.Add("Il Ritorno del Drago|$|http://a/1|||");
            f.listBox3.Items.Add("La Vendetta del Drago|$|http://a/2|||");
            f.listBox3.Items.Add("La Notte del Drago|$|http://a/3|||");
            f.listBox3.Items.Add("Ombre su Roma|$|http://a/4|||");
            f.textBox1.Text = "La Notte del Drago";
            // Called directly rather than through button1, so listBox1 is complete when the call
            // returns.
            new Threadsniffa(f).cercastreamingita();
            // The words La, Notte, del and Drago match 4, 3, 2 and 0 words of the four rows. Only
            // the two best rows are listed, best first, each followed by a separator row.
            Assert.Equal(new[] { "La Notte del Drago (http://a/3)", "******************************",
                                 "La Vendetta del Drago (http://a/2)", "******************************" }, Aiuto.Righe(f.listBox1));
            Assert.Equal("4", f.label5.Text);
            f.Close();
        }

        [Fact]
        public void IDownloadMegauploadEAviVannoInListBox2()
        {
            Form1 f = Aiuto.Apri();
            // One row holds three title and address groups, and each is sorted by its address.
            f.listBox3.Items.Add("Drago|$|http://www.megavideo.com/?v=1|||Drago avi|$|http://x/drago.avi|||Drago mu|$|http://www.megaupload.com/?d=2|||");
            new Threadsniffa(f).inseriscidatistreamingita(new List<int> { 1 }, 1);
            Assert.Equal(new[] { "Drago (http://www.megavideo.com/?v=1)" }, Aiuto.Righe(f.listBox1));
            // The .avi and Megaupload links go to listBox2, with a separator after them, while the
            // Megavideo link stays in listBox1.
            Assert.Equal(new[] { "Drago avi (http://x/drago.avi)", "Drago mu (http://www.megaupload.com/?d=2)", "******************************" }, Aiuto.Righe(f.listBox2));
            f.Close();
        }

        [Fact]
        public void ILinkDaUnCarattereEIlLinkUltimoHannoLaLoroEtichetta()
        {
            Form1 f = Aiuto.Apri();
            f.textBox1.Text = "Ombre su Roma";
            // film-stream.biz: a cell without links, then one cell with every link.
            new Threadsniffa(f).cercastreamingstreambiz();
            string[] r = Aiuto.Righe(f.listBox1);
            Assert.Contains("Ombre su Roma (streaming Megavideo) (http://www.megavideo.com/?v=OMBRE1)", r);
            Assert.Contains("Ombre su Roma (1) (http://www.megaupload.com/?d=OMBRE3)", r);
            Assert.Contains("Ombre su Roma (2) (http://www.megaupload.com/?d=OMBRE4)", r);

            // streamissimo: every link in one paragraph.
            f.listBox1.Items.Clear();
            new Threadsniffa(f).cercastreamingstreamissimo();
            r = Aiuto.Righe(f.listBox1);
            Assert.Contains("Ombre su Roma (1) (http://www.megaupload.com/?d=OMBRE3)", r);
            Assert.Contains("Ombre su Roma (2) (http://www.megaupload.com/?d=OMBRE4)", r);

            // generation76: each link is the last one of its paragraph.
            f.listBox1.Items.Clear();
            new Threadsniffa(f).cercastreamingstream_ita();
            r = Aiuto.Righe(f.listBox1);
            Assert.Contains("Ombre su Roma (streaming Megavideo) (http://www.megavideo.com/?v=OMBRE1)", r);
            Assert.Contains("Ombre su Roma (2) (http://www.megaupload.com/?d=OMBRE4)", r);
            f.Close();
        }

        [Fact]
        public void LinkstreamingMostraIPostPrimaDiUnoSenzaIlDivDiChiusura()
        {
            Form1 f = Aiuto.Apri();
            // The short search text "la" must match both "La Notte" and "La Vendetta" posts,
            // ignoring case.
            f.textBox1.Text = "la";
            new Threadsniffa(f).cercastreaminglinkstreaming();
            string[] r = Aiuto.Righe(f.listBox1);
            Assert.Contains("La Notte del Drago streaming Megavideo (http://www.megavideo.com/?v=NDRAGO1)", r);
            Assert.Contains("La Vendetta del Drago streaming Megavideo (http://www.megavideo.com/?v=VDRAGO1)", r);
            f.Close();
        }

        [Fact]
        public void ConTelefilmGeneration76CercaTraITelefilm()
        {
            Form1 f = Aiuto.Apri();
            f.textBox1.Text = "Detective Rossi";
            // The telefilm tag makes generation76 search its television series.
            f.textBox4.Text = "streaming telefilm >";
            new Threadsniffa(f).cercastreamingstream_ita();
            string[] r = Aiuto.Righe(f.listBox1);
            Assert.Contains("Detective Rossi (1x01 Movshare) (http://www.movshare.com/video/rossi101)", r);
            Assert.Contains("Detective Rossi (1x02 Megaupload) (http://www.megaupload.com/?d=ROSSI102)", r);
            // With this tag no row may come from streaming-ital.com.
            Assert.DoesNotContain(r, s => s.IndexOf("streaming-ital.com") >= 0);
            f.Close();
        }
    }
}
