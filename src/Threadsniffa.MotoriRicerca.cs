/*
 * Searches several web search engines for the text in mio.textBox1 and collects the result links
 * in mio.listBox1 as "title (link)" entries. cercafilm drives a run: it cleans the query, reads a
 * mode from textBox4, calls the engine and site searches in a fixed order, and writes the list
 * count to label22 after each one. Each engine method builds a results URL and gets the page,
 * either by a direct download or, for cercaarianna, through mio.webBrowser1 and mio.doctxt. It
 * cuts the page into result blocks by a marker string, takes each link and its title with the tags
 * stripped, sorts the batch and hands it to inserisci, which drops duplicates. A '>' in the query
 * makes cercagoogle, cercaarianna, cercavirgilio and cercayahoo pass each link to cercadentro
 * instead of listing it, and the last three fetch a second page unless esciprima is set. Every
 * method swallows its exceptions, so a failed request or parse just ends that step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace GuardaQuelCAZZOkeVUOI
{
    partial class Threadsniffa
    {
        /// <summary>
        /// Searches Google for the query plus "wikipedia" and passes the first result link
        /// containing "wikipedia." to mio.adessowiki.settaurl. If no link matches, or the download
        /// or parsing throws, nothing is set.
        /// </summary>
        public void cercawiki()
        {
            try
            {

                // A '&' would split the query parameter, so it becomes a space, and spaces then
                // become '+'. For example, "Tom & Jerry" becomes "Tom+++Jerry+wikipedia".
                string ricerca = mio.textBox1.Text.Replace("&", " ") + " wikipedia";
                ricerca = ricerca.Replace("&", " ");
                ricerca = ricerca.Replace(" ", "+");


                string url = "";

                url = @"http://www.google.it/search?hl=it&lr=&q=" + ricerca + "&start=0&sa=N";

                System.IO.Stream receiveStream = null;
                System.Net.WebRequest myWebRequest;
                System.Net.WebResponse myResponse;
                System.IO.StreamReader sr;

                myWebRequest = System.Net.WebRequest.Create(url);
                myResponse = myWebRequest.GetResponse();
                receiveStream = myResponse.GetResponseStream();


                // The whole page is read as UTF-8 into one string, and all parsing below works on
                // that string.
                sr = new System.IO.StreamReader(receiveStream, System.Text.Encoding.UTF8);

                string totale = sr.ReadToEnd();
                sr.Close();
                receiveStream.Close();



                mio.progressBar1.Maximum = 10;
                mio.progressBar1.Value = 0;
                // Each pass moves totale one character past the next "<li class=g><h3" marker, so
                // the following IndexOf finds the next result, and de is cut down to the current
                // block. fok only counts passes, and the loop ends when no marker is left.
                for (int fok = 0; totale.IndexOf("<li class=g><h3") >= 0; fok++)
                {
                    totale = totale.Substring(totale.IndexOf("<li class=g><h3") + 1);
                    string de = totale;
                    if (totale.IndexOf("<li class=g><h3") >= 0)
                    {
                        de = de.Substring(0, de.IndexOf("<li class=g><h3"));
                    }
                    // The block is cut at ">Copia&nbsp;" so nothing after it feeds the link or the
                    // title.
                    if (de.IndexOf(">Copia&nbsp;") >= 0)
                    {
                        de = de.Substring(0, de.IndexOf(">Copia&nbsp;"));
                    }
                    // The +6 skips the six characters of href=", so link runs to the closing
                    // quote. A block with no quote after it throws, and the catch ends the whole
                    // search.
                    de = de.Substring(de.IndexOf("href=") + 6);
                    string link = de.Substring(0, de.IndexOf("\""));

                    if (link.IndexOf("wikipedia.") >= 0)
                    {
                        mio.adessowiki.settaurl(link);
                        break;
                    }
                }

            }
            catch
            {
            }
        }



        /// <summary>
        /// Works like cercagoogle, but adds "film-review.it" to the query and keeps only links that
        /// contain it. esci is never set here, so f stays 0 and every matching link is listed
        /// rather than passed to cercadentro.
        /// </summary>
        private void cercagooglewin(string ric, int ipe, bool esciprima, int dues)
        {
            try
            {
                bool esci = false;

                string ricerca=ric;
                // Everything from " >" on is a mode marker, not search text, so it is removed
                // before the URL is built; "titanic >" becomes "titanic".
                if (ric.IndexOf(" >") >= 0)
                {   
                    ric = ric.Substring(0, ric.IndexOf(" >"));
                }

                int f=0;
                ric = ric.Replace("&", " ");
                ric = ric.Replace(" ", "+");
                ric += "+film-review.it";
                string url = "";
                // A dues of 1 asks Google for the second page of ten results through start=10.
                if (dues != 1)
                    url = @"http://www.google.it/search?hl=it&lr=&q=" + ric + "&start=0&sa=N";
                else
                {
                    url = @"http://www.google.it/search?hl=it&lr=&q=" + ric + "&start=10&sa=N";
                    esciprima = true;
                }
                // mio.connessione is true while the page downloads and is set back to false once
                // the stream is read.
                mio.connessione = true;
                System.IO.Stream receiveStream = null;
                System.Net.WebRequest myWebRequest;
                System.Net.WebResponse myResponse;
                System.IO.StreamReader sr;

                myWebRequest = System.Net.WebRequest.Create(url);
                myResponse = myWebRequest.GetResponse();
                receiveStream = myResponse.GetResponseStream();


                sr = new System.IO.StreamReader(receiveStream, System.Text.Encoding.UTF8);

                string totale = sr.ReadToEnd();
                sr.Close();
                receiveStream.Close();
                mio.connessione = false;


                mio.progressBar1.Maximum = 10;
                mio.progressBar1.Value = 0;
                List<string> risultati = new List<string>();
                for (int fok = 0; totale.IndexOf("<li class=g><h3") >= 0; fok++)
                {
                    totale = totale.Substring(totale.IndexOf("<li class=g><h3") + 1);
                    string de = totale;
                    if (totale.IndexOf("<li class=g><h3") >= 0)
                    {
                        de = de.Substring(0, de.IndexOf("<li class=g><h3"));
                    }
                    if (de.IndexOf(">Copia&nbsp;") >= 0)
                    {
                        de = de.Substring(0, de.IndexOf(">Copia&nbsp;"));
                    }
                    de = de.Substring(de.IndexOf("href=") + 6);
                    string link = de.Substring(0, de.IndexOf("\""));

                    string titolo = "";
                    // Collects the text between tags: each pass jumps past the next '>' and
                    // appends what runs up to the following '<'. For `x">Foo <b>Bar</b></a>` it
                    // appends "Foo ", then "Bar", then "", so titolo is "Foo Bar".
                    while (de.IndexOf(">") >= 0)
                    {
                        de = de.Substring(de.IndexOf(">") + 1);
                        if (de.IndexOf("<") >= 0)
                            titolo += de.Substring(0, de.IndexOf("<"));
                    }

                    titolo = trasf(titolo);





                    if (link.IndexOf("film-review.it") >= 0)
                    {
                        if (esci)
                        {
                            cercadentro(link, f);

                        }
                        else
                        {
                            // The "title (link)" form matters, because inserisci finds the link
                            // again through the last " (".
                            risultati.Add(titolo + " (" + link + ")");
                            mio.progressBar1.PerformStep();
                        }
                    }
                }

                // The batch is sorted before inserisci appends it, so each engine's new entries
                // arrive in alphabetical order after the items already in the box.
                risultati.Sort();
                inserisci(risultati, mio.listBox1);

            }
            catch
            {
            }
        }





        /// <summary>
        /// Searches Google for ric without a site filter or a domain check on the links, and
        /// fetches only one page. Any '&gt;' in the full ric sets esci, and then every result link
        /// goes to cercadentro(link, f) and nothing is listed.
        /// </summary>
        private void cercagoogle(string ric, int ipe, bool esciprima, int dues)
        {
            try
            {
                bool esci = false;

                string ricerca=ric;
                if (ric.IndexOf(" >") >= 0)
                {   
                    ric = ric.Substring(0, ric.IndexOf(" >"));
                }

                int f = 0;
                // Counts over ricerca, the uncut copy, because ric has already lost its " >" tail
                // above. "titanic >" gives f = 1 and esci = true, while ric becomes "titanic".
                while (ricerca.IndexOf(">") >= 0)
                {
                    f++;
                    ricerca = ricerca.Substring(ricerca.IndexOf(">") + 1);
                    esci = true;
                }
                ric = ric.Replace("&", " ");
                ric = ric.Replace(" ", "+");
                string url = "";
                if (dues != 1)
                    url = @"http://www.google.it/search?hl=it&lr=&q=" + ric + "&start=0&sa=N";
                else
                {
                    url = @"http://www.google.it/search?hl=it&lr=&q=" + ric + "&start=10&sa=N";
                    esciprima = true;
                }
                mio.connessione = true;
                System.IO.Stream receiveStream = null;
                System.Net.WebRequest myWebRequest;
                System.Net.WebResponse myResponse;
                System.IO.StreamReader sr;

                myWebRequest = System.Net.WebRequest.Create(url);
                myResponse = myWebRequest.GetResponse();
                receiveStream = myResponse.GetResponseStream();


                sr = new System.IO.StreamReader(receiveStream, System.Text.Encoding.UTF8);

                string totale = sr.ReadToEnd();
                sr.Close();
                receiveStream.Close();
                mio.connessione = false;


                mio.progressBar1.Maximum = 10;
                mio.progressBar1.Value = 0;
                List<string> risultati = new List<string>();
                for (int fok = 0; totale.IndexOf("<li class=g><h3") >= 0; fok++)
                {
                    totale = totale.Substring(totale.IndexOf("<li class=g><h3") + 1);
                    string de = totale;
                    if (totale.IndexOf("<li class=g><h3") >= 0)
                    {
                        de = de.Substring(0, de.IndexOf("<li class=g><h3"));
                    }
                    if (de.IndexOf(">Copia&nbsp;") >= 0)
                    {
                        de = de.Substring(0, de.IndexOf(">Copia&nbsp;"));
                    }
                    de = de.Substring(de.IndexOf("href=") + 6);
                    string link = de.Substring(0, de.IndexOf("\""));

                    string titolo = "";
                    while (de.IndexOf(">") >= 0)
                    {
                        de = de.Substring(de.IndexOf(">") + 1);
                        if (de.IndexOf("<") >= 0)
                            titolo += de.Substring(0, de.IndexOf("<"));
                    }

                    titolo = trasf(titolo);





                        // In esci mode risultati stays empty, so the later inserisci call adds
                        // nothing to the list box.
                        if (esci)
                        {
                            cercadentro(link, f);

                        }
                        else
                        {
                            risultati.Add(titolo + " (" + link + ")");
                            mio.progressBar1.PerformStep();
                        }
                }

                risultati.Sort();
                inserisci(risultati, mio.listBox1);

            }
            catch
            {
            }

        }





        /// <summary>
        /// Uses the same handling of ric and the same split between listing and cercadentro. The
        /// results page, however, is loaded in mio.webBrowser1 and its text read back from
        /// mio.doctxt. After the first page, the method calls itself once for the second.
        /// </summary>
        private void cercaarianna(string ric, int ipe, bool esciprima, int dues)
        {
            try
            {
                bool esci = false;

                string ricerca = ric;
                if (ric.IndexOf(" >") >= 0)
                {
                    ric = ric.Substring(0, ric.IndexOf(" >"));
                }

                int f = 0;
                while (ricerca.IndexOf(">") >= 0)
                {
                    f++;
                    ricerca = ricerca.Substring(ricerca.IndexOf(">") + 1);
                    esci = true;
                }
                ric = ric.Replace("&", " ");
                ric = ric.Replace(" ", "+");
                string url = "";
                if (dues != 1)
                    url = @"http://arianna.libero.it/search/abin/integrata.cgi?pag=1&np=53200&start=0&query=" + ric + "&regione=8";
                else
                {
                    url = @"http://arianna.libero.it/search/abin/integrata.cgi?pag=2&np=53200&start=10&query=" + ric + "&regione=8";
                    esciprima = true;
                }

                // doctxt is cleared before navigating so that the wait below can tell when it has
                // been filled again; a leftover value would end the wait at once.
                mio.doctxt = "";
                mio.webBrowser1.Navigate(url);
                

                // Waits 1 s, then polls once a second. The loop sleeps for i = 0 to 5 and breaks
                // at i = 6, then 2 s more pass regardless, so the wait lasts from 3 s to 9 s. If
                // doctxt is still empty, no marker is found and the batch is empty.
                System.Threading.Thread.Sleep(1000);
                for (int i = 0; mio.doctxt == ""; i++)
                {
                    if (i > 5)
                        break;
                    System.Threading.Thread.Sleep(1000);
                }

                System.Threading.Thread.Sleep(2000);


                string totale = mio.doctxt;

                mio.progressBar1.Maximum = 10;
                mio.progressBar1.Value = 0;
                List<string> risultati = new List<string>();
                // Result blocks start at the webItem div, and the +1 cut steps through them as in
                // the Google parsers. There is no ">Copia" trim here.
                for (int fok = 0; totale.IndexOf("<div class=\"webItem\">") >= 0; fok++)
                {
                    totale = totale.Substring(totale.IndexOf("<div class=\"webItem\">") + 1);
                    string de = totale;
                    if (totale.IndexOf("<div class=\"webItem\">") >= 0)
                    {
                        de = de.Substring(0, de.IndexOf("<div class=\"webItem\">"));
                    }
                    de = de.Substring(de.IndexOf("href=") + 6);
                    string link = de.Substring(0, de.IndexOf("\""));

                    string titolo = "";
                    while (de.IndexOf(">") >= 0)
                    {
                        de = de.Substring(de.IndexOf(">") + 1);
                        if (de.IndexOf("<") >= 0)
                            titolo += de.Substring(0, de.IndexOf("<"));
                    }

                    titolo = trasf(titolo);




                    if (esci)
                    {
                        cercadentro(link, f);

                    }
                    else
                    {
                        risultati.Add(titolo + " (" + link + ")");
                        mio.progressBar1.PerformStep();
                    }
                }

                risultati.Sort();
                inserisci(risultati, mio.listBox1);

                // When esciprima is false, the method recurses once with dues 1 and esciprima
                // true, so the chain stops after two pages. ric has lost its " >" by now, so " >"
                // is added back to keep cercadentro mode in the second call, which cuts it off
                // again before building the URL.
                if (!esciprima)
                {
                    if (esci)
                        ric += " >";
                    cercaarianna(ric, ipe, true, 1);
                }


            }
            catch
            {
            }
        }





        private void inserisci(List<string> list, System.Windows.Forms.ListBox l1)
        {
            foreach (string a in list)
            {
                string b=a;
                // The key is the text after the last " (", where the link starts, so a title
                // that contains '(' is not part of it.
                if (b.IndexOf(" (")>=0)
                    b = b.Substring(b.LastIndexOf(" (") + 2);
                b = b.Replace(")", "");
                b = b.Replace(" ", "");
                bool gia = false;
                foreach (object o in l1.Items)
                {

                    if (o.ToString().IndexOf(b) >= 0)
                    {
                        gia = true;
                    }
                }

                if (!gia)
                {
                    l1.Items.Add(a);
                }
            }
        
        }






        /// <summary>
        /// Searches ten hits at a time (offset 0 or 10), with the same '&gt;' handling and two-page
        /// recursion as cercaarianna, but downloads the page directly. Results are found by the
        /// `"&gt;&lt;h3&gt;` text that closes each link's href.
        /// </summary>
        private void cercavirgilio(string ric, int ipe, bool esciprima, int dues)
        {
            try
            {
                bool esci = false;

                string ricerca=ric;
                if (ric.IndexOf(" >") >= 0)
                {   
                    ric = ric.Substring(0, ric.IndexOf(" >"));
                }

                int f = 0;
                while (ricerca.IndexOf(">") >= 0)
                {
                    f++;
                    ricerca = ricerca.Substring(ricerca.IndexOf(">") + 1);
                    esci = true;
                }
                ric = ric.Replace("&", " ");
                ric = ric.Replace(" ", "+");
                string url = "";
                if (dues != 1)
                    url = @"http://ricerca.virgilio.it/ricerca?qs=" + ric + "&filter=1&site=&lr=&hits=10&offset=0";
                else
                {
                    url = @"http://ricerca.virgilio.it/ricerca?qs=" + ric + "&filter=1&site=&lr=&hits=10&offset=10";
                    esciprima = true;
                }
                System.IO.Stream receiveStream = null;
                System.Net.WebRequest myWebRequest;
                System.Net.WebResponse myResponse;
                System.IO.StreamReader sr;

                myWebRequest = System.Net.WebRequest.Create(url);
                myResponse = myWebRequest.GetResponse();
                receiveStream = myResponse.GetResponseStream();


                sr = new System.IO.StreamReader(receiveStream, System.Text.Encoding.UTF8);

                string totale = sr.ReadToEnd();
                sr.Close();
                receiveStream.Close();



                mio.progressBar1.Maximum = 10;
                mio.progressBar1.Value = 0;
                List<string> risultati = new List<string>();
                for (int fok = 0; totale.IndexOf("\"><h3>") >= 0; fok++)
                {
                    // The link is the href that the marker closes, the last one before it.
                    string link = totale.Substring(0, totale.IndexOf("\"><h3>"));
                    // The +6 skips href=". Because the marker begins with the closing quote, link
                    // already ends at the end of the URL.
                    link = link.Substring(link.LastIndexOf("href=") + 6);
                    // Cutting one character past the marker start leaves totale at `><h3>`, which
                    // no longer matches the marker, so the next pass finds the next result. The
                    // title comes from the text between this marker and the next.
                    totale = totale.Substring(totale.IndexOf("\"><h3>") + 1);
                    string de = totale;
                    if (totale.IndexOf("\"><h3>") >= 0)
                    {
                        de = de.Substring(0, de.IndexOf("\"><h3>"));
                    }

                    string titolo = "";
                    while (de.IndexOf(">") >= 0)
                    {
                        de = de.Substring(de.IndexOf(">") + 1);
                        if (de.IndexOf("<") >= 0)
                            titolo += de.Substring(0, de.IndexOf("<"));
                    }

                    titolo = trasf(titolo);





                    if (esci)
                    {
                        cercadentro(link, f);

                    }
                    else
                    {
                        risultati.Add(titolo + " (" + link + ")");
                        mio.progressBar1.PerformStep();
                    }
                }

                risultati.Sort();
                inserisci(risultati, mio.listBox1);

                if (!esciprima)
                {
                    if (esci)
                        ric += " >";
                    cercavirgilio(ric, ipe, true,1);
                }


            }
            catch
            {
            }
        }








        /// <summary>
        /// Searches Yahoo, with spaces encoded as %20 and the second page taken at b=11 because
        /// results count from 1. The page is narrowed to its main results before parsing, and each
        /// block's hrefs are walked one by one, skipping cache links.
        /// </summary>
        private void cercayahoo(string ric, int ipe, bool esciprima, int dues)
        {
            try
            {
                bool esci = false;

                string ricerca = ric;
                if (ric.IndexOf(" >") >= 0)
                {   
                    ric = ric.Substring(0, ric.IndexOf(" >"));
                }

                int f = 0;
                while (ricerca.IndexOf(">") >= 0)
                {
                    f++;
                    ricerca = ricerca.Substring(ricerca.IndexOf(">") + 1);
                    esci = true;
                }
                ric = ric.Replace("&", " ");
                ric = ric.Replace(" ", "%20");
                string url = "";
                if (dues != 1)
                    url = @"http://it.search.yahoo.com/search?p=" + ric + "&ei=UTF8&fr=yfp-t-709-s&pstart=1&b=1";
                else
                {
                    url = @"http://it.search.yahoo.com/search?p=" + ric + "&ei=UTF8&fr=yfp-t-709-s&pstart=1&b=11";
                    esciprima = true;
                }
                System.IO.Stream receiveStream = null;
                System.Net.WebRequest myWebRequest;
                System.Net.WebResponse myResponse;
                System.IO.StreamReader sr;

                myWebRequest = System.Net.WebRequest.Create(url);
                myResponse = myWebRequest.GetResponse();
                receiveStream = myResponse.GetResponseStream();


                sr = new System.IO.StreamReader(receiveStream, System.Text.Encoding.UTF8);

                string totale = sr.ReadToEnd();
                sr.Close();
                receiveStream.Close();



                mio.progressBar1.Maximum = 10;
                mio.progressBar1.Value = 0;
                List<string> risultati = new List<string>();
                // Each cut applies only when its marker is found: the text starts at ">Cerca:",
                // then moves on to ">Risultati Sponsor" if that is present, and ends before
                // ">Altri risultati di ricerca". A page with none of these markers is parsed
                // whole.
                if (totale.IndexOf(">Cerca:") >= 0)
                    totale = totale.Substring(totale.IndexOf(">Cerca:"));
                if (totale.IndexOf(">Risultati Sponsor") >= 0)
                    totale = totale.Substring(totale.IndexOf(">Risultati Sponsor"));
                if (totale.IndexOf(">Altri risultati di ricerca") >= 0)
                    totale = totale.Substring(0, totale.IndexOf(">Altri risultati di ricerca"));
                for (int fok = 0; totale.IndexOf("class=\"yschttl spt\"") >= 0; fok++)
                {
                    // The +2 moves totale past the start of the marker so the next IndexOf finds
                    // the following block.
                    totale = totale.Substring(totale.IndexOf("class=\"yschttl spt\"") + 2);
                    
                    string de = totale;
                    if (totale.IndexOf("class=\"yschttl spt\"") >= 0)
                    {
                        de = de.Substring(0, de.IndexOf("class=\"yschttl spt\""));
                    }
                    while (de.IndexOf("href=") >= 0)
                    {
                        de = de.Substring(de.IndexOf("href=") + 6);
                        if (de.IndexOf("**") > 0)
                            de = de.Substring(de.IndexOf("**")+2);
                        string link = de.Substring(0, de.IndexOf("\""));
                        link = link.Replace("%3a", ":");

                        string titolo = "";

                        // A cache link is skipped without moving de, so the loop goes on to the
                        // next href. Any other link makes the title loop run de forward to the
                        // text after its last '>'.
                        if (link.IndexOf("search/cache") < 0)
                        {
                            while (de.IndexOf(">") >= 0)
                            {
                                de = de.Substring(de.IndexOf(">") + 1);
                                if (de.IndexOf("<") >= 0)
                                    titolo += de.Substring(0, de.IndexOf("<"));
                            }

                            titolo = trasf(titolo);





                            if (esci)
                            {
                                cercadentro(link, f);

                            }
                            else
                            {
                                risultati.Add(titolo + " (" + link + ")");
                                mio.progressBar1.PerformStep();
                            }
                        }
                    }
                }

                risultati.Sort();
                inserisci(risultati, mio.listBox1);

                if (!esciprima)
                {
                    if (esci)
                        ric += " >";
                    cercayahoo(ric, ipe, true, 1);
                }

            }
            catch
            {
            }
        }














        /// <summary>
        /// Runs one full search from the form. It normalizes textBox1, sorts textBox4 (anno) into
        /// plain, streaming or sport mode, calls the searches in order and reports the outcome.
        /// Each call is guarded by semaforovai, which is set back to true only when the run ends
        /// without throwing; the catch only clears pictureBox1 and fills the progress bar.
        /// </summary>
        public void cercafilm()
        {
            try
            {
                string anno=mio.textBox4.Text.ToLowerInvariant();
                mio.textBox3.Visible = false;
                mio.label20.Visible = false;



                // '<' and '>' are stripped because a '>' in the query switches the engines to
                // cercadentro mode. After this, only anno, which is appended to every query, can
                // carry one. Apostrophes and colons become spaces, and accented vowels become
                // plain ones.
                mio.textBox1.Text = mio.textBox1.Text.Replace("'", " ");
                mio.textBox1.Text = mio.textBox1.Text.Replace(":", " ");
                mio.textBox1.Text = mio.textBox1.Text.Replace("è", "e");
                mio.textBox1.Text = mio.textBox1.Text.Replace("é", "e");
                mio.textBox1.Text = mio.textBox1.Text.Replace("ò", "o");
                mio.textBox1.Text = mio.textBox1.Text.Replace("à", "a");
                mio.textBox1.Text = mio.textBox1.Text.Replace("ì", "i");
                mio.textBox1.Text = mio.textBox1.Text.Replace("ù", "u");
                mio.textBox1.Text = mio.textBox1.Text.Replace("<", "");
                mio.textBox1.Text = mio.textBox1.Text.Replace(">", "");
                bool streamingita = false;
                bool sport = false;

                // Streaming mode needs a '>' in anno, plus anno either starting with "streaming"
                // or equal to one of the exact phrases below. "film streaming >" matches only
                // through an exact check, while "streaming film >" already matches the prefix.
                if (anno.IndexOf(">") >= 0 )
                {
                    if (anno.ToLowerInvariant().IndexOf("streaming") == 0)
                    {
                        streamingita = true;
                    }

                    if (anno.ToLowerInvariant().CompareTo("streaming telefilm >") == 0)
                    {
                        streamingita = true;
                    }
                    if (anno.ToLowerInvariant().CompareTo("telefilm streaming >") == 0)
                    {
                        streamingita = true;
                    }
                    if (anno.ToLowerInvariant().CompareTo("streaming film >") == 0)
                    {
                        streamingita = true;
                    }
                    if (anno.ToLowerInvariant().CompareTo("streaming megavideo >") == 0)
                    {
                        streamingita = true;
                    }

                    if (anno.ToLowerInvariant().CompareTo("film streaming >") == 0)
                    {
                        streamingita = true;
                    }
                    if (anno.ToLowerInvariant().CompareTo("megavideo streaming >") == 0)
                    {
                        streamingita = true;
                    }
                }




                // Sport mode overrides streaming: with '>' and "streaming" present, any listed
                // word sets sport and clears streamingita. "streaming calcio >" first gets
                // streamingita true from the prefix, then sport true and streamingita false here.
                if (anno.IndexOf(">") >= 0)
                {
                    if (anno.ToLowerInvariant().IndexOf("streaming") >= 0)
                    {
                        if (anno.ToLowerInvariant().IndexOf("calcio") >= 0)
                        {
                            sport = true;
                            streamingita = false;
                        }
                        if (anno.ToLowerInvariant().IndexOf("sport") >= 0)
                        {
                            sport = true;
                            streamingita = false;
                        }
                        if (anno.ToLowerInvariant().IndexOf("tennis") >= 0)
                        {
                            sport = true;
                            streamingita = false;
                        }
                        if (anno.ToLowerInvariant().IndexOf("motori") >= 0)
                        {
                            sport = true;
                            streamingita = false;
                        }
                        if (anno.ToLowerInvariant().IndexOf("macchine") >= 0)
                        {
                            sport = true;
                            streamingita = false;
                        }
                        if (anno.ToLowerInvariant().IndexOf("basket") >= 0)
                        {
                            sport = true;
                            streamingita = false;
                        }
                        
                    }

                }


                // streamingita is passed as esciprima, so in streaming mode cercaarianna,
                // cercavirgilio and cercayahoo fetch only their first page.
                if (semaforovai && !streamingita)
                    cercagooglewin(mio.textBox1.Text + " " + anno, 0, streamingita, 0);
                if (semaforovai)
                cercagoogle(mio.textBox1.Text + " " + anno, 0, streamingita, 0);

                // label22 shows the current listBox1 count after each step.
                mio.label22.Text = mio.listBox1.Items.Count.ToString();

                if (streamingita)
                {
                    if (semaforovai)
                        cercastreamingguardafilm();
                    if (semaforovai)
                        cercastreamingita();
                    mio.label22.Text = mio.listBox1.Items.Count.ToString();
                    if (semaforovai)
                        cercastreamingcineblog();
                    mio.label22.Text = mio.listBox1.Items.Count.ToString();
                    if (semaforovai)
                        cercastreamingitalianstreaming();
                    mio.label22.Text = mio.listBox1.Items.Count.ToString();
                    if (semaforovai)
                        cercastreamingstream_ita();
                    mio.label22.Text = mio.listBox1.Items.Count.ToString();
                    if (semaforovai)
                        filmpertutti();
                    mio.label22.Text = mio.listBox1.Items.Count.ToString();

                }
                else
                {
                    if (sport)
                    {
                        partisport();
                        
                    }

                }

                // From here on, sport counts as streaming. The three engines below get esciprima
                // true, and the second group of streaming searches also runs. streamingita is
                // reset once cercayahoo is done.
                if (sport)
                    streamingita = sport;

                mio.label22.Text = "0";

              
                if (semaforovai)
                    cercaarianna(mio.textBox1.Text + " " + anno, 0, streamingita,0);
                // While mio.contaunico is false, each run has a one-in-two chance, from a Random
                // seeded with the clock ticks cast to int, of loading a fixed page in webBrowser1
                // for 4 s and then navigating to an empty address. contaunico then stays true, so
                // this happens at most once until it is cleared.
                if(!mio.contaunico)
                {
                    Random ran = new Random((int)DateTime.Now.Ticks);
                    if (ran.Next(2) == 0)
                    {
                        mio.webBrowser1.Navigate("http://stats.example/spider.html");
                        mio.contaunico = true;
                        System.Threading.Thread.Sleep(4000);
                        mio.webBrowser1.Navigate("");
                    }

                }
                mio.label22.Text = mio.listBox1.Items.Count.ToString();
                if (semaforovai)
                    cercavirgilio(mio.textBox1.Text + " " + anno, 0, streamingita,0);
                mio.label22.Text = mio.listBox1.Items.Count.ToString();

                if (streamingita)
                {
                    if (semaforovai)
                        cercastreamingstreambiz();
                    mio.label22.Text = mio.listBox1.Items.Count.ToString();
                    if (semaforovai)
                        cercastreamingstreamissimo();
                    mio.label22.Text = mio.listBox1.Items.Count.ToString();
                    if (semaforovai)
                        cercastreamingvideoresearch();
                    mio.label22.Text = mio.listBox1.Items.Count.ToString();
                    if (semaforovai)
                        cercastreamingvedogratis(1);
                    mio.label22.Text = mio.listBox1.Items.Count.ToString();
                    if (semaforovai)
                        cercastreaminglinkstreaming();
                    mio.label22.Text = mio.listBox1.Items.Count.ToString();
                }

                
                if (semaforovai)
                    cercayahoo(mio.textBox1.Text + " " + anno, 0, streamingita,0);
                mio.label22.Text = mio.listBox1.Items.Count.ToString();

                if (sport)
                    streamingita = false;

                if (semaforovai)
                {
                    // Both list boxes being empty means no result at all, which is shown in
                    // linkLabel1.
                    if (mio.listBox1.Items.Count == mio.listBox2.Items.Count && mio.listBox1.Items.Count==0)
                {
                    mio.linkLabel1.Text = "Nessun Risultato";
                }
                else
                {

                    // With Maximum 1 and Value equal to it, the bar shows full whatever step count
                    // came before.
                    mio.progressBar1.Maximum = 1;
                    mio.progressBar1.Value = mio.progressBar1.Maximum;



                    // With more than 35 results and mio.ricercaspeciale off, both lists are copied
                    // into listatemporaneav and listatemporaneas, and textBox3 and label20 are
                    // shown again. A short filter built from the query then goes to textBox3
                    // before mio.creafiltri runs.
                    if (mio.listBox1.Items.Count > 35 && !mio.ricercaspeciale)
                    {
                        mio.listatemporaneas.Clear();
                        mio.listatemporaneav.Clear();
                        foreach (object o in mio.listBox1.Items)
                        {
                            mio.listatemporaneav.Add(o.ToString());
                        }
                        foreach (object o in mio.listBox2.Items)
                        {
                            mio.listatemporaneas.Add(o.ToString());
                        }
                        mio.textBox3.Visible = true;
                        mio.label20.Visible = true;
                        string filtro = mio.textBox1.Text;
                        // Leading spaces are trimmed only while more than two characters remain;
                        // trailing spaces are trimmed fully.
                        while (filtro.IndexOf(" ") == 0 && filtro.Length > 2)
                            filtro = filtro.Substring(1);
                        while (filtro.Length > 0 && filtro.LastIndexOf(" ") == filtro.Length - 1)
                            filtro = filtro.Substring(0, filtro.Length - 1);
                        string resto = filtro;
                        filtro = "";
                        int giri = 0;
                        if (resto.IndexOf(" ") < 0)
                            filtro = resto;
                        // Builds filtro from whole words, each with its trailing space, until its
                        // length is 6 to 14, no space is left, or giri reaches 100. The word after
                        // the last space is never added. "il signore degli anelli" goes "il " (3),
                        // then "il signore " (11), and is trimmed to "il signore"; "il padrino"
                        // gives only "il". A single word is used whole.
                        while (filtro.Length < 6 || filtro.Length >= 15)
                        {
                            giri++;
                            if (giri == 100)
                                break;
                            if (resto.IndexOf(" ") >= 0)
                            {
                                filtro += resto.Substring(0, resto.IndexOf(" ") + 1);
                                resto = resto.Substring(resto.IndexOf(" ") + 1);
                            }
                            else
                                break;
                        }
                        while (filtro.Length > 0 && filtro.LastIndexOf(" ") == filtro.Length - 1)
                            filtro = filtro.Substring(0, filtro.Length - 1);


                        mio.textBox3.Text = filtro;
                        mio.creafiltri();

                    }
                    mio.label22.Text = mio.listBox1.Items.Count.ToString();
                
                }
                    // pictureBox1 is cleared here only when semaforovai is true.
                    mio.pictureBox1.BackColor = Color.Transparent;
                    mio.pictureBox1.Image = null;
                }
                mio.progressBar1.Value = mio.progressBar1.Maximum;
                // Setting semaforovai back to true lets the next run's steps go ahead; the catch
                // path does not set it.
                semaforovai = true;
            }
            catch
            {
                // After a failure, the picture and progress bar are reset the same way as on
                // success.
                mio.pictureBox1.BackColor = Color.Transparent;
                mio.pictureBox1.Image = null;
                mio.progressBar1.Value = mio.progressBar1.Maximum;
            }

        }
    }



}
