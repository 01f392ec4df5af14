/*
 * Checks that opening the main window shows the welcome window with a quote, that the main window
 * stays partly transparent until the welcome window closes, and that both month lists start with
 * the current month.
 */
using System;
using System.Globalization;
using GuardaQuelCAZZOkeVUOI;
using Xunit;

namespace Tests
{
    public class AvvioTest
    {
        [Fact]
        public void LaBenvenutoMostraUnaCitazioneSiChiudeELaFinestraDiventaOpaca()
        {
            Form1 f = Aiuto.Apri();
            Assert.True(f.Opacity < 1);
            Assert.True(Aiuto.Attendi(() => f.aki.label1.Text != "", 2000));
            Assert.NotEqual("", f.aki.pi);
            Assert.True(Aiuto.Attendi(() => f.aki.IsDisposed, 21000, true));
            Assert.Equal(1.0, f.Opacity);
            Assert.False(f.unavoltasola);

            // The expected row is the Italian month name with a capital first letter, two spaces,
            // then the year in parentheses, as in "Dicembre  (2025)".
            string mese = new CultureInfo("it-IT").DateTimeFormat.GetMonthName(DateTime.Now.Month);
            string atteso = char.ToUpper(mese[0]) + mese.Substring(1) + "  (" + DateTime.Now.Year + ")";
            Assert.Equal(atteso, f.listBox5.Items[0]);
            Assert.Equal(atteso, f.listBox6.Items[0]);
            f.Close();
        }
    }
}
