/*
 * Searches film listings for the text in mio.textBox1 and fills mio.listBox1 (and, for the local
 * list, mio.listBox2) with titles and links. Each remote search method fetches a search page over
 * HTTP, clears the shared listoneriscine, and walks the result blocks by repeated IndexOf and
 * Substring cuts. For each result it calls one of the aggiungilink methods, which fetch that
 * result's page and append lines of the form "name (label) (link)", followed by an asterisk
 * separator, to listoneriscine. inserisciinlistarisultati then copies those lines into
 * mio.listBox1, dropping links already shown. cercastreamingita instead scores the entries of
 * mio.listBox3 against the query words and passes the scores to inseriscidatistreamingita. Every
 * method swallows exceptions, so a page whose markup lacks an expected marker silently yields
 * fewer lines or none.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.IO;

namespace GuardaQuelCAZZOkeVUOI
{
    partial class Threadsniffa
    {
        /// <summary>
        /// Lists the mio.listBox3 entries whose score in lista equals num, then recurses with num -
        /// 1 while num &gt; 3. A first call with num 5 therefore lists scores 5, 4 and 3 in that
        /// order, and lower scores appear only when the first num is 3 or less. lista must be
        /// parallel to mio.listBox3: position c in lista scores item c. Each entry is read as
        /// "title|$|part|||title|$|part|||...|||tail"; everything from the last "|||" on is
        /// dropped, and each title/part pair becomes one line "title (part)".
        /// </summary>
        public void inseriscidatistreamingita(List<int> lista, int num)
        {
            
                // c tracks the position in mio.listBox3. It is incremented outside the try, so a
                // malformed entry does not shift later entries against their scores.
                int c = 0;
                foreach (int a in lista)
                {
                    // A failure anywhere in one entry, such as a missing "|$|", skips only the
                    // rest of that entry; lines it has already added stay in the lists.
                    try
                    {
                        if (a == num)
                        {
                            string linkatt = mio.listBox3.Items[c].ToString();
                            string titoloatt = "";
                            string parteditesto = "";
                            bool videookappo = true;
                            // An entry without "|||" makes LastIndexOf return -1, so Substring
                            // throws and the catch skips the entry.
                            linkatt = linkatt.Substring(0, linkatt.LastIndexOf("|||"));

                            // Every pair except the last ends in "|||". Example:
                            // "A|$|x|||B|$|y.avi" puts "A (x)" in listBox1 here, and the loop then
                            // stops with "B|$|y.avi" left for the final pair below.
                            while (linkatt.IndexOf("|||") >= 0)
                            {
                                videookappo = true;
                                titoloatt = linkatt.Substring(0, linkatt.IndexOf("|$|"));
                                linkatt = linkatt.Substring(linkatt.IndexOf("|$|") + 3);
                                parteditesto = linkatt.Substring(0, linkatt.IndexOf("|||"));
                                linkatt = linkatt.Substring(linkatt.IndexOf("|||") + 3);
                                // A part containing the fixed host substring or ".avi", compared
                                // case-insensitively, goes to mio.listBox2; any other part goes to
                                // mio.listBox1.
                                if (parteditesto.ToLowerInvariant().IndexOf("megaupload") >= 0)
                                {
                                    videookappo = false;
                                }
                                if (parteditesto.ToLowerInvariant().IndexOf(".avi") >= 0)
                                {
                                    videookappo = false;
                                }
                                if (videookappo)
                                {
                                    mio.listBox1.Items.Add(titoloatt + " (" + parteditesto + ")");
                                }
                                else
                                {
                                    mio.listBox2.Items.Add(titoloatt + " (" + parteditesto + ")");
                                }
                            }
                            // The last pair has no "|||" after it, so its part runs to the end of
                            // the remaining text. It is classified the same way and followed by a
                            // separator line in the same list box, which closes the entry.
                            titoloatt = linkatt.Substring(0, linkatt.IndexOf("|$|"));
                            linkatt = linkatt.Substring(linkatt.IndexOf("|$|") + 3);
                            parteditesto = linkatt;
                            videookappo = true;
                            if (parteditesto.ToLowerInvariant().IndexOf("megaupload") >= 0)
                            {
                                videookappo = false;
                            }
                            if (parteditesto.ToLowerInvariant().IndexOf(".avi") >= 0)
                            {
                                videookappo = false;
                            }
                            if (videookappo)
                            {
                                mio.listBox1.Items.Add(titoloatt + " (" + parteditesto + ")");
                                mio.listBox1.Items.Add("******************************");
                            }
                            else
                            {
                                mio.listBox2.Items.Add(titoloatt + " (" + parteditesto + ")");
                                mio.listBox2.Items.Add("******************************");
                            }

                                
                        }
                    }
                    catch
                    { }
                    c++;
                }
                // The recursion stops once num reaches 3, so its depth is num - 3 for any num
                // above 3.
                if (num > 3)
                    inseriscidatistreamingita(lista, num - 1);

            
        }


            /// <summary>
            /// Scores each mio.listBox3 entry by how many query words appear in its first title,
            /// then lists the best matches through inseriscidatistreamingita. occorrenze holds one
            /// counter per entry, in list order, starting at zero.
            /// </summary>
            public void cercastreamingita()
        {
            try
            {
                // partilimite is one more than the value contacaratteripresentistringa returns for
                // the query and a blank. It sets both the number of word tests made per entry and
                // the top score handed to inseriscidatistreamingita.
                int partilimite = contacaratteripresentistringa(mio.textBox1.Text, " ") + 1;
                mio.label5.Text = partilimite.ToString();
                // The local list is built by creadbstreamingita only when it is empty, and before
                // occorrenze is sized, so the counters match the items present after it runs.
                if (mio.listBox3.Items.Count == 0)
                    creadbstreamingita();
                List<int> occorrenze = new List<int>();
                foreach (Object voce in mio.listBox3.Items)
                {
                    int num = 0; occorrenze.Add(num); 
                }
                int indice = 0;
                foreach (Object ooo in mio.listBox3.Items)
                {
                    string querystr = mio.textBox1.Text;
                    string daticercati = ooo.ToString();
                    // Only the text before the first "|$|" is matched. An entry without that
                    // marker throws, and the outer catch ends the search with nothing listed.
                    daticercati = daticercati.Substring(0, daticercati.IndexOf("|$|"));
                    for (int ksl = 0; ksl < partilimite; ksl++)
                    {
                        string testoripulito = querystr;
                        // Each pass takes the next word with its trailing blank and moves querystr
                        // past it. Once no blank is left, the whole remainder is the word, and any
                        // further passes test that same remainder again. Example: "la casa" gives
                        // "la " and then "casa", so a title "La casa" scores 2.
                        if (querystr.IndexOf(" ") >= 0)
                        {
                            testoripulito = testoripulito.Substring(0, testoripulito.IndexOf(" ") + 1);
                            querystr = querystr.Substring(querystr.IndexOf(" ") + 1);
                        }
                        if (daticercati.ToLowerInvariant().IndexOf(testoripulito.ToLowerInvariant()) >= 0)
                        {
                            occorrenze[indice]++; 
                        }
                    }
                    indice++;
                }
                inseriscidatistreamingita(occorrenze,partilimite);
            }
            catch {} 
        }
        

        /// <summary>
        /// Fetches a result page and appends one line to listoneriscine per link in the table that
        /// starts at "&lt;strong&gt;Link". Each table cell yields a title from its text before the
        /// first tag, and each href in the cell yields "title label (link)", where label is the
        /// text right after the link's '&gt;'. A separator follows whether or not the marker was
        /// found, but not if the fetch or the parsing throws.
        /// </summary>
        public void aggiungilinkalternativicineblog(string urlx)
        {
            try
            {
                Stream stream = null;

                WebRequest req = WebRequest.Create(urlx);
                WebResponse response;
                response = req.GetResponse();
                stream = response.GetResponseStream();
                StreamReader sr = new StreamReader(stream, System.Text.Encoding.UTF8);

                String html = sr.ReadToEnd();
                sr.Close();
                stream.Close();
                if (html.IndexOf("<strong>Link") >= 0)
                {
                    html = html.Substring(html.IndexOf("<strong>Link"));
                    // The table is cut at its first "</table>", so cells after it are not read.
                    html = html.Substring(0, html.IndexOf("</table>"));
                    while (html.IndexOf("<td>") >= 0)
                    {
                        html = html.Substring(html.IndexOf("<td>") + 4);
                        string str = html.Substring(0, html.IndexOf("</td>"));
                        string tit = str.Substring(0, html.IndexOf("<"));
                        // These numeric references are the curly double quotes and the en dash,
                        // which are removed, and the right single quote, which becomes a plain
                        // apostrophe.
                        tit = tit.Replace("&#8220;", "");
                        tit = tit.Replace("&#8211;", "");
                        tit = tit.Replace("&#8221;", "");
                        tit = tit.Replace("&#8217;", "'");
                        tit = trasf(tit);

                        while (str.IndexOf("href=") >= 0)
                        {
                            // The +6 steps over href, the '=' and the opening double quote, so the
                            // value must be double-quoted; it is read up to the next double quote.
                            str = str.Substring(str.IndexOf("href") + 6);
                            string sttr = str.Substring(0, str.IndexOf("\""));
                            str = str.Substring(str.IndexOf(">") + 1);
                            string ssttxt = str.Substring(0, str.IndexOf("<"));
                            ssttxt = trasf(ssttxt);
                            listoneriscine.Add(tit + " " + ssttxt + " (" + sttr + ")");

                        }

                    }
                }
               
                
                listoneriscine.Add("******************");

                

            }
            catch
            {  }

        }



        /// <summary>
        /// Fetches one result page and appends "nome (label) (link)" lines, or "nome (link)" when
        /// the label cleans to empty, followed by a separator. A page containing either download
        /// marker is read as a table body, cell by cell; any other page is read from the "vedi film
        /// in streaming" marker on, and every href in it is taken.
        /// </summary>
        public void aggiungilinkstreambiz(string urlx, string nome)
        {
            try
            {
                Stream stream = null;

                WebRequest req = WebRequest.Create(urlx);
                WebResponse response = req.GetResponse();
                stream = response.GetResponseStream();
                StreamReader sr = new StreamReader(stream, System.Text.Encoding.UTF8);

                String html = sr.ReadToEnd();
                sr.Close();
                stream.Close();
                nome = trasf(nome);
                if (html.IndexOf("scarica film") >= 0 || html.IndexOf("alt=\"download\"") >= 0)
                {
                    // A page that has a download marker but no "<tbody>" throws here, and the
                    // catch drops the whole page, separator included.
                    html = html.Substring(html.IndexOf("<tbody>"));
                    html = html.Substring(0, html.IndexOf("</tbody>"));
                    html = html.Substring(html.IndexOf("<tr>") + 6);
                    string str = "";
                    while (html.IndexOf("<td") >= 0 || str.IndexOf("href=") >= 0)
                    {
                        // A cell can hold several links. A new cell is taken only when the current
                        // one has no "href=" left, and a cell without a link is passed over.
                        if (str.IndexOf("href=") < 0)
                        {
                            html = html.Substring(html.IndexOf("<td") + 1);
                            str = html.Substring(0, html.IndexOf("</td>"));
                            if (str.IndexOf("href=") < 0) continue;
                        }
                        string link = "";
                        str = str.Substring(str.IndexOf("href=") + 6);
                        link = str.Substring(0, str.IndexOf("\""));
                        // Only absolute links, those containing "www" or "http", are kept;
                        // relative links are passed over together with their text.
                        if (link.IndexOf("www") >= 0 || link.IndexOf("http") >= 0)
                        {
                            string div = "";
                            // Empty and blank one-character fragments are skipped by stepping
                            // past the following '>' until a real label is found; one visible
                            // character, such as a part number, is a label.
                            while (div.Length < 2 && div.Trim() == "")
                            {
                                str = str.Substring(str.IndexOf(">") + 1);
                                div = str.Substring(0, str.IndexOf("<"));
                            }
                            // Angle-bracket entities are dropped, and the quote and dash
                            // references are handled as in aggiungilinkalternativicineblog.
                            div = div.Replace("&gt;", "");
                            div = div.Replace("&lt;", "");
                            div = div.Replace("&lt;", "");
                            div = div.Replace("&#8220;", "");
                            div = div.Replace("&#8211;", "");
                            div = div.Replace("&#8221;", "");
                            div = div.Replace("&#8217;", "'");
                            div = trasf(div);
                            if (!string.IsNullOrEmpty(div))
                            {
                                listoneriscine.Add(nome + " (" + div + ") (" + link + ")");
                            }
                            else listoneriscine.Add(nome + " (" + link + ")");
                        }
                    }
                }
                else
                {
                    // Without this marker IndexOf returns -1 and Substring throws, so such a page
                    // adds nothing. Each later cut trims the text already cut, so it ends at
                    // whichever of the three end markers comes first.
                    html = html.Substring(html.IndexOf("vedi film in streaming"));
                    if (html.IndexOf("<table width=\"400\" border=\"0\">") >= 0) html = html.Substring(0, html.IndexOf("<table width=\"400\" border=\"0\">"));
                    if (html.IndexOf("ADVERTISEMENT TAG") >= 0) html = html.Substring(0, html.IndexOf("ADVERTISEMENT TAG"));
                    if (html.IndexOf(" TAG ") >= 0) html = html.Substring(0, html.IndexOf(" TAG "));
                    
                    while (html.IndexOf("href=") >= 0)
                    {
                        // Unlike the table layout, every href is taken here, relative or not. Its
                        // label is just the text between the link's '>' and the next '<', which
                        // may be empty.
                        html = html.Substring(html.IndexOf("href=") + 6);
                        string link = html.Substring(0, html.IndexOf("\""));
                        html = html.Substring(html.IndexOf(">") + 1);
                        string div = html.Substring(0, html.IndexOf("<"));
                        div = div.Replace("&gt;", "");
                        div = div.Replace("&lt;", "");
                        div = trasf(div);
                        if (!string.IsNullOrEmpty(div))
                        {
                            listoneriscine.Add(nome + " (" + div + ") (" + link + ")");
                        }
                        else listoneriscine.Add(nome + " (" + link + ")");
                    }
                   
                }
                listoneriscine.Add("******************");

            }
            catch
            {  }

        }

        /// <summary>
        /// Collects links from every paragraph that starts with "&lt;p&gt;Link". Each link gets the
        /// first text fragment after it that is not empty or one blank.
        /// </summary>
        public void aggiungilinkstremissimo(string urlx, string nome)
        {
            try
            {
                Stream stream = null;

                WebRequest req = WebRequest.Create(urlx);
                WebResponse response = req.GetResponse();
                stream = response.GetResponseStream();
                StreamReader sr = new StreamReader(stream, System.Text.Encoding.UTF8);

                String html = sr.ReadToEnd();
                sr.Close();
                stream.Close();
                nome = trasf(nome);
                string str = "";
                // Each pass moves one character past the current "<p>Link", so the next search
                // finds the following marked paragraph. Links outside such paragraphs are not
                // read.
                while (html.IndexOf("<p>Link") >= 0)
                {
                    html = html.Substring(html.IndexOf("<p>Link") + 1);
                    // A marked paragraph with no closing "</p>" throws and ends the page without a
                    // separator; lines already added stay.
                    str = html.Substring(0, html.IndexOf("</p>"));
                    while (str.IndexOf("href=") >= 0)
                    {
                        str = str.Substring(str.IndexOf("href=") + 6);
                        string link = str.Substring(0, str.IndexOf("\""));
                        string div = "";
                        // Each step replaces the label rather than adding to it, so the label is
                        // the first fragment that is two or more characters long or has one
                        // visible character.
                        while (div.Length < 2 && div.Trim() == "")
                        {
                            str = str.Substring(str.IndexOf(">") + 1);
                            div = str.Substring(0, str.IndexOf("<"));
                        }
                        div = div.Replace("&gt;", "");
                        div = div.Replace("&lt;", "");
                        div = div.Replace("&lt;", "");
                        div = div.Replace("&#8220;", "");
                        div = div.Replace("&#8211;", "");
                        div = div.Replace("&#8221;", "");
                        div = div.Replace("&#8217;", "'");
                        div = trasf(div);
                        if (!string.IsNullOrEmpty(div))
                        {
                            listoneriscine.Add(nome + " (" + div + ") (" + link + ")");
                        }
                        else listoneriscine.Add(nome + " (" + link + ")");
                    }
                }
                
                listoneriscine.Add("******************");

            }
            catch
            {  }

        }


        /// <summary>
        /// Waits, polling every 100 ms, until mio.connessione is false, then aborts mio.TTXV2 if it
        /// is still alive and resets mio.pictureBox1 to mio.coloreattuale with no image. It then
        /// calls mio.partiforse2 when mio.riparti is set. The wait has no timeout, so it blocks for
        /// as long as mio.connessione stays true.
        /// </summary>
        public void uccidialtrith()
        {
            

            try
            {

                while (mio.connessione)
                {
                    Thread.Sleep(100);
                }
                if (mio.TTXV2.IsAlive) mio.TTXV2.Abort();
                mio.pictureBox1.BackColor = mio.coloreattuale;
                mio.pictureBox1.Image = null;
                if (mio.riparti)
                {
                    mio.partiforse2();
                }




            }
            catch
            {
                // When any step above throws, the restart is still tried, so a failed abort or
                // reset does not keep mio.partiforse2 from running.
                try
                {
                    if (mio.riparti)
                    {
                        mio.partiforse2();
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Reads a result page from "&gt;Streaming Film" on. Each centered paragraph is scanned for
        /// hrefs, and every link is appended as "nome (label) (link)" or "nome (link)", followed by
        /// one separator. A page without the marker throws at once and adds nothing.
        /// </summary>
        public void aggiungilinkstream_ita(string urlx, string nome)
        {
            try
            {
                Stream stream = null;

                WebRequest req = WebRequest.Create(urlx);
                WebResponse response = req.GetResponse();
                stream = response.GetResponseStream();
                StreamReader sr = new StreamReader(stream, System.Text.Encoding.UTF8);

                String html = sr.ReadToEnd();
                sr.Close();
                stream.Close();
                nome = trasf(nome);
                string str = "";
                html = html.Substring(html.IndexOf(">Streaming Film"));
                while (html.IndexOf("<p style=\"text-align: center;\">") >= 0)
                {
                    // Stepping one character past the marker lets the next pass find the following
                    // centered paragraph.
                    html = html.Substring(html.IndexOf("<p style=\"text-align: center;\">") + 1);
                    str = html.Substring(0, html.IndexOf("</p>"));
                    while (str.IndexOf("href=") >= 0)
                    {
                        str = str.Substring(str.IndexOf("href=") + 6);
                        string link = str.Substring(0, str.IndexOf("\""));
                        string div = "";
                        // Unlike aggiungilinkstremissimo, fragments are joined until the label has
                        // at least two characters. Example: with u"><b>P</b>art 1</a> after the
                        // link, the label grows from "" to "P" and then to "Part 1".
                        while (div.Length < 2)
                        {
                            // Stops collecting a label when the next href comes before the next
                            // '>', which keeps the following link's text from being merged into
                            // this one, or when no text follows.
                            if ((str.IndexOf("href=") >= 0 && str.IndexOf("href=") < str.IndexOf(">"))
                                || str.IndexOf("<", str.IndexOf(">") + 1) < 0) break;
                            str = str.Substring(str.IndexOf(">") + 1);
                            div += str.Substring(0, str.IndexOf("<"));
                        }
                        div = div.Replace("&gt;", "");
                        div = div.Replace("&lt;", "");
                        div = div.Replace("&lt;", "");
                        div = div.Replace("&#8220;", "");
                        div = div.Replace("&#8211;", "");
                        div = div.Replace("&#8221;", "");
                        div = div.Replace("&#8217;", "'");
                        div = trasf(div);
                        if (!string.IsNullOrEmpty(div))
                        {
                            listoneriscine.Add(nome + " (" + div + ") (" + link + ")");
                        }
                        else listoneriscine.Add(nome + " (" + link + ")");
                    }
                }
                listoneriscine.Add("******************");

            }
            catch
            {  }

        }


        /// <summary>
        /// Reads the part of a series page between the article div and the comment block and takes
        /// every "a href" link in it. Each link is labelled as in aggiungilinkstream_ita and
        /// appended unless it contains the fixed host substring; one separator follows. If either
        /// div is missing, Substring throws and the page adds nothing.
        /// </summary>
        public void aggiungilinkstream_itatelef(string urlx, string nome)
        {
            try
            {
                Stream stream = null;

                WebRequest req = WebRequest.Create(urlx);
                WebResponse response = req.GetResponse();
                stream = response.GetResponseStream();
                StreamReader sr = new StreamReader(stream, System.Text.Encoding.UTF8);

                String html = sr.ReadToEnd();
                sr.Close();
                stream.Close();
                nome = trasf(nome);
                html = html.Substring(html.IndexOf("<div id=\"article\">"));
                html = html.Substring(0,html.IndexOf("<div id=\"commentblock\">"));
                while (html.IndexOf("a href") >= 0)
                {
                    // The label loop below advances html itself, so text consumed as a label is
                    // not searched again for links.
                    html = html.Substring(html.IndexOf("a href") + 1);
                    string link = "";
                    html = html.Substring(html.IndexOf("href=") + 6);
                    link = html.Substring(0, html.IndexOf("\""));
                    string div = "";
                    while (div.Length < 2)
                    {
                        if ((html.IndexOf("href=") >= 0 && html.IndexOf("href=") < html.IndexOf(">"))
                            || html.IndexOf("<", html.IndexOf(">") + 1) < 0) break;
                        html = html.Substring(html.IndexOf(">") + 1);
                        div += html.Substring(0, html.IndexOf("<"));
                    }
                    div = div.Replace("&gt;", "");
                    div = div.Replace("&lt;", "");
                    div = div.Replace("&lt;", "");
                    div = div.Replace("&#8220;", "");
                    div = div.Replace("&#8211;", "");
                    div = div.Replace("&#8221;", "");
                    div = div.Replace("&#8217;", "'");
                    div = trasf(div);
                    if (link.IndexOf("streaming-ital.com") < 0)
                    {
                        if (!string.IsNullOrEmpty(div))
                        {
                            listoneriscine.Add(nome + " (" + div + ") (" + link + ")");
                        }
                        else listoneriscine.Add(nome + " (" + link + ")");
                    }
                }
                listoneriscine.Add("******************");

            }
            catch
            {  }

        }


        /// <summary>
        /// Copies the lines gathered in li into mio.listBox1. A line containing "****" adds
        /// separators, one for each flag left set by the line before it. Any other line is read as
        /// "name (link)", where link is the text after its last '(' including the closing ')'. It
        /// is added only if no listBox1 item already contains that link, compared
        /// case-insensitively. li must start with a line containing '(', or the first statement
        /// throws and nothing is added.
        /// </summary>
        private void inserisciinlistarisultati(List<string> li)
        {
            try
            {
                string nomec = li[0].Substring(0, li[0].IndexOf("("));
                bool primavolta = true;

                bool visione = true;
                bool scaricamento = true;
                foreach (string ss in li)
                {

                    // Both flags start true, so a separator seen before any link line adds two
                    // separator lines.
                    if (ss.IndexOf("****") >= 0)
                    {
                        if (visione) mio.listBox1.Items.Add("******************************");
                        if (scaricamento) mio.listBox1.Items.Add("******************************");
                    }
                    else
                    {
                        try
                        {
                            // The flags are cleared first, so a duplicate, or a throw while this
                            // line is read, leaves no separator pending for the next "****" line.
                            scaricamento = false;
                            visione = false;
                            string link = ss.Substring(ss.LastIndexOf("(") + 1);
                            primavolta = true;
                            // The scan covers every item, including those added earlier in this
                            // call, so links repeated within li are dropped as well.
                            foreach (Object daticerc in mio.listBox1.Items)
                            {
                                if (daticerc.ToString().ToLowerInvariant().IndexOf(link.ToLowerInvariant()) >= 0)
                                    primavolta = false;
                            }


                            // visione marks a streaming link and scaricamento a download link. When both
                            // are set, the same line is added twice.
                            if (primavolta)
                            {
                                // The default is a streaming link. The first three substrings make
                                // it download only, and the last two make it both; later tests
                                // override earlier ones.
                                visione = true;
                                if (link.ToLowerInvariant().IndexOf("megaupload") >= 0)
                                {
                                    scaricamento = true;
                                    visione = false;
                                }
                                if (link.ToLowerInvariant().IndexOf(".avi") >= 0)
                                {
                                    scaricamento = true;
                                    visione = false;
                                }
                                if (link.ToLowerInvariant().IndexOf("depositfiles") >= 0)
                                {
                                    scaricamento = true;
                                    visione = false;
                                }
                                if (link.ToLowerInvariant().IndexOf("metadivx.") >= 0)
                                {
                                    scaricamento = true;
                                    visione = true;
                                } 
                                if (link.ToLowerInvariant().IndexOf("movshare..") >= 0)
                                {
                                    scaricamento = true;
                                    visione = true;
                                }

                                // The whole line, link included, is cleaned of the quote and dash
                                // references and passed through trasf before it is shown.
                                string nomef = ss;
                                nomef = nomef.Replace("&#8220;", "");
                                nomef = nomef.Replace("&#8211;", "");
                                nomef = nomef.Replace("&#8221;", "");
                                nomef = nomef.Replace("&#8217;", "'");
                                nomef = trasf(nomef);
                                if (visione)
                                {
                                    mio.listBox1.Items.Add(nomef);
                                }
                                if (scaricamento)
                                {
                                    mio.listBox1.Items.Add(nomef);
                                }
                            }

                        }
                        catch { }
                    }
                }
            }
            catch { }

        }





        /// <summary>
        /// Searches the first remote site by putting the query into a fixed search URL, with blanks
        /// turned into '+'. A first pass over a copy counts the "covershot" blocks to size
        /// mio.progressBar1. The second pass reads the image href, the post href after "post-title"
        /// and the h3 title from each block, appends "title(image)" and lets
        /// aggiungilinkalternativicineblog append that post's links and separator.
        /// </summary>
        public void cercastreamingcineblog()
        {

            try
            {
            Stream stream = null;
            string urlx = "http://cineblog01.com/film/?s=" + mio.textBox1.Text.Replace(" ", "+");
            

            WebRequest req = WebRequest.Create(urlx);
            WebResponse response = req.GetResponse();
            stream = response.GetResponseStream();
            StreamReader sr = new StreamReader(stream, System.Text.Encoding.UTF8);

            String html = sr.ReadToEnd();
            sr.Close();
            stream.Close();
            // listoneriscine is cleared only after the fetch succeeds. When the request fails, the
            // catch also skips inserisciinlistarisultati, so old lines are not listed again.
            listoneriscine.Clear();

            string html2 = html;
            int nrisultati = 0;
            while (html2.IndexOf("<div id=\"covershot\">") >= 0)
            {
                // The +2 steps inside the marker, so the next IndexOf finds the following block.
                html2 = html2.Substring(html2.IndexOf("<div id=\"covershot\">") + 2);
                nrisultati++;
            }
            mio.progressBar1.Maximum = nrisultati;
            mio.progressBar1.Value = 0;
            while (html.IndexOf("<div id=\"covershot\">") >= 0)
            {
                mio.progressBar1.PerformStep();
                // html is moved to the block's start, not past it. The later cuts past href,
                // "post-title" and "<h3>" are what move the next search beyond this block.
                html = html.Substring(html.IndexOf("<div id=\"covershot\">"));
                html = html.Substring(html.IndexOf("href=") + 6);
                string immagi = html.Substring(0, html.IndexOf("\""));
                html = html.Substring(html.IndexOf("<div id=\"post-title\">"));
                html = html.Substring(html.IndexOf("href=") + 6);
                string liink = html.Substring(0, html.IndexOf("\""));
                html = html.Substring(html.IndexOf("<h3>") + 4);
                string tito = html.Substring(0, html.IndexOf("<"));
                tito = tito.Replace("&#8220;", "");
                tito = tito.Replace("&#8211;", "");
                tito = tito.Replace("&#8221;", "");
                tito = tito.Replace("&#8217;", "'");         
                // This "title(image)" line becomes the first line of li for
                // inserisciinlistarisultati, which lists it like a link, with the image address as
                // its link.
                listoneriscine.Add(tito + "(" + immagi + ")");
                aggiungilinkalternativicineblog(liink);
            }

            inserisciinlistarisultati(listoneriscine);
            }
            catch { }
        }



        /// <summary>
        /// Searches the second remote site, using its series path when mio.textBox4 contains
        /// "telefilm" and its film path otherwise, then scrapes each result found.
        /// </summary>
        public void cercastreamingstream_ita()
        {
            

            try
            {
                bool ottelef = false;
            int numericoso = 2;
            String ss = "";
            string urlx = "";

            if (mio.textBox4.Text.ToLowerInvariant().IndexOf("telefilm")>=0)
            {
                ottelef = true;
                urlx = "http://www.generation76.net/telefilm/?s=" + mio.textBox1.Text.Replace(" ", "+");
            }
            else
            urlx = "http://www.generation76.net/film/?s=" + mio.textBox1.Text.Replace(" ", "+");

            if (numericoso == 2)
            {
                Stream stream = null;



                WebRequest req = WebRequest.Create(urlx);
                WebResponse response = req.GetResponse();
                stream = response.GetResponseStream();
                StreamReader sr = new StreamReader(stream, System.Text.Encoding.UTF8);

                ss = sr.ReadToEnd();
                sr.Close();
                stream.Close();
            }
            else
            {
                mio.webBrowser1.Navigate(urlx);
                Thread.Sleep(4000);
                StreamReader sr = new StreamReader(mio.streamingweb, System.Text.Encoding.UTF8);
                ss = sr.ReadToEnd();
                sr.Close();
            }

            listoneriscine.Clear();
            // Only the text between "Search results" and the sidebar div is parsed. A page lacking
            // either marker throws, and the search ends with nothing listed.
            ss = ss.Substring(ss.IndexOf("Search results"));
            ss = ss.Substring(0, ss.IndexOf("<div id=\"sidebar"));
            string ss2 = ss;
            int nrisultati = 0;
            while (ss2.IndexOf("<div class=\"entry\">") >= 0)
            {
                ss2 = ss2.Substring(ss2.IndexOf("<div class=\"entry\">") + 2);
                nrisultati++;
            }
            mio.progressBar1.Value = 0;
            mio.progressBar1.Maximum = nrisultati;
            while (ss.IndexOf("<div class=\"entry\">") >= 0)
            {
                ss = ss.Substring(ss.IndexOf("<div class=\"entry\">") + 1);

                // The first href in each entry is the result page address, passed on as the URL to
                // scrape. The title attribute, read 7 characters past "title=" so as to skip the
                // opening quote, is its name.
                ss = ss.Substring(ss.IndexOf("href=") + 6);
                string imm = ss.Substring(0, ss.IndexOf("\""));
                ss = ss.Substring(ss.IndexOf("title=") + 7);
                string tit = ss.Substring(0, ss.IndexOf("\""));
                // For series, a result is followed only when its title contains the whole query,
                // compared case-insensitively; all film results are followed.
                if (ottelef)
                {
                    if (tit.ToLowerInvariant().IndexOf(mio.textBox1.Text.ToLowerInvariant()) >= 0)
                    {
                        aggiungilinkstream_itatelef(imm, tit);
                    }
                }
                else
                {
                    aggiungilinkstream_ita(imm, tit);
                }
            }

            inserisciinlistarisultati(listoneriscine);
            }
            catch { }
        }


        /// <summary>
        /// Searches the third remote site and scrapes only the gallery items whose first paragraph
        /// after the item marker holds fewer than three characters; other items are skipped.
        /// </summary>
        public void cercastreamingstreambiz()
        {

            try
            {
            int numericoso = 2;
            String ss = "";

            string urlx = "http://www.film-stream.biz/?s=" + mio.textBox1.Text.Replace(" ", "+") + "&x=0&y=0";

            if (numericoso == 2)
            {
                Stream stream = null;



                WebRequest req = WebRequest.Create(urlx);
                WebResponse response = req.GetResponse();
                stream = response.GetResponseStream();
                StreamReader sr = new StreamReader(stream, System.Text.Encoding.UTF8);

                ss = sr.ReadToEnd();
                sr.Close();
                stream.Close();
                
            }
            else
            {
                mio.webBrowser1.Navigate(urlx);
                Thread.Sleep(4000);
                StreamReader sr = new StreamReader(mio.streamingweb, System.Text.Encoding.UTF8);
                ss = sr.ReadToEnd();
                sr.Close();
            }

            listoneriscine.Clear();
            
            string ss2 = ss;
            int nrisultati = 0;
            // The counting pass applies the same fewer-than-three test as the main loop, so
            // Maximum equals the number of PerformStep calls when both passes read the same
            // paragraphs.
            while (ss2.IndexOf("<div class=\"galleryitem\"") >= 0)
            {
                ss2 = ss2.Substring(ss2.IndexOf("<div class=\"galleryitem\"") + 2);
                ss2 = ss2.Substring(ss2.IndexOf("<p>") + 3);               
                string visu = ss2.Substring(0, ss2.IndexOf("<"));              
                if (visu.Length<3)
                nrisultati++;
            }
            mio.progressBar1.Value = 0;
            mio.progressBar1.Maximum = nrisultati;
            while (ss.IndexOf("<div class=\"galleryitem\"") >= 0)
            {
                ss = ss.Substring(ss.IndexOf("<div class=\"galleryitem\"") + 1);

                ss = ss.Substring(ss.IndexOf("href=") + 6);
                string imm = ss.Substring(0, ss.IndexOf("\""));
                ss = ss.Substring(ss.IndexOf("title=") + 7);
                string tit = ss.Substring(0, ss.IndexOf("\""));
                ss = ss.Substring(ss.IndexOf("<p>") + 3);
                string visu = ss.Substring(0, ss.IndexOf("<"));
                if (visu.Length < 3)
                {
                    tit = tit.Replace("&#8220;", "");
                    tit = tit.Replace("&#8211;", "");
                    tit = tit.Replace("&#8221;", "");
                    tit = tit.Replace("&#8217;", "'");
                    // The fixed "Permanent Link to " prefix of the title attribute is removed,
                    // along with the quote and dash references, before the name is passed on.
                    tit = tit.Replace("Permanent Link to ", "");
                    tit = trasf(tit);
                    aggiungilinkstreambiz(imm, tit);
                    mio.progressBar1.PerformStep();
                }
            }
                               

            inserisciinlistarisultati(listoneriscine);
            }
            catch { }
        }


        /// <summary>
        /// Searches the fourth remote site. Each result starts at a "dateleft" div, from which the
        /// post link and its first text fragment of at least two characters are read as address and
        /// title.
        /// </summary>
        public void cercastreamingstreamissimo()
        {
            try
            {
            string urlx = "http://streamissimo.altervista.org/blog/index.php?s=" + mio.textBox1.Text.Replace(" ","+") + "&x=0&y=0";




            Stream stream = null;
            string html = "";



            WebRequest req = WebRequest.Create(urlx);
            WebResponse response = req.GetResponse();
            stream = response.GetResponseStream();
            StreamReader sr = new StreamReader(stream, System.Text.Encoding.UTF8);

            html = sr.ReadToEnd();
            sr.Close();
            stream.Close();


            listoneriscine.Clear();


            string html2 = html;
            int nframmenti = 0;
            // This pass counts fragments shorter than three characters met while looking for
            // titles, not results, and that count becomes Maximum; the main loop steps once per
            // result.
            while (html2.IndexOf("<div class=\"dateleft\">") >= 0)
            {
                html2 = html2.Substring(html2.IndexOf("<div class=\"dateleft\">") + 2);
                html2 = html2.Substring(html2.IndexOf("alt=\"") + 3);
                html2 = html2.Substring(html2.IndexOf("href=") + 6);
                string imm = html2.Substring(0, html2.IndexOf("\""));
                html2 = html2.Substring(html2.IndexOf(">") + 1);
                string tit = "";
                while (tit.Length < 2)
                {
                    tit = html2.Substring(0, html2.IndexOf("<"));
                    if (tit.Length < 3)
                    nframmenti++;
                    if (tit.Length < 2)
                    {
                        if (html2.IndexOf(">") < 0) break;
                        html2 = html2.Substring(html2.IndexOf(">") + 1);
                    }
                }
            }
            mio.progressBar1.Value = 0;
            mio.progressBar1.Maximum = nframmenti;
            while (html.IndexOf("<div class=\"dateleft\">") >= 0)
            {
                html = html.Substring(html.IndexOf("<div class=\"dateleft\">") + 2);
                // Cuts three characters into the first alt=" after the marker, so the link read is
                // the first href that follows that alt attribute.
                html = html.Substring(html.IndexOf("alt=\"") + 3);
                html = html.Substring(html.IndexOf("href=") + 6);
                string imm = html.Substring(0, html.IndexOf("\""));
                html = html.Substring(html.IndexOf(">") + 1);
                string tit = "";
                // Fragments are replaced, not joined. If no '>' remains, the loop stops with the
                // short fragment as title; if no '<' remains, Substring throws and the whole
                // search ends before inserisciinlistarisultati.
                while (tit.Length < 2)
                {
                    tit = html.Substring(0, html.IndexOf("<"));
                    if (tit.Length < 3)
                    nframmenti++;
                    if (tit.Length < 2)
                    {
                        if (html.IndexOf(">") < 0) break;
                        html = html.Substring(html.IndexOf(">") + 1);
                    }
                } 
                tit = tit.Replace("&#8220;", "");
                tit = tit.Replace("&#8211;", "");
                tit = tit.Replace("&#8221;", "");
                tit = tit.Replace("&#8217;", "'");
                // Fixed words are removed from the title, the last one together with its trailing
                // blank, and the remainder is used as nome.
                tit = tit.Replace("Film","");
                tit = tit.Replace("Megavideo",""); 
                tit = tit.Replace("Streaming ","");
                aggiungilinkstremissimo(imm, tit);
                mio.progressBar1.PerformStep();
               
            }
            inserisciinlistarisultati(listoneriscine);
            }
            catch { }
        }
    }
}
