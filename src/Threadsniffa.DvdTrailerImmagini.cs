/*
 * Fills the main form held in mio with data scraped from several websites: home-video titles by
 * month or from a paged archive, a list of streaming links, the names on an actor's filmography, a
 * trailer search that can loop through the title list, and poster images for three kinds of item.
 * Each method downloads a page with WebRequest and cuts the HTML with IndexOf and Substring around
 * fixed text markers. Results go into list boxes, labels, progress bars and picture boxes on mio
 * or its child forms. listBox4 holds the titles that cercadvdmesi and trovatramiteattore write and
 * that cercatrailerfilm reads back, and listBox3 holds the streaming rows that inseriscidb
 * searches. Most failures land in empty catch blocks, so a failed step usually just ends the
 * method.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net;
using System.Drawing;
using System.Threading;

namespace GuardaQuelCAZZOkeVUOI
{
    partial class Threadsniffa
    {
        /// <summary>
        /// Rebuilds listBox4 from the entry chosen in listBox6. An entry without "Tutti" is read as
        /// "Month (N)" and only that month's listing is fetched. Otherwise up to 120 archive pages
        /// are read in turn, from a disk cache when one exists. Titles are cut from two kinds of
        /// blocks on each page and checked against titles already kept before being shown.
        /// </summary>
        public void cercadvdmesi()
        {
            try
            {
                mio.listBox4.Items.Clear();
                // A null SelectedItem throws here, and the catch at the end then only fills the
                // progress bar.
                if (mio.listBox6.SelectedItem.ToString().IndexOf("Tutti") < 0)
                {
                    String u = mio.listBox6.SelectedItem.ToString();
                    // The text inside the parentheses becomes the path part m, and the text before
                    // them is searched for a month name. Example: "Marzo (N)" gives m = "N" and mn
                    // = 3. An entry with no "(" makes IndexOf return -1, and Substring(-1) throws.
                    String m = u.Substring(u.IndexOf("(")).Replace("(", "").Replace(")", "");
                    String c = u.Substring(0, u.IndexOf("("));
                    // If no Italian month name matches, mn stays 0 and the address ends in "/0".
                    int mn = 0;
                    if (c.IndexOf("Dicembre") >= 0) mn = 12;
                    else if (c.IndexOf("Gennaio") >= 0) mn = 1;
                    else if (c.IndexOf("Febbraio") >= 0) mn = 2;
                    else if (c.IndexOf("Marzo") >= 0) mn = 3;
                    else if (c.IndexOf("Aprile") >= 0) mn = 4;
                    else if (c.IndexOf("Maggio") >= 0) mn = 5;
                    else if (c.IndexOf("Giugno") >= 0) mn = 6;
                    else if (c.IndexOf("Luglio") >= 0) mn = 7;
                    else if (c.IndexOf("Agosto") >= 0) mn = 8;
                    else if (c.IndexOf("Settembre") >= 0) mn = 9;
                    else if (c.IndexOf("Ottobre") >= 0) mn = 10;
                    else if (c.IndexOf("Novembre") >= 0) mn = 11;
                    else if (c.IndexOf("Dicembre") >= 0) mn = 12;
                    String url = "http://www.movieplayer.it/homevideo/ultime-uscite/" + m + "/" + mn;
                    // The first entry of listBox6 replaces the built address with the bare listing
                    // page, so its text is only used for the parsing above.
                    if (mio.listBox6.SelectedIndex == 0) url = "http://www.movieplayer.it/homevideo/ultime-uscite/";
                    Stream objStream = null;
                    WebRequest objRequest;
                    WebResponse objResponse;
                    StreamReader objReader;
                    objRequest = WebRequest.Create(url);
                    objResponse = objRequest.GetResponse();
                    objStream = objResponse.GetResponseStream();
                    objReader = new StreamReader(objStream, Encoding.UTF8);
                    string d = objReader.ReadToEnd();
                    objReader.Close();
                    objStream.Close();
                    // l collects the titles for this month. A new title is dropped when any kept
                    // title contains it as a substring, so a short title can be hidden by a longer
                    // one that includes it.
                    List<String> l = new List<String>();
                    // Cutting one character past the start of the marker removes its '<', so the
                    // next search finds the following block. The two cuts at the next '>' step
                    // past the div's own tag and one more tag, and the text up to the next '<' is
                    // the title.
                    while (d.IndexOf("<div class=\"txt18px\">") >= 0)
                    {
                        d = d.Substring(d.IndexOf("<div class=\"txt18px\">") + 1);
                        d = d.Substring(d.IndexOf(">") + 1);
                        d = d.Substring(d.IndexOf(">") + 1);
                        // If no '<' follows, Substring(0, -1) throws and the whole method ends in
                        // the catch, before any title reaches listBox4.
                        String tt = d.Substring(0, d.IndexOf("<"));
                        // Duplicates are judged on the text returned by trasf, not on the raw
                        // HTML.
                        tt = trasf(tt);
                        bool messx = true;
                        foreach (var e in l)
                        {
                            if (e.IndexOf(tt) >= 0) messx = false;
                        }
                        if (messx)
                        {
                            l.Add(tt);
                        }
                    }
                    // This loop works on what the first loop left in d, so it only sees
                    // archive_single blocks placed after the last txt18px block.
                    while (d.IndexOf("<div class=\"archive_single") >= 0)
                    {
                        d = d.Substring(d.IndexOf("<div class=\"archive_single") + 1);
                        // Adding 7 skips the six characters of title= and the opening quote. The
                        // title is then the text up to the closing quote.
                        d = d.Substring(d.IndexOf("title=") + 7);
                        String tt = d.Substring(0, d.IndexOf("\""));
                        tt = trasf(tt);
                        bool messx = true;
                        foreach (var e in l)
                        {
                            if (e.IndexOf(tt) >= 0) messx = false;
                        }
                        if (messx)
                        {
                            l.Add(tt);
                        }
                    }
                    // Only this branch sorts. The archive branch adds titles in page order.
                    l.Sort();
                    foreach (var e in l)
                    {
                        mio.listBox4.Items.Add(e);
                    }

                }
                else
                {
                    // One progress step per archive page, with 120 pages fixed. Each PerformStep
                    // advances by the bar's Step value.
                    int pg = 120;
                    mio.progressBar2.Value = 0;
                    mio.progressBar2.Maximum = pg;
                    for (int yy = 1; yy <= pg; yy++)
                    {
                        String url = "http://www.movieplayer.it/homevideo/archivio/order/is_null_asc__rank0_asc/page/" + yy + "/";
                        String d = "";
                        // Each page is cached as GEN\dvd{page}.iii under Program.pr and, once
                        // present, it is read instead of downloaded, with no age check here. The
                        // save date written as the first line of the file stays in d, but it holds
                        // none of the markers, so parsing ignores it.
                        if (File.Exists(Program.pr + "\\GEN\\dvd" + yy + ".iii"))
                        {
                            StreamReader r = new StreamReader(Program.pr + "\\GEN\\dvd" + yy + ".iii");
                            d = r.ReadToEnd();
                            r.Close();
                        }
                        else
                        {
                            Stream objStream = null;
                            WebRequest objRequest;
                            WebResponse objResponse;
                            StreamReader objReader;
                            objRequest = WebRequest.Create(url);
                            objResponse = objRequest.GetResponse();
                            objStream = objResponse.GetResponseStream();
                            objReader = new StreamReader(objStream, Encoding.UTF8);
                            d = objReader.ReadToEnd();
                            objReader.Close();
                            objStream.Close();
                            // The GEN folder is created on first use, before the writer opens the
                            // file.
                            if (!Directory.Exists(Program.pr + "\\GEN")) Directory.CreateDirectory(Program.pr + "\\GEN");
                            StreamWriter s = new StreamWriter(Program.pr + "\\GEN\\dvd" + yy + ".iii");
                            s.WriteLine(DateTime.Now.ToShortDateString());
                            s.Write(d);
                            s.Close();
                        }
                        // l is recreated for every page, so duplicates are only removed within one
                        // page. The first loop uses exact equality through CompareTo, while the
                        // second uses the substring test.
                        List<String> l = new List<String>();
                        while (d.IndexOf("<div class=\"txt18px\">") >= 0)
                        {
                            d = d.Substring(d.IndexOf("<div class=\"txt18px\">") + 1);
                            d = d.Substring(d.IndexOf(">") + 1);
                            d = d.Substring(d.IndexOf(">") + 1);
                            String tt = d.Substring(0, d.IndexOf("<"));
                            tt = trasf(tt);
                            bool messx = true;
                            foreach (var e in l)
                            {
                                if (e.CompareTo(tt) == 0) messx = false;
                            }
                            if (messx)
                            {
                                l.Add(tt);
                            }
                        }
                        while (d.IndexOf("<div class=\"archive_single") >= 0)
                        {
                            d = d.Substring(d.IndexOf("<div class=\"archive_single") + 1);
                            d = d.Substring(d.IndexOf("title=") + 7);
                            String tt = d.Substring(0, d.IndexOf("\""));
                            tt = trasf(tt);
                            bool messx = true;
                            foreach (var e in l)
                            {
                                if (e.IndexOf(tt) >= 0) messx = false;
                            }
                            if (messx)
                            {
                                l.Add(tt);
                            }
                        }
                        foreach (var e in l)
                        {

                            mio.listBox4.Items.Add(e);

                        }
                        mio.numeraris();
                        mio.progressBar2.PerformStep();
                    }
                }

                mio.numeraris();

            }
            catch
            {
                // Any failure fills the progress bar, and titles already added by earlier archive
                // pages remain in listBox4.
                mio.progressBar2.Value = mio.progressBar2.Maximum;
            }
        }


        public void ricercapermesi()
        {
            try
            {

            }
            catch
            {

            }
        }
        /// <summary>
        /// Counts the occurrences of c in ri. Each match moves the search start one character past
        /// the start of the match, so overlapping matches count. Example: ri "aaa" with c "aa"
        /// matches at the start twice, leaving "a", and returns 2. With an empty c the string
        /// shrinks one character per pass until Substring(1) on the empty string throws.
        /// </summary>
        public int contacaratteripresentistringa(String ri, String c)
        {
            int n = 0;
            while (ri.IndexOf(c) >= 0)
            {
                n++;
                ri = ri.Substring(ri.IndexOf(c) + 1);
            }
            return n;
        }
        public bool inseriscidb(String r)
        {
            bool mess = true;
            try
            {
                foreach (var g in mio.listBox3.Items)
                {
                    if (g.ToString().IndexOf("|$|" + r + "|||") >= 0)
                    {
                        mess = false;
                    }
                }
            }
            catch
            {

            }
            return mess;
        }
        /// <summary>
        /// Walks 25 fixed blog pages, one index page and one page per letter group, and cuts each
        /// post body into link lines. Each line that has at least one link not yet in listBox3
        /// becomes a new row there, and label9 shows how many rows have been added.
        /// </summary>
        public void creadbstreamingita()
        {
            try
            {
                int npagine = 25;
                mio.progressBar1.Maximum = npagine;
                mio.progressBar1.Value = 0;
                int turni = 0;
                for (int pagina = 0; pagina < npagine; pagina++)
                {
                    String urlstreaming = "";
                    // The page index selects the address, with 0 for the index page and 1 to 24
                    // for the letter pages. With npagine at 25, every index has a case.
                    switch (pagina)
                    {
                        case 0: urlstreaming = "http://streaming-italiano.blogspot.com/2009/09/streaming-italiano-indice.html";
                            break;
                        case 1: urlstreaming = "http://streaming-italiano.blogspot.com/2009/09/film-in-streaming-b-c.html";
                            break;
                        case 2: urlstreaming = "http://streaming-italiano.blogspot.com/2009/09/film-in-streaming-lettera-b.html";
                            break;
                        case 3: urlstreaming = "http://streaming-italiano.blogspot.com/2009/09/film-in-streaming-lettera-c.html";
                            break;
                        case 4: urlstreaming = "http://streaming-italiano.blogspot.com/2009/09/film-in-streaming-lettera-d.html";
                            break;
                        case 5: urlstreaming = "http://streaming-italiano.blogspot.com/2009/09/film-in-streaming-lettera-e.html";
                            break;
                        case 6: urlstreaming = "http://streaming-italiano.blogspot.com/2009/09/film-in-streaming-lettera-f.html";
                            break;
                        case 7: urlstreaming = "http://streaming-italiano.blogspot.com/2009/09/film-in-streaming-lettera-g.html";
                            break;
                        case 8: urlstreaming = "http://streaming-italiano.blogspot.com/2009/09/film-in-streaming-lettera-h.html";
                            break;
                        case 9: urlstreaming = "http://streaming-italiano.blogspot.com/2009/09/film-in-streaming-lettera-i.html";
                            break;
                        case 10: urlstreaming = "http://streaming-italiano.blogspot.com/2009/09/film-in-streaming-lettera-j.html";
                            break;
                        case 11: urlstreaming = "http://streaming-italiano.blogspot.com/2009/09/film-in-streaming-lettera-k.html";
                            break;
                        case 12: urlstreaming = "http://streaming-italiano.blogspot.com/2009/09/film-in-streaming-lettera-l.html";
                            break;
                        case 13: urlstreaming = "http://streaming-italiano.blogspot.com/2009/09/film-in-streaming-lettera-m.html";
                            break;
                        case 14: urlstreaming = "http://streaming-italiano.blogspot.com/2009/09/film-in-streaming-lettera-n.html";
                            break;
                        case 15: urlstreaming = "http://streaming-italiano.blogspot.com/2009/09/film-in-streaming-lettera-o.html";
                            break;
                        case 16: urlstreaming = "http://streaming-italiano.blogspot.com/2009/09/film-in-streaming-lettera-p.html";
                            break;
                        case 17: urlstreaming = "http://streaming-italiano.blogspot.com/2009/09/film-in-streaming-lettera-q.html";
                            break;
                        case 18: urlstreaming = "http://streaming-italiano.blogspot.com/2009/09/film-in-streaming-lettera-r.html";
                            break;
                        case 19: urlstreaming = "http://streaming-italiano.blogspot.com/2009/09/film-in-streaming-lettera-s.html";
                            break;
                        case 20: urlstreaming = "http://streaming-italiano.blogspot.com/2009/09/film-in-streaming-lettera-t.html";
                            break;
                        case 21: urlstreaming = "http://streaming-italiano.blogspot.com/2009/09/film-in-streaming-lettera-u.html";
                            break;
                        case 22: urlstreaming = "http://streaming-italiano.blogspot.com/2009/09/film-in-streaming-lettera-v.html";
                            break;
                        case 23: urlstreaming = "http://streaming-italiano.blogspot.com/2009/09/film-in-streaming-lettera-wxy.html";
                            break;
                        case 24: urlstreaming = "http://streaming-italiano.blogspot.com/2009/09/film-in-streaming-lettera-z.html";
                            break;                        

                    }
                    Stream objStream = null;
                    WebRequest objRequest;
                    WebResponse objResponse;
                    StreamReader objReader;
                    // A failed download jumps to the outer catch, which ends the whole run. The
                    // remaining pages are skipped and progressBar1 is left part-filled.
                    objRequest = WebRequest.Create(urlstreaming);
                    objResponse = objRequest.GetResponse();
                    objStream = objResponse.GetResponseStream();
                    objReader = new StreamReader(objStream, Encoding.UTF8);
                    String testo = objReader.ReadToEnd();
                    objReader.Close();
                    objStream.Close();
                    if (testo.IndexOf("<div class='post-body entry-content'>") >= 0)
                    {
                        testo = testo.Substring(testo.IndexOf("<div class='post-body entry-content'>"));
                        // If the clear-both div is missing, Substring(0, -1) throws and the outer
                        // catch ends the whole run.
                        testo = testo.Substring(0, testo.IndexOf("<div style='clear: both;'>"));
                        bool applemess = false;
                        if (testo.IndexOf("Apple-style-span") >= 0)
                        {
                            applemess = true;
                        }
                        // Each pass starts a segment one character past the found " href". The
                        // segment runs to the next "<br", so the links on one line of the post end
                        // up in one row.
                        while (testo.IndexOf(" href") >= 0)
                        {
                            testo = testo.Substring(testo.IndexOf(" href") + 1);
                            String leggi = testo;
                            if (testo.IndexOf("<br") >= 0)
                            {
                                leggi = testo.Substring(0, testo.IndexOf("<br"));
                            }
                            String r = "";
                            bool mess = false;
                            while (leggi.IndexOf(" href") >= 0)
                            {
                                try
                                {
                                    // Adding 5 skips the five characters of href=. The address
                                    // runs from the next quote to the one after it, and the link
                                    // text follows the tag's closing '>'.
                                    leggi = leggi.Substring(leggi.IndexOf("href") + 5);
                                    leggi = leggi.Substring(leggi.IndexOf("\"") + 1);
                                    String url = leggi.Substring(0, leggi.IndexOf("\""));
                                    leggi = leggi.Substring(leggi.IndexOf(">") + 1);
                                    if (applemess) leggi = leggi.Substring(leggi.IndexOf(">") + 1);
                                    String titolo = leggi.Substring(0, leggi.IndexOf("<"));
                                    // The check runs against listBox3 before this line's row is
                                    // added.
                                    bool nuovo = inseriscidb(url);
                                    // The numeric HTML entities for an en dash, a right quote, an
                                    // ellipsis and a left quote are turned into plain ASCII.
                                    titolo = titolo.Replace("&#8211;", "-");
                                    titolo = titolo.Replace("&#8217;", "'");
                                    titolo = titolo.Replace("&#8230;", "...");
                                    titolo = titolo.Replace("&#8216;", "'");
                                    if (nuovo)
                                    {
                                        // Each new link adds "title|$|url|||" to the row, so one
                                        // row can hold several title and link pairs.
                                        r += titolo+"|$|" + url + "|||";
                                        mess = true;
                                    }
                                }
                                catch
                                {
                                }

                            }
                            // mess is set when any link on the line was new. The row then holds
                            // only the new links.
                            if (mess)
                            {
                                turni++;
                                mio.label9.Text = turni.ToString();
                                mio.listBox3.Items.Add(r);
                            }
                        }
                    }
                    else
                    {
                        // Missing post-body markup only sets a warning naming the page, and the
                        // loop goes on to the next page.
                        mio.label7.Text = "Attenzione cambio codice in " + urlstreaming;
                    }
                    // The bar steps once per page whether or not links were found.
                    mio.progressBar1.PerformStep();
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Reads pages 1 to 4 of a filmography listing and adds the names found there to listBox4,
        /// leaving out any that contain textBox2's text. Each page address is formed by inserting
        /// "page=N&amp;" right after the last '?'. Example: a query "a=1" becomes "?page=2&amp;a=1"
        /// on pass 2. If urlx has no '?', x is the whole address and the prefix is empty.
        /// </summary>
        private void trovatramiteattore(String urlx)
        {
            try
            {
                mio.listBox4.Items.Clear();
                mio.progressBar2.Maximum = 4;
                mio.progressBar2.Value = 0;
                String x = urlx.Substring(urlx.LastIndexOf("?") + 1);
                for (int cnt = 1; cnt <= 4; cnt++)
                {
                    urlx = urlx.Substring(0, urlx.LastIndexOf("?") + 1) + "page=" + cnt + "&" + x;
                    try
                    {
                        String testo = "";
                        // When the direct request fails, the page is loaded through webBrowser2,
                        // and the text is taken from mio.doctxt once it is non-empty. The inner
                        // wait has no timeout, and the fixed sleeps add at least 5 seconds per
                        // page.
                        try
                        {
                            Stream objStream = null;
                            WebRequest objRequest;
                            WebResponse objResponse;
                            StreamReader objReader;
                            objRequest = WebRequest.Create(urlx);
                            objResponse = objRequest.GetResponse();
                            objStream = objResponse.GetResponseStream();
                            objReader = new StreamReader(objStream, Encoding.UTF8);
                            testo = objReader.ReadToEnd();
                            objReader.Close();
                            objStream.Close();
                        }
                        catch
                        {
                            if (mio.webBrowser1.Url.ToString().IndexOf("mymovies") < 0) mio.webBrowser1.Navigate("http://mymovies.it/");
                            mio.webBrowser2.Navigate(urlx);
                            Thread.Sleep(2000);
                            while (mio.doctxt == "") Thread.Sleep(100);
                            Thread.Sleep(3000);
                            testo = mio.doctxt;
                        }
                        while (testo.IndexOf("<div style=\"clear:both; height:10px;\">") >= 0)
                        {
                            testo = testo.Substring(testo.IndexOf("<div style=\"clear:both; height:10px;\">"));
                            testo = testo.Substring(testo.IndexOf("title=") + 7);
                            String nomi = testo.Substring(0, testo.IndexOf("\""));
                            // The names are read from the title attribute, and the "Battute frasi
                            // celebri di " prefix is removed before the comparison.
                            nomi = nomi.Replace("Battute frasi celebri di ", "");
                            // Names that contain the searched text, in any case, are left out.
                            if (nomi.ToLowerInvariant().IndexOf(mio.textBox2.Text.ToLowerInvariant()) < 0) mio.listBox4.Items.Add(nomi);
                        }
                        mio.numeraris();
                    }
                    catch
                    {

                    }

                    mio.progressBar2.PerformStep();
                    mio.webBrowser2.Navigate("");
                    mio.webBrowser1.Navigate("");
                }
            }
            catch
            {
                // Any failure outside the per-page try only fills the bar.
                mio.progressBar2.Value = mio.progressBar2.Maximum;
            }
        }
        /// <summary>
        /// Searches YouTube for a trailer and shows the first result in the popup player on
        /// mio.cicciona. With checkBox1 on, the title is taken from listBox4 at
        /// puntopartenzatrailer, the method waits for the video's length, moves to the next title
        /// with wrap-around and calls itself again. With checkBox1 off, mio.rictrailer is searched
        /// once.
        /// </summary>
        public void cercatrailerfilm()
        {
            try
            {
                String ricercafilm = "";
                if (mio.checkBox1.Checked)
                {
                    // An index at or past the list count throws, and the empty catch ends the run
                    // silently.
                    ricercafilm = mio.listBox4.Items[mio.puntopartenzatrailer].ToString();
                    mio.listBox4.SelectedItem = ricercafilm;
                }
                else ricercafilm = mio.rictrailer.Replace(" ", "+");

                ricercafilm = ricercafilm.Replace("FILM ATTUALMENTE IN VISIONE : -->", "");

                // & is encoded before spaces become '+', so a title such as "A & B" stays one
                // query value ("A+%26+B") and does not split the query string.
                ricercafilm = ricercafilm.Replace("&", "%26");
                ricercafilm = ricercafilm.Replace("è", "e");
                ricercafilm = ricercafilm.Replace("é", "e");
                ricercafilm = ricercafilm.Replace("à", "a");
                ricercafilm = ricercafilm.Replace("ò", "o");
                ricercafilm = ricercafilm.Replace("ì", "i");
                ricercafilm = ricercafilm.Replace("ù", "u");
                ricercafilm = ricercafilm.Replace("'", " ");

                ricercafilm = ricercafilm.Replace(" ", "+");
                String add = "";
                // unavoltasola sends the bare title. Otherwise the title is quoted and followed by
                // words that narrow the search to Italian film trailers.
                if (mio.unavoltasola) add = "http://www.youtube.com/results?search_query=" + ricercafilm + "+&search_type=&aq=f";
                else add = "http://www.youtube.com/results?search_query=\"" + ricercafilm + "\"+trailer+film+italiano&search_type=&aq=f";
                Stream objStream = null;
                WebRequest objRequest;
                WebResponse objResponse;
                StreamReader objReader;
                objRequest = WebRequest.Create(add);
                objResponse = objRequest.GetResponse();
                objStream = objResponse.GetResponseStream();
                objReader = new StreamReader(objStream, Encoding.UTF8);
                String rism = objReader.ReadToEnd();
                objReader.Close();
                objStream.Close();
                // The first watch?v= link in the results is taken, and its title comes from the
                // next title= attribute after it.
                if (rism.IndexOf("watch?v=") >= 0)
                {
                    rism = rism.Substring(rism.IndexOf("watch?v="));
                    add = "http://www.youtube.com/" + rism.Substring(0, rism.IndexOf("\""));
                    rism = rism.Substring(rism.IndexOf("title=") + 7);
                    String nomix = rism.Substring(0, rism.IndexOf("\""));
                    // The link is rebuilt with _popup before its query. Example: a path ending
                    // watch?v=ID becomes watch_popup?v=ID on the same host.
                    String txtwtx = add.Substring(add.IndexOf("?"));
                    add = add.Substring(0, add.IndexOf("?"));
                    add = add + "_popup" + txtwtx;
                    if (rism.IndexOf("<span class=\"hovercard-duration\">") >= 0)
                    {
                        rism = rism.Substring(rism.IndexOf("<span class=\"hovercard-duration\">"));
                    }
                    rism = rism.Substring(rism.IndexOf(">") + 1);

                    mio.cicciona.webBrowser1.Navigate(add);
                    // Titles arrive double-escaped, so &amp;amp; and &amp;#39; are undone to & and
                    // an apostrophe for the window caption.
                    nomix = nomix.Replace("&amp;amp;", "&");
                    nomix = nomix.Replace("&amp;#39;", "'");
                    mio.cicciona.Text = nomix;
                    // The duration is read as minutes:seconds. Example: "3:25" gives 180000 +
                    // 25000 = 205000 ms of sleep on the calling thread. A duration with hours,
                    // such as "1:02:03", makes int.Parse fail on "02:03", and the loop stops.
                    if (mio.checkBox1.Checked)
                    {
                        String durata = rism.Substring(0, rism.IndexOf("<"));
                        String mm = durata.Substring(0, durata.IndexOf(":"));
                        String ss = durata.Substring(durata.IndexOf(":") + 1);
                        int mins = int.Parse(mm) * 60 * 1000;
                        int seca = int.Parse(ss) * 1000;
                        Thread.Sleep(mins + seca);
                        mio.puntopartenzatrailer++;
                        // The index wraps to 0 after the last title, so auto mode cycles through
                        // listBox4 until a step fails.
                        if (mio.puntopartenzatrailer >= mio.listBox4.Items.Count) mio.puntopartenzatrailer = 0;
                        cercatrailerfilm();
                    }

                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Asks Google for textBox2's text followed by "filmografia" and takes the first
        /// mymovies.it address from the results. That address goes to trovatramiteattore. If no
        /// result matches, nothing happens.
        /// </summary>
        public void cercatramiteattore()
        {
            try
            {
                String ricercafilm = mio.textBox2.Text.Replace(" ", "+");
                ricercafilm += "+filmografia";
                String add = "http://www.google.it/search?hl=it&client=firefox-a&rls=org.mozilla%3Ait%3Aofficial&channel=s&q=" + ricercafilm + "&btnG=Cerca&meta=&aq=f&oq=";
                Stream objStream = null;
                WebRequest objRequest;
                WebResponse objResponse;
                StreamReader objReader;
                objRequest = WebRequest.Create(add);
                objResponse = objRequest.GetResponse();
                objStream = objResponse.GetResponseStream();
                objReader = new StreamReader(objStream, Encoding.UTF8);
                String rism = objReader.ReadToEnd();
                objReader.Close();
                objStream.Close();
                // A direct filmography link is preferred. Any other link to the site is used only
                // as a fallback.
                if (rism.IndexOf("mymovies.it/filmografia")>=0)
                {
                    rism = rism.Substring(rism.IndexOf("mymovies.it/filmografia"));
                    add = "http://" + rism.Substring(0, rism.IndexOf("\""));
                    trovatramiteattore(add);
                }
                else
                {
                    if (rism.IndexOf("mymovies.it/") >= 0)
                    {
                        rism = rism.Substring(rism.IndexOf("mymovies.it"));
                        add = "http://" + rism.Substring(0, rism.IndexOf("\""));
                        // When the fallback link has a query, only the part from '?' onward is
                        // kept and appended to the filmography path. A link without '?' is passed
                        // unchanged.
                        if (add.IndexOf("?") >= 0)
                        {
                            add = "http://www.mymovies.it/filmografia/" + add.Substring(add.IndexOf("?"));

                        }
                        trovatramiteattore(add);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Reads the page at mio.urlimmaginefilm and takes the first image address inside the
        /// hidden div. It empties IMGFREE, downloads the image there and shows it in pictureBox2.
        /// Afterwards mio.urlimmaginefilm holds the image address instead of the page address.
        /// </summary>
        public void scaricaimmagine()
        {
            
            String copia = "";
            Stream objStream = null;
            string a = "";
            WebRequest objRequest;
            WebResponse objResponse;
            StreamReader objReader;
            try
            {
                Thread.Sleep(500);
                objRequest = WebRequest.Create(mio.urlimmaginefilm);
                objResponse = objRequest.GetResponse();
                objStream = objResponse.GetResponseStream();
                objReader = new StreamReader(objStream, Encoding.UTF8);
                a = objReader.ReadToEnd();
                objReader.Close();
                objStream.Close();
                if (a.IndexOf("<div style=\"display:none\"") >= 0)
                {
                    a = a.Substring(a.IndexOf("<div style=\"display:none\""));
                    // The skip of 8 passes src= and four more characters. The later search for
                    // "http:" finds where the address really starts.
                    a = a.Substring(a.IndexOf("src=") + 8);
                    // %2520 is a space encoded twice and becomes a literal space in both the
                    // address and the file name.
                    a = a.Replace("%2520", " ");
                    // copia keeps the text from the image address onward. It is put back into a
                    // before the download so that, if the download fails, the catch block searches
                    // the rest of the page for the next src= and tries that image.
                    copia = a;
                    a = a.Substring(0, a.IndexOf("\""));
                    a = a.Substring(a.IndexOf("http:"));
                    String nomefile = a.Substring(a.LastIndexOf("/") + 1);
                    WebClient c = new WebClient();
                    if (!Directory.Exists(Program.pr + "\\IMGFREE")) Directory.CreateDirectory(Program.pr + "\\IMGFREE");
                    // Every file in IMGFREE is deleted before each download, and files that cannot
                    // be deleted are skipped. Image.FromFile keeps a file open while its image is
                    // in use, so the image still on screen may be one of those skipped.
                    String[] lista = Directory.GetFiles(Program.pr + "\\IMGFREE");
                    for (int cu = 0; cu < lista.Length; cu++)
                    {
                        try
                        {
                            File.Delete(lista[cu]);
                        }
                        catch
                        {
                        }
                    }
                    String backup = a;
                    a = copia;
                    nomefile = nomefile.Replace("%2520", "_");
                    nomefile = nomefile.Replace(" ", "_");
                    // The name is reduced to a bare file name, so the download cannot be written
                    // outside IMGFREE.
                    nomefile = nomefileimmagine(nomefile);
                    c.DownloadFile(backup, Program.pr + "\\IMGFREE\\" + nomefile);

                    mio.urlimmaginefilm = backup;
                    mio.pictureBox2.Image = Image.FromFile(Program.pr + "\\IMGFREE\\" + nomefile);
                }
            }
            catch
            {
                try
                {
                    // The fallback path neither creates nor empties IMGFREE, and it works on
                    // whatever text a held when the failure happened.
                    a = a.Substring(a.IndexOf("src=") + 8);
                    a = a.Substring(0, a.IndexOf("\""));
                    a = a.Substring(a.IndexOf("http:"));
                    String nomefile = a.Substring(a.LastIndexOf("/") + 1);
                    nomefile = nomefile.Replace("%2520", "_");
                    nomefile = nomefile.Replace(" ", "_");
                    nomefile = nomefileimmagine(nomefile);
                    WebClient c = new WebClient();
                    c.DownloadFile(a, Program.pr + "\\IMGFREE\\" + nomefile);
                    mio.urlimmaginefilm = a;
                    mio.pictureBox2.Image = Image.FromFile(Program.pr + "\\IMGFREE\\" + nomefile);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Works the same way as scaricaimmagine, but reads mio.urlimmaginemanga, overwrites that
        /// field with the image address and shows the image in pictureBox2 of the child form
        /// mio.telef.
        /// </summary>
        public void scaricaimmaginemanga()
        {
            String copia = "";
            Stream objStream = null;
            string a = "";
            WebRequest objRequest;
            WebResponse objResponse;
            StreamReader objReader;
            try
            {
                Thread.Sleep(500);
                objRequest = WebRequest.Create(mio.urlimmaginemanga);
                objResponse = objRequest.GetResponse();
                objStream = objResponse.GetResponseStream();
                objReader = new StreamReader(objStream, Encoding.UTF8);
                a = objReader.ReadToEnd();
                objReader.Close();
                objStream.Close();
                if (a.IndexOf("<div style=\"display:none\"") >= 0)
                {
                    a = a.Substring(a.IndexOf("<div style=\"display:none\""));
                    a = a.Substring(a.IndexOf("src=") + 8);
                    a = a.Replace("%2520", " ");
                    copia = a;
                    a = a.Substring(0, a.IndexOf("\""));
                    a = a.Substring(a.IndexOf("http:"));
                    String nomefile = a.Substring(a.LastIndexOf("/") + 1);
                    WebClient c = new WebClient();
                    if (!Directory.Exists(Program.pr + "\\IMGFREE")) Directory.CreateDirectory(Program.pr + "\\IMGFREE");
                    String[] lista = Directory.GetFiles(Program.pr + "\\IMGFREE");
                    for (int cu = 0; cu < lista.Length; cu++)
                    {
                        try
                        {
                            File.Delete(lista[cu]);
                        }
                        catch
                        {
                        }
                    }
                    // Restoring copia into a before the download lets a failed download fall
                    // through to the catch, which tries the next src= on the page.
                    String backup = a;
                    a = copia;
                    nomefile = nomefile.Replace(" ", "_");
                    nomefile = nomefileimmagine(nomefile);
                    c.DownloadFile(backup, Program.pr + "\\IMGFREE\\" + nomefile);
                    mio.urlimmaginemanga = backup;
                    mio.telef.pictureBox2.Image = Image.FromFile(Program.pr + "\\IMGFREE\\" + nomefile);
                }
            }
            catch
            {
                try
                {
                    // The fallback reuses the same IMGFREE folder without emptying it first.
                    a = a.Substring(a.IndexOf("src=") + 8);
                    a = a.Substring(0, a.IndexOf("\""));
                    a = a.Substring(a.IndexOf("http:"));
                    String nomefile = a.Substring(a.LastIndexOf("/") + 1);
                    WebClient c = new WebClient();
                    nomefile = nomefile.Replace(" ", "_");
                    nomefile = nomefileimmagine(nomefile);
                    c.DownloadFile(a, Program.pr + "\\IMGFREE\\" + nomefile);
                    mio.urlimmaginemanga = a;
                    mio.telef.pictureBox2.Image = Image.FromFile(Program.pr + "\\IMGFREE\\" + nomefile);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Works the same way as the manga version, but reads mio.urlimmaginetelefilm, stores the
        /// image address there and shows the image in pictureBox1 of mio.telef, so the two share
        /// one form and one image folder.
        /// </summary>
        public void scaricaimmaginetelefilm()
        {
            String copia = "";
            Stream objStream = null;
            string a = "";
            WebRequest objRequest;
            WebResponse objResponse;
            StreamReader objReader;
            try
            {
                Thread.Sleep(500);
                objRequest = WebRequest.Create(mio.urlimmaginetelefilm);
                objResponse = objRequest.GetResponse();
                objStream = objResponse.GetResponseStream();
                objReader = new StreamReader(objStream, Encoding.UTF8);
                a = objReader.ReadToEnd();
                objReader.Close();
                objStream.Close();
                if (a.IndexOf("<div style=\"display:none\"") >= 0)
                {
                    a = a.Substring(a.IndexOf("<div style=\"display:none\""));
                    a = a.Substring(a.IndexOf("src=") + 8);
                    a = a.Replace("%2520", " ");
                    copia = a;
                    a = a.Substring(0, a.IndexOf("\""));
                    a = a.Substring(a.IndexOf("http:"));
                    String nomefile = a.Substring(a.LastIndexOf("/") + 1);
                    WebClient c = new WebClient();
                    if (!Directory.Exists(Program.pr + "\\IMGFREE")) Directory.CreateDirectory(Program.pr + "\\IMGFREE");
                    String[] lista = Directory.GetFiles(Program.pr + "\\IMGFREE");
                    for (int cu = 0; cu < lista.Length; cu++)
                    {
                        try
                        {
                            File.Delete(lista[cu]);
                        }
                        catch
                        {
                        }
                    }
                    // The file name is cleaned before backup and copia are swapped. Here the order
                    // does not matter, because nomefile was already cut from the address.
                    nomefile = nomefile.Replace(" ", "_");
                    nomefile = nomefileimmagine(nomefile);
                    String backup = a;
                    a = copia;
                    c.DownloadFile(backup, Program.pr + "\\IMGFREE\\" + nomefile);
                    mio.urlimmaginetelefilm = backup;

                    mio.telef.pictureBox1.Image = Image.FromFile(Program.pr + "\\IMGFREE\\" + nomefile);
                }
            }
            catch
            {
                // If the first download failed after a was restored from copia, this searches the
                // rest of the page and downloads the next image it finds.
                try
                {
                    a = a.Substring(a.IndexOf("src=") + 8);
                    a = a.Substring(0, a.IndexOf("\""));
                    a = a.Substring(a.IndexOf("http:"));
                    String nomefile = a.Substring(a.LastIndexOf("/") + 1);
                    WebClient c = new WebClient();
                    nomefile = nomefile.Replace(" ", "_");
                    nomefile = nomefileimmagine(nomefile);
                    c.DownloadFile(a, Program.pr + "\\IMGFREE\\" + nomefile);
                    mio.urlimmaginetelefilm = a;
                    mio.telef.pictureBox1.Image = Image.FromFile(Program.pr + "\\IMGFREE\\" + nomefile);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Path.GetFileName drops any directory part, so "x/y/poster.jpg" gives "poster.jpg". A
        /// result made only of dots and spaces, such as ".." or an empty name, throws IOException,
        /// and the callers' catch blocks absorb it.
        /// </summary>
        private static String nomefileimmagine(String nomefile)
        {
            nomefile = Path.GetFileName(nomefile);
            if (nomefile.Trim('.', ' ').Length == 0) throw new IOException("Nome file immagine non valido: " + nomefile);
            return nomefile;
        }
        public int contaoccorrenze(String pr, String ric)
        {
            int numero = 0;
            try
            {
            }
            catch
            {
            }
            return numero;
        }
    }
}
