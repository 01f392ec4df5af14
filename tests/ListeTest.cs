/*
 * Checks the ways the main window fills listBox4 with film titles: by genre with a page cache, by
 * cinema month, by DVD month and the full archive, by chart, by TV schedule, by latest streaming
 * releases and by actor. It also checks that picking a title fills the search fields and downloads
 * its poster. Helpers read listBox4 and poll it, because the lists are filled while the test
 * thread waits.
 */
using System;
using System.IO;
using System.Linq;
using GuardaQuelCAZZOkeVUOI;
using Xunit;

namespace Tests
{
    public class ListeTest
    {
        static string[] Film(Form1 f)
        {
            return Aiuto.Righe(f.listBox4);
        }

        /// <summary>
        /// Waits up to 60 seconds until every expected title is among the rows, whatever their
        /// order and whatever other rows are present. On failure the message lists the rows.
        /// </summary>
        static void Aspetta(Form1 f, params string[] attesi)
        {
            Assert.True(Aiuto.Attendi(() => attesi.All(a => Film(f).Contains(a)), 60000), string.Join(" | ", Film(f)));
        }

        static void Scegli(System.Windows.Forms.ListBox l, string riga)
        {
            // IndexOf gives -1 when the row is missing, and that clears the selection instead of
            // choosing a month.
            l.SelectedIndex = l.Items.IndexOf(riga);
        }

        [Fact]
        public void IlGenereElencaIFilmELiSalvaInGen()
        {
            Form1 f = Aiuto.Apri();
            f.comboBox1.SelectedItem = "azione";
            f.button3.PerformClick();
            // The wait ends when progressBar2 reaches 39, after which the three titles are read.
            Assert.True(Aiuto.Attendi(() => f.progressBar2.Value == 39, 60000));
            Assert.Equal(new[] { "La Notte del Drago", "Il Ritorno del Drago", "La Vendetta del Drago" }, Film(f));
            Assert.Equal("3 film", f.label3.Text);

            // The cached page is read back instead of the site.
            string cache = Program.pr + "\\GEN\\azione_pg_1.iii";
            File.WriteAllText(cache, File.ReadAllText(cache).Replace("La Notte del Drago", "La Notte Salvata"));
            f.button3.PerformClick();
            Aspetta(f, "La Notte Salvata");
            f.Close();
        }

        [Fact]
        public void IlMeseDelCinemaElencaLeUsciteSenzaLeIntestazioni()
        {
            Form1 f = Aiuto.Apri();
            // The list holds one row per month from January 2001 to now. For example, in March
            // 2026 that is (2026 − 2001) · 12 + 3 = 303 rows.
            int mesi = (DateTime.Now.Year - 2001) * 12 + DateTime.Now.Month;
            Assert.Equal(mesi, f.listBox5.Items.Count);
            // The newest month comes first, so the last row, at index mesi − 1, is January 2001.
            Assert.Equal("Gennaio  (2001)", f.listBox5.Items[mesi - 1]);

            Scegli(f.listBox5, "Novembre  (2025)");
            Aspetta(f, "Ombre su Roma");
            Assert.Equal(new[] { "Ombre su Roma" }, Film(f));
            // Choosing a month sets oraadesso to that month and year.
            Assert.Equal(2025, f.oraadesso.Year);
            Assert.Equal(11, f.oraadesso.Month);
            // Loading a month's films leaves the month list with the same number of rows.
            Assert.Equal(mesi, f.listBox5.Items.Count);
            f.Close();
        }

        [Fact]
        public void IlMeseDvdETuttiLeggonoLeUsciteELArchivio()
        {
            Form1 f = Aiuto.Apri();
            // The last row of listBox6 is the entry for all films, and its text is compared
            // exactly as written.
            Assert.Equal("Tutti (ordinati per visioni ultima settimana", f.listBox6.Items[f.listBox6.Items.Count - 1]);
            Scegli(f.listBox6, "Ottobre  (2026)");
            Aspetta(f, "Il Mare di Inverno", "La Notte del Drago");
            // Exactly the two titles of that month are listed, with nothing left over from before.
            Assert.Equal(2, f.listBox4.Items.Count);

            f.listBox6.SelectedIndex = f.listBox6.Items.Count - 1;
            // Choosing the last row loads the whole archive, which is done when progressBar2 is
            // full at its maximum of 120.
            Assert.True(Aiuto.Attendi(() => f.progressBar2.Maximum == 120 && f.progressBar2.Value == 120, 120000));
            Assert.Equal(8, f.listBox4.Items.Count);
            // The archive read is saved as GEN\dvd2.iii in the program folder.
            Assert.True(File.Exists(Program.pr + "\\GEN\\dvd2.iii"));
            f.Close();
        }

