/*
 * xUnit tests drive the Telefilm window through the main form: each test opens Form1 with
 * Aiuto.Apri, then clicks button10 to show the Telefilm window and works with its buttons and
 * lists. The first test starts an update, checks the series and cartoon lists built from two sites
 * and saved to dbtfl in Program.pr, then reopens the window to see the saved lists again. The
 * other tests seed dbtfl or dbmc with a date line and one entry, select that entry and wait until
 * links and a poster appear. Each wait gets a condition and a time limit in milliseconds.
 */
using System.IO;
using System.Linq;
using GuardaQuelCAZZOkeVUOI;
using Xunit;

namespace Tests
{
    public class TelefilmTest
    {
        /// <summary>
        /// Shared helper that opens the window through button10 and fails at once if it did not
        /// become visible.
        /// </summary>
        static Telefilm Apri(Form1 f)
        {
            f.button10.PerformClick();
            Assert.True(f.telef.Visible);
            return f.telef;
        }

        [Fact]
        public void AggiornaUnisceISitiSalvaLeListeELeMostraDiNuovo()
        {
            Form1 f = Aiuto.Apri();
            Telefilm t = Apri(f);
            t.button1.PerformClick();
            // The update counts as finished once the dbtfl file exists, with up to 60000 ms
            // allowed.
            Assert.True(Aiuto.Attendi(() => File.Exists(Program.pr + "\\dbtfl"), 60000));
            string[] serie = Aiuto.Righe(t.listBox1);
            Assert.Equal(3, serie.Length);
            Assert.Equal("3", t.label3.Text);
            Assert.Equal("3", t.label4.Text);
            string medici = serie.Single(s => s.StartsWith("Medici in Corsia"));
            // A merged entry keeps the name, then "|||" before the first site's link and "|!|"
            // between the two sites.
            Assert.Contains("|||http://cineblog01.com/serietv/medici-in-corsia/|!|http://film-stream.tv/telefilm/medici-in-corsia/", medici);
            Assert.Contains(Aiuto.Righe(t.listBox2), s => s.StartsWith("Ninja Gatti") && s.EndsWith("|||http://cineblog01.com/anime/ninja-gatti/|!|http://film-stream.tv/cartoni/ninja-gatti/"));

            t.Close();
            // The reopened window must show the same lists, which proves the saved file is read
            // back.
            t = Apri(f);
            Assert.Equal(serie, Aiuto.Righe(t.listBox1));
            Assert.Equal(3, t.listBox2.Items.Count);
            f.Close();
        }

        [Fact]
        public void UnTelefilmMostraILinkDeiTreSitiELaLocandina()
        {
            Form1 f = Aiuto.Apri();
            // The first line is a date, then a padded name followed by both site links; the
            // textBox1 check expects the trailing spaces trimmed.
            File.WriteAllLines(Program.pr + "\\dbtfl", new[] { "01/01/2026",
                "Medici in Corsia     |||http://cineblog01.com/serietv/medici-in-corsia/|!|http://film-stream.tv/telefilm/medici-in-corsia/" });
            Telefilm t = Apri(f);
            t.listBox1.SelectedIndex = 0;
            Assert.Equal("Medici in Corsia", t.textBox1.Text);
            Assert.True(Aiuto.Attendi(() => Aiuto.Righe(t.listBox3).Any(s => s.StartsWith("*- ")), 30000), string.Join("\n", Aiuto.Righe(t.listBox3)));
            string[] r = Aiuto.Righe(t.listBox3);
            Assert.Equal("Streaming", r[0]);
            Assert.Contains("Medici in Corsia 1x01 Megavideo (http://www.megavideo.com/?v=MEDICI101)", r);
            Assert.Contains("*- Medici in Corsia 1x02 Megavideo:Guarda (http://www.megavideo.com/?v=MEDICI102)", r);
            // The 1x01 line must appear exactly twice in the list.
            Assert.Equal(2, r.Count(s => s == "Medici in Corsia 1x01 Megavideo (http://www.megavideo.com/?v=MEDICI101)"));
            Assert.Contains("Download", r);
            Assert.True(Aiuto.Attendi(() => t.pictureBox1.Image != null, 30000));
            // The poster is also written to Program.pr under a file name with underscores in place
            // of spaces.
            Assert.True(Aiuto.Attendi(() => Directory.GetFiles(Program.pr).Any(p => p.Contains("Medici_in_Corsia")), 30000));
            f.Close();
        }

        [Fact]
        public void UnCartoneMostraILinkELaLocandina()
        {
            Form1 f = Aiuto.Apri();
            File.WriteAllLines(Program.pr + "\\dbmc", new[] { "01/01/2026",
                "Robot Stellare     |||http://cineblog01.com/anime/robot-stellare/|!|http://film-stream.tv/cartoni/robot-stellare/" });
            Telefilm t = Apri(f);
            t.listBox2.SelectedIndex = 0;
            Assert.Equal("Robot Stellare", t.textBox2.Text);
            // A full row of asterisks in listBox3 marks that the cartoon's links were listed.
            Assert.True(Aiuto.Attendi(() => Aiuto.Righe(t.listBox3).Contains("************************************************************************"), 30000));
            Assert.True(Aiuto.Attendi(() => Aiuto.Righe(t.listBox3).Count(s => s.EndsWith("(http://www.megavideo.com/?v=ROBOT2)")) == 2, 30000),
                        string.Join("\n", Aiuto.Righe(t.listBox3)));
            Assert.True(Aiuto.Attendi(() => t.pictureBox2.Image != null, 30000));
            f.Close();
        }
    }
}
