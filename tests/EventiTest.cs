/*
 * Drives the sport events window through the main window's button11 and checks the link list built
 * from the sites behind Aiuto's proxy, the upcoming and live lists with their text filter, and a
 * main-window search with a sport tag that hands its text to the events window. Each search is
 * started by a button click, and the test then polls until the worker marks the search as
 * finished.
 */
using System.IO;
using System.Linq;
using GuardaQuelCAZZOkeVUOI;
using Xunit;

namespace Tests
{
    public class EventiTest
    {
        static string Indirizzo(string riga)
        {
            return riga.Substring(riga.LastIndexOf("(") + 1).TrimEnd(')');
        }

        /// <summary>
        /// Clicking button11 must leave eventiparticolari visible at once, and the same instance is
        /// then reused for every search in the test.
        /// </summary>
        static EventiStreaming Apri(Form1 f)
        {
            f.button11.PerformClick();
            Assert.True(f.eventiparticolari.Visible);
            return f.eventiparticolari;
        }

        [Fact]
        public void LEventoTrovaILinkDeiTreSitiOrdinatiPerTipoEKbps()
        {
            Form1 f = Aiuto.Apri();
            File.WriteAllText(Program.pr + "\\confsegr2", "");
            EventiStreaming ev = Apri(f);
            ev.textBox1.Text = "Roma";
            ev.button1.PerformClick();
            // The picture is set as soon as the click starts the search and is cleared when it
            // ends, so the wait below polls for null.
            Assert.NotNull(ev.pictureBox1.Image);
            Assert.True(Aiuto.Attendi(() => ev.pictureBox1.Image == null, 60000));
            string[] r = Aiuto.Righe(ev.listBox1);
            // flash by kbps, then the WebPlayer group (Others, WebPlayer), then Sopcast (a sopcast address).
            Assert.Equal(new[] { "704", "801", "701", "706", "802", "705", "702", "703" },
                         r.Select(s => Indirizzo(s).Substring(Indirizzo(s).LastIndexOf('/') + 1)).ToArray());
            Assert.StartsWith("** Calcio. Serie A ** 19 dicembre alle 20:45 Sopcast --> Roma - Lazio [en] 800 kbps (affidabilità 80%)", r[7]);
            // Each myp2p channel group gives its own links, under its own name.
            Assert.Contains("--> Roma - Lazio Canale 6 450 kbps", r[3]);
            Assert.Contains("--> Roma - Lazio Canale 5 400 kbps", r[5]);
            Assert.Equal("4 - 5 - 8", ev.label4.Text);
            // rojadirecta has no links for the second match yet.
            Assert.Equal(new[] { "Nessun risultato, evento sportivo ricercato Milan - Roma", "Evento previsto : 18:00", "Ricercare successivamente" },
                         Aiuto.Righe(ev.listBox3));

            // An event with no links yet: the window says so, and a new search clears the old rows.
            ev.textBox1.Text = "Juventus";
            // The same window is reused, so this search must replace the earlier search's rows in
            // listBox1 and listBox3.
            ev.button1.PerformClick();
            Assert.True(Aiuto.Attendi(() => ev.pictureBox1.Image == null, 60000));
            Assert.Equal(new[] { "Nessun risultato" }, Aiuto.Righe(ev.listBox1));
            Assert.Equal(new[] { "Nessun risultato, evento sportivo ricercato Juventus - Inter", "Evento previsto : 21 dicembre alle 20:45",
                                 "Ricercare successivamente", "Nessun risultato, evento sportivo ricercato Juventus - Inter",
                                 "Evento previsto : 20:45", "Ricercare successivamente" }, Aiuto.Righe(ev.listBox3));

            // A word of the events' descriptions finds every event that has it on livetv.
            ev.textBox1.Text = "Calcio";
            ev.button1.PerformClick();
            Assert.True(Aiuto.Attendi(() => ev.pictureBox1.Image == null, 60000));
            Assert.Equal("4 - 5 - 5", ev.label4.Text);
            Assert.Contains(Aiuto.Righe(ev.listBox1), s => s.EndsWith("(http://www.diretta-sport.example/live/801)"));
            f.Close();
        }

        [Fact]
        public void ProssimamenteEInOndaRiempionoLaListaCheIlFiltroRestringe()
        {
            Form1 f = Aiuto.Apri();
            EventiStreaming ev = Apri(f);
            ev.button2.PerformClick();
            // Four upcoming events are expected, and the first row carries the "GIORNO" prefix
            // with the day and time.
            Assert.True(Aiuto.Attendi(() => ev.listBox2.Items.Count == 4, 30000));
            Assert.Equal("GIORNO : 19 dicembre alle 20:45 Calcio --> Roma - Lazio", ev.listBox2.Items[0]);
            ev.textBox2.Text = "tennis";
            // The filter acts as soon as textBox2 changes, with no wait, and it ignores case:
            // "tennis" keeps the "Tennis" row.
            Assert.Equal(new[] { "GIORNO : 19 dicembre alle 14:00 Tennis --> Federer - Nadal" }, Aiuto.Righe(ev.listBox2));

            ev.button3.PerformClick();
            // After button3 the filter text is still "tennis", so the four loaded events must
            // shrink to one "ORARIO" row. On failure the message shows the rows that were present.
            Assert.True(Aiuto.Attendi(() => ev.listatotale.Count == 4 && ev.listBox2.Items.Count == 1
                                            && ev.listBox2.Items[0].ToString().StartsWith("ORARIO"), 30000), string.Join("|", Aiuto.Righe(ev.listBox2)));
            Assert.Equal("ORARIO : 14:00 Tennis --> Federer - Nadal", ev.listBox2.Items[0]);
            f.Close();
        }

        [Fact]
        public void LaRicercaConTagSportivoPortaILinkNellaFinestraPrincipale()
        {
            Form1 f = Aiuto.Apri();
            f.textBox1.Text = "Federer";
            f.textBox4.Text = "streaming tennis >";
            f.button1.PerformClick();
            // The search runs on the TTXV2 thread, so its end marks the point where the results
            // are final.
            Assert.True(Aiuto.Attendi(() => !f.TTXV2.IsAlive, 120000));
            // The sport tag carries the search text from the main window into the events window's
            // textBox1.
            Assert.Equal("Federer", f.eventiparticolari.textBox1.Text);
            Assert.Contains(Aiuto.Righe(f.listBox1), s => s.EndsWith("(http://www.diretta-sport.example/live/901)"));
            Assert.Equal("1", f.eventiparticolari.label5.Text);
            f.Close();
        }
    }
}