        [Fact]
        public void LeClassificheLeggonoLaPaginaScelta()
        {
            Form1 f = Aiuto.Apri();
            f.radioButton4.Checked = true;
            f.button4.PerformClick();
            Aspetta(f, "Amici per la Pelle", "Ombre su Roma");
            // The chart rows are in ordinal sort order.
            Assert.Equal(Film(f).OrderBy(s => s, StringComparer.Ordinal).ToArray(), Film(f));
            Assert.Equal(8, Film(f).Length);

            f.radioButton11.Checked = true;
            // In this chart, the eighth entry of comboBox2 selects the page that holds a single
            // title.
            f.comboBox2.SelectedIndex = 7;
            f.button4.PerformClick();
            Assert.True(Aiuto.Attendi(() => Film(f).SequenceEqual(new[] { "La Casa sul Lago" }), 30000), string.Join("|", Film(f)));

            f.radioButton3.Checked = true;
            // The yearly chart is read for the year chosen in comboBox4.
            f.comboBox4.SelectedItem = "2026";
            f.button4.PerformClick();
            Assert.True(Aiuto.Attendi(() => Film(f).SequenceEqual(new[] { "La Vendetta del Drago", "Pianeta Rosso" }), 30000), string.Join("|", Film(f)));
            f.Close();
        }

        [Fact]
        public void IFilmInTvMettonoInCimaQuelloInOndaAdesso()
        {
            Form1 f = Aiuto.Apri();
            f.button5.PerformClick();
            Aspetta(f, "******************DOMANI******************");
            Assert.True(Aiuto.Attendi(() => Film(f)[0].StartsWith("FILM ATTUALMENTE IN VISIONE : -->"), 30000));
            string[] r = Film(f);
            int oggi = Array.IndexOf(r, "******************OGGI******************");
            // Takes the rows after the OGGI header up to the next row starting with "****", which
            // are today's shows.
            string[] diOggi = r.Skip(oggi + 1).TakeWhile(s => !s.StartsWith("****")).ToArray();
            // Slots 06:30, 09:00, 12:15, 15:00, 18:30, 21:15: the show on now is the last one that
            // has started, the last of the day included; before the first one it stands.
            int[] inizi = { 390, 540, 735, 900, 1110, 1275 };
            int adesso = DateTime.Now.Hour * 60 + DateTime.Now.Minute;
            // LastOrDefault gives 0 when no start has passed yet, so before 06:30 the first show
            // is expected. For example, at 13:00 adesso is 780, the last start at or before it is
            // 735, and k is 2.
            int k = Enumerable.Range(0, 6).LastOrDefault(i => inizi[i] <= adesso);
            Assert.Equal(6, diOggi.Length);
            Assert.Equal("FILM ATTUALMENTE IN VISIONE : -->" + diOggi[k], r[0]);
            // The now-playing row is followed by an empty row and then the IERI header, so
            // yesterday's block is listed first.
            Assert.Equal("", r[1]);
            Assert.Equal("******************IERI******************", r[2]);
            f.Close();
        }

        [Fact]
        public void LeUltimeUsciteInStreamingUnisconoISiti()
        {
            Form1 f = Aiuto.Apri();
            f.button6.PerformClick();
            Aspetta(f, "Amici per la Pelle", "Il Mare di Inverno", "La Casa sul Lago", "Pianeta Rosso");
            // Across the sites, eight titles are expected in total.
            Assert.Equal(8, f.listBox4.Items.Count);
            f.Close();
        }

        [Fact]
        public void LAttoreElencaLaSuaFilmografia()
        {
            Form1 f = Aiuto.Apri();
            f.textBox2.Text = "Marco Ferri";
            f.button7.PerformClick();
            Aspetta(f, "Ombre su Roma", "Il Ritorno del Drago", "La Notte del Drago");
            // The wait ends when progressBar2 reaches 4, and three films are listed.
            Assert.True(Aiuto.Attendi(() => f.progressBar2.Value == 4, 30000));
            Assert.Equal(3, f.listBox4.Items.Count);
            f.Close();
        }

        [Fact]
        public void IlTitoloSceltoVaNellaRicercaEMostraLaLocandina()
        {
            Form1 f = Aiuto.Apri();
            f.listBox4.Items.Add("Pianeta Rosso");
            f.listBox4.SelectedIndex = 0;
            // Selecting a row copies its title into textBox1 and rictrailer with no wait.
            Assert.Equal("Pianeta Rosso", f.textBox1.Text);
            Assert.Equal("Pianeta Rosso", f.rictrailer);
            Assert.True(Aiuto.Attendi(() => f.pictureBox2.Image != null, 30000));
            Assert.Equal("http://www.locandine.example/pianeta-rosso.png", f.urlimmaginefilm);
            // The poster is saved under IMGFREE with the last part of its address as the file
            // name.
            Assert.True(File.Exists(Program.pr + "\\IMGFREE\\pianeta-rosso.png"));
            f.Close();
        }
    }
}
