/*
 * Downloads web pages, cuts values out of their HTML with repeated IndexOf and Substring scans,
 * and fills list boxes on forms reached through mio. A schedule page is read for three days and
 * listed with the title judged to be airing now placed first. A paged series listing is gathered
 * into "title|||link" rows, merged with lines from a local file, and sorted. A selected entry is
 * split into up to two page addresses, whose links are parsed into listBox3 and then saved to a
 * file. Nearly every method catches all exceptions, so a parse or network failure ends that
 * method's work quietly and keeps whatever it had already added.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Net;
using System.IO;
using System.Text;

namespace GuardaQuelCAZZOkeVUOI
{
    partial class Threadsniffa
    {
        /// <summary>
        /// Builds listBox4 from the schedule page for yesterday, today and tomorrow, one page and
        /// one header line per day. It then rebuilds the list so the title found to be on air now
        /// comes first. Any failure in any day, whether network or parse, jumps to the catch and
        /// stops the later days.
        /// </summary>
        public void vaitutti()
        {
            try
            {
                // Holds the title judged to be on air now. Only the today pass (cont == 1) ever
                // sets it.
                string attuale = "";
                mio.listBox4.Items.Clear();
                mio.progressBar2.Value = 0;
                mio.progressBar2.Maximum = 3;
                int cont = 0;  //0=ieri 1=oggi 2=domani
                // Each pass fetches one page and steps progressBar2 once, so after three good
                // passes the bar reaches its Maximum of 3.
                while (cont < 3)
                {
                    DateTime data = DateTime.Now;
                    string suff = "";
                    // Set once the first title of today's page has been taken as a fallback for
                    // attuale. Any later title whose time window holds now overwrites it.
                    bool primacoppialetta = false;
                    if (cont == 0)
                    {
                        mio.listBox4.Items.Add("******************IERI******************");
                        data = data.AddDays(-1);
                        string giornod = data.Day.ToString();
                        string giornom = data.Month.ToString();
                        // Day and month are zero-padded to two digits, so day 5 and month 3 become
                        // "05" and "03". The query then reads "?g=" followed by day, month and
                        // four-digit year.
                        if (data.Day < 10) giornod = "0" + giornod;
                        if (data.Month < 10) giornom = "0" + giornom;

                        suff = "?g=" + giornod + giornom + data.Year.ToString();
                    }
                    else
                        if (cont == 1)
                        {
                            // Today sends no query, so suff stays empty and urlpal is requested as
                            // it is.
                            mio.listBox4.Items.Add("******************OGGI******************");

                        }
                        else
                            if (cont == 2)
                            {
                                mio.listBox4.Items.Add("******************DOMANI******************");
                                data = data.AddDays(1);
                                string giornod = data.Day.ToString();
                                string giornom = data.Month.ToString();
                                if (data.Day < 10) giornod = "0" + giornod;
                                if (data.Month < 10) giornom = "0" + giornom;

                                suff = "?g=" + giornod + giornom + data.Year.ToString();
                            }
                    Stream stream = null;
                    string url = "";
                    url = mio.urlpal + suff;
                    WebRequest request = WebRequest.Create(url);

                    // Get the response.
                    WebResponse response = request.GetResponse();
                    stream = response.GetResponseStream();
                    // The page text is decoded as ISO-8859-1 rather than UTF-8.
                    Encoding encode = Encoding.GetEncoding("iso-8859-1");

                    // Pipe the stream to a higher level stream reader with the required encoding format. 
                    StreamReader readStream = new StreamReader(stream, encode);

                    string res = readStream.ReadToEnd();
                    readStream.Close();
                    stream.Close();
                    // nres2 is the unread rest of the page and is consumed forward. nres is reused
                    // as the text of one cell, cut off at the next marker.
                    string nres2 = res;
                    string nres = res;
                    string nome = "";
                    string ora = "";
                    string orario = "";
                    DateTime nowx = DateTime.Now;
                    nres = "";

                    // Each marker opens a time cell. One pass reads a pair: a first entry (ora,
                    // nome) and, if another marker follows, a second entry (orario, suff). The
                    // second entry is listed on the next pass, once the following time is known.
                    while (nres2.IndexOf("<td style=\"width:5%;\">") >= 0)
                    {
                        // Skipping only 2 characters into the marker is enough for the next
                        // IndexOf to find the following marker instead of this one.
                        nres2 = nres2.Substring(nres2.IndexOf("<td style=\"width:5%;\">") + 2);
                        nres = nres2;
                        if (nres.IndexOf("<td style=\"width:5%;\">") >= 0)
                        {
                            // Cuts the cell at the next marker, so the title search below cannot
                            // run into the next row.
                            nres = nres.Substring(0, nres.IndexOf("<td style=\"width:5%;\">"));
                        }
                        // Drops the rest of the marker's opening tag. The text up to the next '<'
                        // is the start time.
                        nres = nres.Substring(nres.IndexOf(">") + 1);

                        ora = nres.Substring(0, nres.IndexOf("<"));
                        // Times are written with a comma, so "21,15" becomes "21:15", which the
                        // ':' splits below rely on.
                        ora = ora.Replace(",", ":");

                        // A non-empty orario means the previous pass left its second entry
                        // unlisted. That entry is finished here, now that ora gives the time after
                        // it.
                        if (orario != "")
                        {
                            if (cont == 1)
                            {
                                // Compares the held entry's start (hc:mc) with the current start
                                // (hic:mic). For example, at 21:30 with orario "21:15" and ora
                                // "22:40": 21 is not after 21 and 15 is not after 30, so the outer
                                // test passes. Since 22 > 21, attuale becomes suff.
                                int hc = int.Parse(orario.Substring(0, orario.IndexOf(":")));
                                int mc = int.Parse(orario.Substring(orario.IndexOf(":") + 1));

                                int hic = int.Parse(ora.Substring(0, ora.IndexOf(":")));
                                int mic = int.Parse(ora.Substring(ora.IndexOf(":") + 1));
                                // When the earlier time is not later than now and the next time
                                // is still ahead, the earlier title is the one airing now.
                                if (!(hc > nowx.Hour || (hc == nowx.Hour && mc > nowx.Minute)))
                                {
                                    if (hic > nowx.Hour) attuale = suff;
                                    else
                                        if (hic == nowx.Hour)
                                    {
                                        if (mic > nowx.Minute)
                                        {
                                            attuale = suff;
                                        }
                                    }
                                }
                            }
                            // From here on, suff holds the held title rather than the date query.
                            // The URL for this day was already built, so overwriting suff does not
                            // affect the request.
                            mio.listBox4.Items.Add(suff);
                            // Cleared so the same entry is not listed again after the loop.
                            orario = "";
                        }
                        // Titles appear in two layouts. A linked title sits after the link class
                        // and a "b>" tag; otherwise it is in the second letter-spacing span.
                        if (nres.IndexOf("<a class=\"linktabella\" style=\"font-size:100%;") >= 0)
                        {
                            nres = nres.Substring(nres.IndexOf("<a class=\"linktabella\" style=\"font-size:100%;") + 7);
                            nres = nres.Substring(nres.IndexOf("b>") + 2);
                        }
                        else
                        {
                            // The two identical lines each move 7 characters past one span, so the
                            // second finds the following span. The title is taken from that second
                            // span.
                            nres = nres.Substring(nres.IndexOf("<span style=\"letter-spacing: 1px;\">") + 7);
                            nres = nres.Substring(nres.IndexOf("<span style=\"letter-spacing: 1px;\">") + 7);

                            nres = nres.Substring(nres.IndexOf(">") + 1);
                        }
                        nome = nres.Substring(0, nres.IndexOf("<"));
                        // Only &quot; and &amp; are decoded in titles here.
                        nome = nome.Replace("&quot;", "\"");
                        nome = nome.Replace("&amp;", "&");
                        // Reads the second cell of the pair the same way as the first, into orario
                        // and suff instead of ora and nome.
                        if (nres2.IndexOf("<td style=\"width:5%;\">") >= 0)
                        {
                            nres2 = nres2.Substring(nres2.IndexOf("<td style=\"width:5%;\">") + 2);
                            nres = nres2;
                            if (nres.IndexOf("<td style=\"width:5%;\">") >= 0)
                            {
                                nres = nres.Substring(0, nres.IndexOf("<td style=\"width:5%;\">"));
                            }
                            nres = nres.Substring(nres.IndexOf(">") + 1);
                            orario = nres.Substring(0, nres.IndexOf("<"));
                            orario = orario.Replace(",", ":");

                            if (nres.IndexOf("<a class=\"linktabella\" style=\"font-size:100%;") >= 0)
                            {
                                nres = nres.Substring(nres.IndexOf("<a class=\"linktabella\" style=\"font-size:100%;") + 7);
                                nres = nres.Substring(nres.IndexOf("b>") + 2);
                            }
                            else
                            {
                                nres = nres.Substring(nres.IndexOf("<span style=\"letter-spacing: 1px;\">") + 7);
                                nres = nres.Substring(nres.IndexOf("<span style=\"letter-spacing: 1px;\">") + 7);
                                nres = nres.Substring(nres.IndexOf(">") + 1);
                            }
                            suff = nres.Substring(0, nres.IndexOf("<"));
                            suff = suff.Replace("&quot;", "\"");
                            suff = suff.Replace("&amp;", "&");
                            // Checks whether nome is on air: it has started (ora is not after now)
                            // and the next start, orario, is still ahead.
                            if (cont == 1)
                            {
                                int hc = int.Parse(ora.Substring(0, ora.IndexOf(":")));
                                int mc = int.Parse(ora.Substring(ora.IndexOf(":") + 1));

                                int hic = int.Parse(orario.Substring(0, orario.IndexOf(":")));
                                int mic = int.Parse(orario.Substring(orario.IndexOf(":") + 1));
                                if (!(hc > nowx.Hour || (hc == nowx.Hour && mc > nowx.Minute)))
                                {
                                    if (hic > nowx.Hour) attuale = nome;
                                    else
                                        if (hic == nowx.Hour)
                                    {
                                        if (mic > nowx.Minute)
                                        {
                                            attuale = nome;
                                        }
                                    }
                                }
                            }
                            // On today's page the first pair's title becomes attuale even when no
                            // time window matched. This fallback is reached only when that first
                            // pair has a second cell.
                            if (cont == 1 && primacoppialetta == false)
                            {
                                attuale = nome;
                                primacoppialetta = true;
                            }
                            // Only the first entry of the pair is listed now. The second waits in
                            // orario and suff for the next pass or for the block after the loop.
                            mio.listBox4.Items.Add(nome);
                        }


                    }
                    // The second title of the last pair has no later cell to add it: it is added
                    // here and, today, it is the one airing now once its time has come.
                    if (orario != "")
                    {
                        if (cont == 1)
                        {
                            int hc = int.Parse(orario.Substring(0, orario.IndexOf(":")));
                            int mc = int.Parse(orario.Substring(orario.IndexOf(":") + 1));
                            if (!(hc > nowx.Hour || (hc == nowx.Hour && mc > nowx.Minute)))
                                attuale = suff;
                        }
                        mio.listBox4.Items.Add(suff);
                    }
                    mio.progressBar2.PerformStep();
                    mio.numeraris();
                    cont++;
                }

                // Copies every item, clears the box, and adds them back behind the on-air line and
                // a blank line, so those two lines come first.
                List<string> prov = new List<string>();
                if (attuale != "")
                {
                    prov.Add("FILM ATTUALMENTE IN VISIONE : -->" + attuale);
                    prov.Add("");
                }
                foreach (object o in mio.listBox4.Items)
                {
                    prov.Add(o.ToString());
                }
                mio.listBox4.Items.Clear();
                foreach (string pr in prov)
                {
                    mio.listBox4.Items.Add(pr);
                }
            }
            catch
            {
                // On any failure the bar is shown full. listBox4 keeps the lines added before the
                // error, without the on-air header.
                mio.progressBar2.Value = mio.progressBar2.Maximum;
            }
        }
        /// <summary>
        /// Reads the first listing page and takes the page count from the text after "Pagina 1 di
        /// ". It then reads every page and collects one row per post title. Rows from the local
        /// telefilm file are added, and all rows are sorted into listBox1.
        /// </summary>
        void suggerimentitelefilm()
        {
            try
            {
                mio.telef.listBox1.Items.Clear();
                string url = "http://cineblog01.com/serietv/";
                Stream stream = null;

                WebRequest request;
                WebResponse response;
                StreamReader readstream;

                request = WebRequest.Create(url);
                response = request.GetResponse();

                stream = response.GetResponseStream();

                readstream = new StreamReader(stream, Encoding.UTF8);
                string restxt = readstream.ReadToEnd();

                readstream.Close();
                stream.Close();
                string testo = restxt;
                string pag = "Pagina 1 di ";
                // For "Pagina 1 di 12 <", the text before '<' with spaces removed is "12", so 12
                // pages are read.
                testo = testo.Substring(testo.IndexOf(pag) + pag.Length);
                string npagine = testo.Substring(0, testo.IndexOf("<"));
                npagine = npagine.Replace(" ", "");
                int pagine = int.Parse(npagine);
                mio.telef.progressBar1.Value = 0;
                mio.telef.progressBar1.Maximum = pagine;
                int cc = 1;
                List<string> righe = new List<string>();
                while (cc <= pagine)
                {
                    // Each page has its own try block, so a failed request or parse skips only
                    // that page and the loop moves on.
                    try
                    {
                        mio.telef.progressBar1.PerformStep();
                        // Waits one second before each page, the first included.
                        Thread.Sleep(1000);
                        // Page 1 is already in restxt from the request above, so only later pages
                        // are fetched here.
                        if (cc != 1)
                        {
                            url = "http://cineblog01.com/serietv/" + "?paged=" + cc.ToString();
                            request = WebRequest.Create(url);
                            response = request.GetResponse();

                            stream = response.GetResponseStream();

                            readstream = new StreamReader(stream, Encoding.UTF8);
                            restxt = readstream.ReadToEnd();

                            readstream.Close();
                            stream.Close();
                        }
                        string ll = restxt;
                        while (ll.IndexOf("<div id=\"post-title\">") >= 0)
                        {
                            // Moving 6 characters into the marker lets the loop reach the next
                            // post title. The + 6 after "href=" skips the attribute name and the
                            // opening quote.
                            ll = ll.Substring(ll.IndexOf("<div id=\"post-title\">") + 6);
                            ll = ll.Substring(ll.IndexOf("href=") + 6);
                            string linkin = ll.Substring(0, ll.IndexOf("\""));
                            // Two '>' skips pass the end of the link tag and one more tag; the
                            // title is the text up to the following '<'.
                            ll = ll.Substring(ll.IndexOf(">") + 1);
                            ll = ll.Substring(ll.IndexOf(">") + 1);
                            string titolo = ll.Substring(0, ll.IndexOf("<"));
                            titolo = titolo.Replace("&#8211;", "");
                            titolo = titolo.Replace("&#8212;", "");
                            titolo = titolo.Replace("&#8221;", "");
                            titolo = titolo.Replace("&#8217;", "'");
                            titolo = titolo.Replace("&#8222;", "");
                            titolo = titolo.Replace("&#038;", "");
                            // Row format is title, a run of spaces, "|||", then the link.
                            // cercamanga splits entries on "|||" to get the address back.
                            righe.Add(titolo+ "                                                                           |||"+linkin);
                        }
                    }
                    catch
                    {

                    }
                    cc++;
                }
                try
                {
                    // Lines from the file are added as they are, mixed with the scraped rows
                    // before sorting. A missing or unreadable file is ignored.
                    StreamReader sr = new StreamReader(Program.pr + "\\telefilm");
                   
                    string ss;
                    while ((ss = sr.ReadLine()) != null)
                    {
                        righe.Add(ss);
                    }
                    sr.Close();
                }
                catch
                {

                }


                // Rows are sorted as whole strings, so their order follows the title at the start
                // of each row.
                righe.Sort();
                foreach (string ss in righe)
                {
                    mio.telef.listBox1.Items.Add(ss);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Overwrites the dbmc file in Program.pr with today's short date on the first line, then
        /// one listBox2 item per line.
        /// </summary>
        public void scrivisuggcartoni()
        {
            try
            {
                StreamWriter wr = new StreamWriter(Program.pr + "\\dbmc");
                wr.WriteLine(DateTime.Now.ToShortDateString());
                foreach (object o in mio.telef.listBox2.Items)
                {
                    wr.WriteLine(o.ToString());
                }
                wr.Close();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Same layout as the cartoon writer, but for listBox1 into the dbtfl file.
        /// </summary>
        public void scrivisuggtelefilm()
        {
            try
            {
                StreamWriter wr = new StreamWriter(Program.pr + "\\dbtfl");
                wr.WriteLine(DateTime.Now.ToShortDateString());
                foreach (object o in mio.telef.listBox1.Items)
                {
                    wr.WriteLine(o.ToString());
                }
                wr.Close();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Fills the cartoon and series lists in turn, each followed by its numbering call. A list
        /// is saved only if it has more than one item, so an empty or one-line result leaves the
        /// earlier saved file untouched.
        /// </summary>
        public void suggerimentitelefilmcartoni()
        {
            try
            {
                    suggerimenticartoni();
                    suggerimenticartoni2();
                    mio.telef.numeracartoni();
                    suggerimentitelefilm();
                    suggerimentitelefilm2();
                    mio.telef.numeratelefilm();
                if (mio.telef.listBox2.Items.Count > 1) 
                {
                    scrivisuggcartoni();
                }
                if (mio.telef.listBox1.Items.Count > 1)
                {
                    scrivisuggtelefilm();
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Clears listBox3 and splits the page into sections, each starting at a black-coloured
        /// span. Each section adds a heading line, a blank line, one "text (url)" line per link,
        /// and a closing blank line.
        /// </summary>
        void cercastreamingmangacine(string urlx)
        {
            try
            {
                mio.telef.listBox3.Items.Clear();
                Stream stream = null;

                WebRequest request;
                WebResponse response;
                StreamReader readstream;

                request = WebRequest.Create(urlx);
                response = request.GetResponse();

                stream = response.GetResponseStream();

                readstream = new StreamReader(stream, Encoding.UTF8);
                string restxt = readstream.ReadToEnd();

                readstream.Close();
                stream.Close();
                string res = restxt;
                while (res.IndexOf("<span style=\"color: #000000;\">") >= 0)
                {
                    res = res.Substring(res.IndexOf("<span style=\"color: #000000;\">") + 5);
                    string oo = res;
                    if (res.IndexOf("<span style=\"color: #000000;\">") >= 0)
                    {
                        // A section ends at the next span marker. The last section ends at the
                        // HTML comment marker instead, so a page without that marker throws and
                        // stops the listing.
                        oo = res.Substring(0, res.IndexOf("<span style=\"color: #000000;\">"));
                    }
                    else
                    {
                        oo = res.Substring(0, res.IndexOf("<!-- You can start editing here. -->"));
                    }
                    string prov = "";
                    // Steps from tag to tag until the text between '>' and '<' has at least 2
                    // characters, which skips empty gaps and single line breaks.
                    while (prov.Length < 2)
                    {
                        oo = oo.Substring(oo.IndexOf(">") + 1);
                        prov = oo.Substring(0, oo.IndexOf("<"));
                    }
                    mio.telef.listBox3.Items.Add(prov);
                    mio.telef.listBox3.Items.Add("");
                    while (oo.IndexOf("href=") >= 0)
                    {
                        // The + 6 skips "href=" and the opening quote, so ll is the address up to
                        // the closing quote.
                        oo = oo.Substring(oo.IndexOf("href=") + 6);
                        string ll = oo.Substring(0, oo.IndexOf("\""));
                        oo = oo.Substring(oo.IndexOf(">") + 1);
                        string pp = oo.Substring(0, oo.IndexOf("<"));
                        pp = pp.Replace("&#8217;", "-");
                        pp = pp.Replace("&#8211;", ")");
                        pp = pp.Replace("&rsquo;", "'");
                        pp = pp.Replace("&agrave;", "à");
                        // "&amp;" is replaced before "&amp", so a full entity does not leave a
                        // stray ";" behind.
                        pp = pp.Replace("&amp;", "&");
                        pp = pp.Replace("&amp", "&");
                        pp = pp.Replace("&egrave;", "è");
                        mio.telef.listBox3.Items.Add(pp+" ("+ll+")");
                    }
                    mio.telef.listBox3.Items.Add("");
                }

            }
            catch
            {
            }
        }

        public void coomingsoonemule()
        {

        }
        /// <summary>
        /// Overwrites the file named by nome in Program.pr with today's short date, then every
        /// listBox3 line.
        /// </summary>
        public void scrivicercacartoni(string nome)
        {

            try
            {
                StreamWriter wr = new StreamWriter(Program.pr + "\\"+nome);
                wr.WriteLine(DateTime.Now.ToShortDateString());
                foreach (object o in mio.telef.listBox3.Items)
                {
                    wr.WriteLine(o.ToString());
                }
                wr.Close();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Takes the selected listBox2 entry, shaped as a name followed by "|||" and a first
        /// address and/or "|!|" and a second address. It lists both pages' links in listBox3 and
        /// saves them under a file name made from the name part. With nothing selected,
        /// SelectedItem is null, the exception is caught, and nothing is saved.
        /// </summary>
        public void cercamanga()
        {
            try
            {
                mio.telef.textBox2.Text = mio.telef.textBox2.Text.Replace("-", "");
                mio.telef.textBox2.Text = mio.telef.textBox2.Text.Replace("'", " ");
                mio.telef.listBox3.Items.Clear();

                string urlx = mio.telef.listBox2.SelectedItem.ToString();
                string nomee = "";
                if (urlx.IndexOf("|||") >= 0)
                    nomee = urlx.Substring(0, urlx.IndexOf("|||"));
                else
                    if (urlx.IndexOf("|!|") >= 0)
                        nomee = urlx.Substring(0, urlx.IndexOf("|!|"));
                    else
                        nomee = urlx;
                // For "Titolo Serie" followed by three spaces, removing "  " leaves one trailing
                // space, and the next line gives "Titolo_Serie_".
                nomee = nomee.Replace("  ", "");
                nomee = nomee.Replace(" ", "_");

                if (urlx.IndexOf("|||") >= 0)
                {
                    // The first address runs from after "|||" up to "|!|" when a second address
                    // follows.
                    string urlc = urlx.Substring(urlx.IndexOf("|||") + 3);
                    if (urlc.IndexOf("|!|") >= 0)
                    {
                        urlc = urlc.Substring(0, urlc.IndexOf("|!|"));
                    }
                    // This call clears listBox3 first. The second parser appends after a separator
                    // when the list already has lines, so the order of the two calls matters.
                    cercastreamingmangacine(urlc);
                }
                if (urlx.IndexOf("|!|") >= 0)
                {
                    urlx = urlx.Substring(urlx.IndexOf("|!|") + 3);
                    cercastreamingmangastreamtv(urlx);

                }
                scrivicercacartoni(nomee);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Picks the first word longer than three characters from textBox1, puts it in the events
        /// form's search box, and runs the event search on the current thread.
        /// </summary>
        public void partisport()
        {
            try
            {
                string resto = mio.textBox1.Text;
                string tutto = resto;
                string parola = resto;
                // For "la F1 Monza gara", "la" and "F1" are too short, so the loop stops at
                // "Monza".
                while (resto.IndexOf(" ") >= 0)
                {
                    parola = resto.Substring(0, resto.IndexOf(" "));
                    if (parola.Length > 3)
                        break;
                    resto = resto.Substring(resto.IndexOf(" ") + 1);
                }
                // A long last word, which the loop never reaches, is taken next; the whole text
                // covers text with no spaces or no long word.
                if (parola.Length <= 3) parola = resto.Length > 3 ? resto : tutto;
                    mio.eventiparticolari.textBox1.Text = parola;
                ThreadLinkstreaming inn = new ThreadLinkstreaming(mio);
                inn.ricercaeventi();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Turns scraped text into a plain display line. Entities are dropped or mapped, breaks and
        /// paragraph tags become "° " separators, "&lt;/p&gt;" becomes a comma, and "&lt;/a&gt;"
        /// becomes a space. Order matters: "&amp;#39;" is replaced before "&amp;#39", and "amp;" is
        /// stripped only after the full entities, so "Tom &amp;amp; Jerry" becomes "Tom &amp;
        /// Jerry".
        /// </summary>
        private string trasf(string nnome)
        {
            nnome = nnome.Replace("&#8211;", "");
            nnome = nnome.Replace("&#8220;", "");
            nnome = nnome.Replace("&#8230;", "");
            nnome = nnome.Replace("&#220;", "");
            nnome = nnome.Replace("&#8212;", "");
            nnome = nnome.Replace("&#8221;", "");
            nnome = nnome.Replace("&#8217;", "'");
            nnome = nnome.Replace("&#8222;", "");
            nnome = nnome.Replace("&#038;", "");
            nnome = nnome.Replace("&#039;", "'");
            nnome = nnome.Replace("&#215;", "X");
            nnome = nnome.Replace("&#176;", "X");
            nnome = nnome.Replace("&#39;", "'");
            nnome = nnome.Replace("&#224;", "'");
            nnome = nnome.Replace("&#39", "");
            nnome = nnome.Replace("&#039;", "");
            nnome = nnome.Replace("&#160;", "");
            nnome = nnome.Replace("\r", "");
            nnome = nnome.Replace("\t", "");
            nnome = nnome.Replace("->", "");
            nnome = nnome.Replace("<-", "");
            nnome = nnome.Replace("--", "");
            // Each pair of spaces is removed, so three spaces shrink to one and four vanish.
            nnome = nnome.Replace("  ", "");
            nnome = nnome.Replace("</a>", " ");
            nnome = nnome.Replace("</h3>", "");
            nnome = nnome.Replace("</p>", ",");
            nnome = nnome.Replace("<p>", "° ");
            nnome = nnome.Replace("<br/>", "° ");
            nnome = nnome.Replace("<br>", "° ");
            nnome = nnome.Replace("<br />", "° ");
            nnome = nnome.Replace("<div class=\"liveViewers\">", "");
            nnome = nnome.Replace("&nbsp;", "");
            nnome = nnome.Replace("&bull;", "");
            nnome = nnome.Replace("&raquo;", "");
            nnome = nnome.Replace("&rarr;", "");
            nnome = nnome.Replace("amp;", "");
            nnome = nnome.Replace("\n", "");
            nnome = nnome.Replace("gggg", "");
            return nnome;
        }
        /// <summary>
        /// A shorter set of the same replacements. Of the tags, only "&lt;/a&gt;" is mapped, so
        /// paragraph and break tags pass through.
        /// </summary>
        private string trasf2(string nnome)
        {
            nnome = nnome.Replace("&#8211;", "");
            nnome = nnome.Replace("&#8220;", "");
            nnome = nnome.Replace("&#8230;", "");
            nnome = nnome.Replace("&#8212;", "");
            nnome = nnome.Replace("&#8221;", "");
            nnome = nnome.Replace("&#8217;", "'");
            nnome = nnome.Replace("&#8222;", "");
            nnome = nnome.Replace("&#038;", "");
            nnome = nnome.Replace("&#215;", "X");
            nnome = nnome.Replace("&#176;", "X");
            nnome = nnome.Replace("&#39;", "'");
            nnome = nnome.Replace("&#39", "");
            nnome = nnome.Replace("&#160;", "");
            nnome = nnome.Replace("\r", "");
            nnome = nnome.Replace("\t", "");
            nnome = nnome.Replace("  ", "");
            nnome = nnome.Replace("</a>", " ");
            nnome = nnome.Replace("&nbsp;", "");
            nnome = nnome.Replace("\n", "");
            return nnome;
        }
        /// <summary>
        /// Appends the links of one page to listBox3, placing a separator first when the list
        /// already has lines. The page is cut from the first of three start markers up to a banner
        /// comment. If neither of the first two markers is present and the third is missing too,
        /// Substring throws and the catch ends the method.
        /// </summary>
        void cercastreamingmangastreamtv(string pr)
        {
            try
            {
                if (mio.telef.listBox3.Items.Count > 0)
                {
                    mio.telef.listBox3.Items.Add("");
                    mio.telef.listBox3.Items.Add("************************************************************************");
                    mio.telef.listBox3.Items.Add("");
                }
                Stream stream = null;

                WebRequest request;
                WebResponse response;
                StreamReader readstream;


                request = WebRequest.Create(pr);
                response = request.GetResponse();

                stream = response.GetResponseStream();

                readstream = new StreamReader(stream, Encoding.UTF8);
                string res = readstream.ReadToEnd();

                readstream.Close();
                stream.Close();
                if (res.IndexOf("<strong>Titolo") >= 0)
                    res = res.Substring(res.IndexOf("<strong>Titolo"));
                else if (res.IndexOf("<strong>Trama") >= 0)
                {
                    res = res.Substring(res.IndexOf("<strong>Trama"));
                }
                else
                    res = res.Substring(res.IndexOf("<div class=\"postdets\">"));



                res = res.Substring(0, res.IndexOf("BEGIN SMOWTION TAG - 468x60 "));
                while (res.IndexOf("a href=") >= 0)
                {
                    // The + 8 skips "a href=" and the opening quote. Links containing the excluded
                    // prefix are not listed.
                    res = res.Substring(res.IndexOf("a href=") + 8);
                    string link = res.Substring(0, res.IndexOf("\""));
                    if (link.IndexOf("http://film-stream") < 0)
                    {
                        string nome = "";
                        // Steps from tag to tag until the text has at least 3 characters, so the
                        // name is the first real text after the link.
                        while (nome.Length < 3)
                        {
                            res = res.Substring(res.IndexOf(">") + 1);
                            nome = res.Substring(0, res.IndexOf("<"));
                        }
                        nome = trasf(nome);
                        
                        mio.telef.listBox3.Items.Add(nome + " (" + link + ")");
                   }
                }
                // After the first loop no "a href=" is left. When a long tail remains, links
                // written with another tag before " href=" are read the same way; the + 7 skips
                // the space, the attribute name and the quote.
                if (res.Length > 300)
                {
                    while (res.IndexOf(" href=") >= 0)
                    {
                        res = res.Substring(res.IndexOf(" href=") + 7);
                        string link = res.Substring(0, res.IndexOf("\""));
                        if (link.IndexOf("http://film-stream") < 0)
                        {
                            string nome = "";
                            while (nome.Length < 3)
                            {
                                res = res.Substring(res.IndexOf(">") + 1);
                                nome = res.Substring(0, res.IndexOf("<"));
                            }
                            nome = trasf(nome);
                           
                            mio.telef.listBox3.Items.Add(nome + " (" + link + ")");
                        }
                    }
                }
                
            }
            catch
            {
            }
        }
        /// <summary>
        /// Appends a separator and then one "text (url)" line per link in the post body of the
        /// page. A link introduced by a paragraph gets the paragraph text as a prefix, and a link
        /// after a line break is marked as a new group. Links whose address contains
        /// "linkstreaming" or "publisher" are left out.
        /// </summary>
        public void caricalinkstreamingtelefilm(string urlx)
        {
            try
            {
                mio.telef.listBox3.Items.Add("");
                mio.telef.listBox3.Items.Add("************************************************************************");
                mio.telef.listBox3.Items.Add("");
                
                Stream stream = null;

                WebRequest request;
                WebResponse response;
                StreamReader readstream;


                request = WebRequest.Create(urlx);
                response = request.GetResponse();

                stream = response.GetResponseStream();

                readstream = new StreamReader(stream, Encoding.UTF8);
                string res = readstream.ReadToEnd();

                readstream.Close();
                stream.Close();
                // The body is cut from the date block to the trackback attribute; either cut is
                // skipped when its marker is missing.
                if (res.IndexOf("<div class=\"dateright\">") >= 0)
                    res = res.Substring(res.IndexOf("<div class=\"dateright\">"));
                if (res.IndexOf("xmlns:trackback=") >= 0) 
                {
                    res = res.Substring(0, res.IndexOf("xmlns:trackback="));
                }



                while (res.IndexOf("href=") >= 0)
                {
                    bool pritem = false;
                    int item1 = res.IndexOf("<p");
                    int itemh = res.IndexOf("href");
                    // pritem is true when a "<p" comes before the next "href", meaning a paragraph
                    // opens before this link. A "<p" at index 0 does not count because the test is
                    // > 0.
                    if (item1 > 0)
                    {
                        if (itemh > item1)
                        {
                            pritem = true;
                        }
                    }
                    string strlink = "href=\"";
                    string endlin = "</a";
                    string tit = "";
                    if (pritem == true)
                    {
                        res = res.Substring(res.IndexOf("<p") + 1);
                        int passi = 0;
                        // Reads at most two texts after tags. It stops early when the next '>'
                        // lies beyond the next "href", which means the link tag itself comes next.
                        while (tit.Length < 2 && passi <2)
                        {
                            passi = passi + 1;
                            res = res.Substring(res.IndexOf(">") + 1);
                            tit = res.Substring(0, res.IndexOf("<"));
                            int pcre = res.IndexOf(">");
                            int anc = res.IndexOf("href");
                            if (pcre > anc)
                                break;
                        }
                        tit = trasf(tit);
                        
                    }
                    bool nuovariga = false;
                    if (pritem == false)
                    {
                        itemh = res.IndexOf("href");
                        int itemb = res.IndexOf("<br");
                        // Without a paragraph, a "<br" before the link marks it as the start of a
                        // new line.
                        if (itemh > itemb && itemb > 0)
                        {
                            nuovariga = true;
                        }
                    }
                    res = res.Substring(res.IndexOf(strlink) + strlink.Length);
                    string ll = res.Substring(0, res.IndexOf("\""));
                    
                    // The + 2 keeps "</", so the last inner text still ends at a '<'. For
                    // url">Episodio <b>1</b></a, the texts "Episodio ", "1" and "" are joined into
                    // "Episodio 1".
                    string linkstreaming = res.Substring(0, res.IndexOf(endlin) + 2);
                    string linke = "";
                    while (linkstreaming.IndexOf(">") >= 0)
                    {
                        linkstreaming = linkstreaming.Substring(linkstreaming.IndexOf(">") + 1);
                        linke += linkstreaming.Substring(0, linkstreaming.IndexOf("<"));
                    }
                    if (pritem == true)
                        linke = "*--> " + tit + " " + linke;
                    else
                        if (nuovariga == true)
                        {
                            linke = "*--> " + linke;
                        }
                    linke = trasf(linke);
                    if (ll.IndexOf("linkstreaming") < 0 && ll.IndexOf("publisher") < 0)
                        mio.telef.listBox3.Items.Add(linke + " (" + ll + ")");
                    
                }
                
                
            }
            catch
            {
            }
        }
    }
}
