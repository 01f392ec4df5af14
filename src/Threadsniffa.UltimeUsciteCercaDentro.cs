/*
 * Gathers film titles from five fixed listing pages into mio.listBox4, then separately extracts
 * links from one page at a time into a results list. compilaultimeuscitestreaming visits the sites
 * in a fixed order, each in its own try block so that one failing site does not stop the others,
 * and compares each title with what is already in the list box. cercadentro picks between two
 * extractors on mio.ricercaspeciale, and the normal extractor calls cercadentro again for each
 * link it accepts until the depth runs out. Both extractors pass their finished lists to
 * inserisciinlistarisultati. The normal extractor shares a day-stamped file of unreachable URLs,
 * listaecl under Program.pr, between calls.
 */
using System.Collections.Generic;

namespace GuardaQuelCAZZOkeVUOI
{
    partial class Threadsniffa
    {
        /// <summary>
        /// Fills mio.listBox4 one site at a time, sorting each site's new titles before appending
        /// them. At the end it strips a few words from every entry and sorts the whole list again.
        /// Any exception outside the per-site blocks ends the method silently and leaves the list
        /// as it is.
        /// </summary>
        public void compilaultimeuscitestreaming()
        {
            try
            {
                // The list starts empty, so the first site's titles are compared only with each
                // other's absence and are all kept.
                mio.listBox4.Items.Clear();
                string urlw;
                System.IO.Stream Stream1 = null;
                System.Net.WebRequest Request1;
                System.Net.WebResponse Response1;
                System.IO.StreamReader loReader1;
                string temporaneo1= "";
                // Each site's titles read before an entry that fails are still listed.
                List<string> ll = new List<string>();
                try
                {
                      urlw="http://cineblog01.com/film/";
                    Request1 = System.Net.WebRequest.Create(urlw);
                    Response1 = Request1.GetResponse();
                    Stream1 = Response1.GetResponseStream();
                    loReader1 = new System.IO.StreamReader(Stream1, System.Text.Encoding.UTF8);
                    temporaneo1 = loReader1.ReadToEnd();
                    loReader1.Close();
                    Stream1.Close();
                    string rp = temporaneo1;
                    int n = 0;

                    // First pass over a copy, only to count the cover markers so the progress bar
                    // gets a matching maximum. Skipping two characters past each match is enough
                    // to stop the same marker from matching again.
                    while (rp.IndexOf("<div id=\"covershot\">") >= 0)
                    {
                        rp = rp.Substring(rp.IndexOf("<div id=\"covershot\">") + 2);
                        n++;
                    }

                    // Value is reset before Maximum so the bar starts empty for this site. The bar
                    // then advances once per cover marker in the loop below.
                    mio.progressBar2.Value = 0;
                    mio.progressBar2.Maximum = n;
                    while (temporaneo1.IndexOf("<div id=\"covershot\">") >= 0)
                    {
                        mio.progressBar2.PerformStep();
                        // Cutting at the marker, not past it, keeps the marker at the start, and
                        // the next cut past "href=" consumes it. Each pass moves forward, so the
                        // loop ends when no cover marker is left.
                        temporaneo1 = temporaneo1.Substring(temporaneo1.IndexOf("<div id=\"covershot\">"));
                        temporaneo1 = temporaneo1.Substring(temporaneo1.IndexOf("href=") + 6);
                        string link1 = temporaneo1.Substring(0, temporaneo1.IndexOf("\""));
                        // The title link follows the cover link inside the same entry. The +6
                        // skips "href=" and its opening quote, and the value runs to the closing
                        // quote.
                        temporaneo1 = temporaneo1.Substring(temporaneo1.IndexOf("<div id=\"post-title\">"));
                        temporaneo1 = temporaneo1.Substring(temporaneo1.IndexOf("href=") + 6);
                        string url1 = temporaneo1.Substring(0, temporaneo1.IndexOf("\""));
                        temporaneo1 = temporaneo1.Substring(temporaneo1.IndexOf("<h3>") + 4);
                        string ni = temporaneo1.Substring(0, temporaneo1.IndexOf("<"));
                        // Removes three numeric character references and turns a fourth into an
                        // apostrophe, so titles from different sites compare as plain text.
                        ni = ni.Replace("&#8220;", "");
                        ni = ni.Replace("&#8211;", "");
                        ni = ni.Replace("&#8221;", "");
                        ni = ni.Replace("&#8217;", "'");
                        
                        // A title is dropped when it appears as a substring of any entry already
                        // in the list box. Titles gathered into ll for the current site are not in
                        // the list box yet, so they are not part of this check.
                        bool press = true;
                        foreach (var da in mio.listBox4.Items)
                        {
                            if (da.ToString().IndexOf(ni) >= 0)
                                press = false;
                        }

                        
                        if (press) ll.Add(ni);
                    }
                }
                catch { }
                // Sorting happens per site, so before the final re-sort the list box holds one
                // sorted group per site in visiting order.
                ll.Sort();
                foreach (string voce in ll)
                    mio.listBox4.Items.Add(voce);
                mio.numeraris();



                try
                {
                    // The page number is appended to this base address, giving ".../page/1",
                    // ".../page/2" and so on.
                    string url2 = "http://www.linkstreaming.com/category/films/page/";
                    bool altrepagine = true;
                    int pagina = 0;
                    string indirizzobase = url2;
                    while (altrepagine)
                    {
                        pagina++;
                        url2 = indirizzobase + pagina.ToString();
                        Request1 = System.Net.WebRequest.Create(url2);
                        Response1 = Request1.GetResponse();
                        Stream1 = Response1.GetResponseStream();
                        loReader1 = new System.IO.StreamReader(Stream1, System.Text.Encoding.UTF8);
                        temporaneo1 = loReader1.ReadToEnd();
                        loReader1.Close();
                        Stream1.Close();
                        string rp = temporaneo1;

                        // ll is rebuilt for each page, so each page's titles are sorted and
                        // appended on their own.
                        ll = new List<string>();
                        // Paging continues only when the page shows the next-page text and it is
                        // page 1. Page 1 with that text leads to page 2, and page 2 always sets
                        // the flag to false after it has been read. At most two pages are fetched.
                        if (!(temporaneo1.IndexOf(">Pagina successiva") >= 0 && pagina <= 1))
                            altrepagine = false;
                        while (temporaneo1.IndexOf("<img style=\"float:left;margin:0px 5px 0px 0px;border:0;") >= 0)
                        {
                            // Advancing by one character moves past the image marker's start, so
                            // the next search finds the following entry.
                            temporaneo1 = temporaneo1.Substring(temporaneo1.IndexOf("<img style=\"float:left;margin:0px 5px 0px 0px;border:0;")+1);

                            temporaneo1 = temporaneo1.Substring(temporaneo1.IndexOf("href=") + 6);
                            string link1 = temporaneo1.Substring(0, temporaneo1.IndexOf("\""));
                            // The title is the text between the end of the link tag and the next
                            // tag.
                            temporaneo1 = temporaneo1.Substring(temporaneo1.IndexOf(">") + 1);
                            string url1 = temporaneo1.Substring(0, temporaneo1.IndexOf("<"));
                            
                            url1 = url1.Replace("&#8220;", "");
                            url1 = url1.Replace("&#8211;", "");
                            url1 = url1.Replace("&#8221;", "");
                            url1 = url1.Replace("&#8217;", "'");

                            bool press = true;
                            foreach (var da in mio.listBox4.Items)
                            {
                                if (da.ToString().IndexOf(url1) >= 0)
                                    press = false;
                            }


                            if (press) ll.Add(url1);
                        }
                        // Each page's titles are added right after that page is read. If page 2
                        // fails, page 1's titles are already in the list box.
                        ll.Sort();
                        foreach (string voce in ll)
                            mio.listBox4.Items.Add(voce);
                    }

                }
                catch { }
                mio.numeraris();





                // Reset here because the previous block may have left ll holding the last page's
                // titles, which are already listed.
                ll = new List<string>();
                try
                {
                    urlw = "http://www.film-stream.biz/";
                    Request1 = System.Net.WebRequest.Create(urlw);
                    Response1 = Request1.GetResponse();
                    Stream1 = Response1.GetResponseStream();
                    loReader1 = new System.IO.StreamReader(Stream1, System.Text.Encoding.UTF8);
                    temporaneo1 = loReader1.ReadToEnd();
                    loReader1.Close();
                    Stream1.Close();
                    string rp = temporaneo1;
                    int n = 0;
                    // The count uses the same filter as the loop below: only gallery items whose
                    // first paragraph text is shorter than 3 characters. The progress bar
                    // therefore steps exactly once per accepted item.
                    while (rp.IndexOf("<div class=\"galleryitem\"") >= 0)
                    {
                        rp = rp.Substring(rp.IndexOf("<div class=\"galleryitem\"") + 2);
                        rp = rp.Substring(rp.IndexOf("<p>") + 3);
                        string uu = rp.Substring(0, rp.IndexOf("<"));
                        if (uu.Length < 3)
                            n += 1;
                    }

                    mio.progressBar2.Value = 0;
                    mio.progressBar2.Maximum = n;
                    while (temporaneo1.IndexOf("<div class=\"galleryitem\"") >= 0)
                    {
                        // The title comes from the link's title attribute. The +7 skips "title="
                        // and its opening quote.
                        temporaneo1 = temporaneo1.Substring(temporaneo1.IndexOf("<div class=\"galleryitem\"") + 1);
                        temporaneo1 = temporaneo1.Substring(temporaneo1.IndexOf("href=") + 6);
                        string link1 = temporaneo1.Substring(0, temporaneo1.IndexOf("\""));
                        temporaneo1 = temporaneo1.Substring(temporaneo1.IndexOf("title=") + 7);
                        string ni = temporaneo1.Substring(0, temporaneo1.IndexOf("\""));
                        temporaneo1 = temporaneo1.Substring(temporaneo1.IndexOf("<p>") + 3);
                        string uu = temporaneo1.Substring(0, temporaneo1.IndexOf("<"));
                        // Items whose paragraph text has 3 or more characters are skipped
                        // entirely, including the progress step.
                        if (uu.Length < 3)
                        {
                            ni = ni.Replace("&#8220;", "");
                            ni = ni.Replace("&#8211;", "");
                            ni = ni.Replace("&#8221;", "");
                            ni = ni.Replace("&#8217;", "'");
                            // The title attribute carries a fixed prefix before the film name, and
                            // it is removed here.
                            ni = ni.Replace("Permanent Link to ", "");
                            bool press = true;
                            foreach (var da in mio.listBox4.Items)
                            {
                                if (da.ToString().IndexOf(ni) >= 0)
                                    press = false;
                            }


                            if (press) ll.Add(ni);
                            mio.progressBar2.PerformStep();
                        }
                    }
                }
                catch { }
                ll.Sort();
                foreach (string voce in ll)
                    mio.listBox4.Items.Add(voce);
                mio.numeraris();




                ll = new List<string>();
                try
                {
                    urlw = "http://watch.altervista.org/blog/";
                    Request1 = System.Net.WebRequest.Create(urlw);
                    Response1 = Request1.GetResponse();
                    Stream1 = Response1.GetResponseStream();
                    loReader1 = new System.IO.StreamReader(Stream1, System.Text.Encoding.UTF8);
                    temporaneo1 = loReader1.ReadToEnd();
                    loReader1.Close();
                    Stream1.Close();
                    string rp = temporaneo1;
                    int n = 0;
                    // The count and the loop both step 3 characters past each post-meta marker, so
                    // the bar's maximum equals the number of loop passes.
                    while (rp.IndexOf("<div class=\"post-meta\"") >= 0)
                    {
                        rp = rp.Substring(rp.IndexOf("<div class=\"post-meta\"") + 3);
                        n++;
                    }

                    mio.progressBar2.Maximum = n;
                    mio.progressBar2.Value = 0;
                    // rp is rewound to the full page, because the counting pass consumed it.
                    rp = temporaneo1;
                    while (rp.IndexOf("<div class=\"post-meta\"") >= 0)
                    {
                        rp = rp.Substring(rp.IndexOf("<div class=\"post-meta\"") + 3);
                        rp = rp.Substring(rp.IndexOf("href=") + 6);
                        urlw = rp.Substring(0, rp.IndexOf("\""));
                        // The title attribute begins with a "Streaming" label. The longer form
                        // with a colon is removed first so the shorter replacement does not leave
                        // a stray " : ".
                        rp = rp.Substring(rp.IndexOf("title=") + 7);
                        string ni = rp.Substring(0, rp.IndexOf("\""));
                        ni = ni.Replace("Streaming : ", "");
                        ni = ni.Replace("Streaming ", "");

                        bool press = true;
                        foreach (var da in mio.listBox4.Items)
                        {
                            if (da.ToString().IndexOf(ni) >= 0)
                                press = false;
                        }


                        if (press) ll.Add(ni);

                        mio.progressBar2.PerformStep();
                    }
                }
                catch { }
                ll.Sort();
                foreach (string voce in ll)
                    mio.listBox4.Items.Add(voce);
                mio.numeraris();




                ll = new List<string>();
                try
                {
                    urlw = "http://www.guardafilm.net/ultimiinseriti.htm";
                    Request1 = System.Net.WebRequest.Create(urlw);
                    Response1 = Request1.GetResponse();
                    Stream1 = Response1.GetResponseStream();
                    loReader1 = new System.IO.StreamReader(Stream1, System.Text.Encoding.UTF8);
                    temporaneo1 = loReader1.ReadToEnd();
                    loReader1.Close();
                    Stream1.Close();
                    string rp = temporaneo1;
                    int n = 0;
                    // Counts every bold tag on the page. Each one gets a progress step, including
                    // those whose text is later rejected.
                    while (rp.IndexOf("<b>") >= 0)
                    {
                        rp = rp.Substring(rp.IndexOf("<b>") + 3);
                        n++;
                    }

                    mio.progressBar2.Maximum = n;
                    mio.progressBar2.Value = 0;
                    rp = temporaneo1;
                    while (rp.IndexOf("<b>") >= 0)
                    {
                        // Stepping 2 characters leaves the bold tag's ">" in place, and the next
                        // cut moves just past it to the bold text.
                        rp = rp.Substring(rp.IndexOf("<b>") + 2);
                        rp = rp.Substring(rp.IndexOf(">") + 1);
                        string ll1 = rp.Substring(0, rp.IndexOf("<"));
                        // Text shorter than 4 characters is taken to be the gap before a nested
                        // tag. The code moves past the next ">" and reads again. For example,
                        // "<b><a href=x>Title</a>" first yields "" and then "Title".
                        if (ll1.Length < 4)
                        {
                            rp = rp.Substring(rp.IndexOf(">") + 1);
                            ll1 = rp.Substring(0, rp.IndexOf("<"));
                        }
                        ll1 = trasf(ll1);
                        // Only texts longer than 3 characters after trasf are kept.
                        if (ll1.Length > 3)
                        {
                            bool press = true;
                            foreach (var da in mio.listBox4.Items)
                            {
                                if (da.ToString().IndexOf(ll1) >= 0)
                                    press = false;
                            }


                            if (press)
                            {
                                // Leading spaces are removed only after the duplicate check, so
                                // the check uses the untrimmed text.
                                while (ll1.IndexOf(" ") == 0)
                                    ll1 = ll1.Substring(1);
                                ll.Add(ll1);
                            }
                        }

                        mio.progressBar2.PerformStep();
                    }
                }
                catch { }
                ll.Sort();
                foreach (string voce in ll)
                    mio.listBox4.Items.Add(voce);






                // The final pass cleans every entry, from all five sites. For example, "Streaming
                // Film Title DVDRIP" becomes "  Title " with its spaces kept. The list box is then
                // rebuilt in fully sorted order.
                List<string> lll = new List<string>();
                foreach (var da in mio.listBox4.Items)
                {
                    string fat = da.ToString();
                    fat = fat.Replace("Streaming", "");
                    fat = fat.Replace("DVDRIP", "");
                    fat = fat.Replace("DVDRIp", "");
                    fat = fat.Replace("Film", "");
                    fat = fat.Replace("&#215;", "X");

                    lll.Add(fat);
                }
                mio.listBox4.Items.Clear();
                lll.Sort();
                foreach (var da in lll)
                {
                    mio.listBox4.Items.Add(da);
                }


                mio.numeraris();



            }
            catch { }
        }
        private void cercadentro(string urlw, int profondita)
        {
            // Both extractors take the same arguments. Only the normal extractor uses the depth to
            // recurse.
            if (mio.ricercaspeciale) cercadentrospecial(urlw, profondita);
            else cercadentronormale(urlw, profondita);
        }
        /// <summary>
        /// Skips URLs recorded as unreachable today, then downloads the page and collects linked
        /// text and URLs that pass several filters. It optionally recurses into each accepted link.
        /// Connection and timeout failures are added to the skip file.
        /// </summary>
        private void cercadentronormale(string urlw, int profondita)
        {
            try
            {
                bool apri = true;
                // The skip file's first line is a day of the month, and the remaining lines are
                // URLs that timed out or could not connect.
                if (System.IO.File.Exists(Program.pr + "\\listaecl"))
                {
                    System.IO.StreamReader sr7 = new System.IO.StreamReader(Program.pr + "\\listaecl");
                    List<string> ld = new List<string>();
                    string ileg = sr7.ReadLine();
                    // Only the day number is compared. A file written on day 14 is deleted when
                    // read on day 15, and the same day in a later month still counts as today.
                    if (System.DateTime.Now.Day.ToString() == ileg)
                    {
                        while ((ileg = sr7.ReadLine()) != null)
                        {
                            ld.Add(ileg);
                        }
                        sr7.Close();
                        string sss = "";
                        int tk = 0;
                        foreach (string hhh in ld)
                        {
                            sss = hhh;
                            sss = sss.Substring(sss.IndexOf("//") + 2);
                            if (sss.IndexOf("/") >= 0) sss = sss.Substring(0, sss.IndexOf("/"));
                            sss = "http://" + sss;
                            if (hhh == urlw) apri = false;
                            if (urlw.IndexOf(sss) >= 0)
                            {
                                tk++;
                            }
                        }
                        if (tk > 2) apri = false;
                    }
                    else
                    {
                        sr7.Close();
                        System.IO.File.Delete(Program.pr + "\\listaecl");
                    }
                }
                if (apri)
                {
                    System.IO.Stream Stream1 = null;
                    string temporaneo1;
                    mio.connessione = true;

                    System.Net.WebRequest Request1 = System.Net.WebRequest.Create(urlw);
                    // basew is the host of urlw and is later used to drop links back to the same
                    // site. For two specific hosts it is replaced by a fixed other host, so that
                    // host's links are dropped instead.
                    string basew = urlw.Substring(urlw.IndexOf("http://") + 7);
                    if (basew.IndexOf("/") >= 0) basew = basew.Substring(0, basew.IndexOf("/"));
                    if (urlw.IndexOf("mixsreaming.com") >= 0) basew = "google.it";
                    if (urlw.IndexOf("filmpertutti.com") >= 0) basew = "google.it";
                    System.Net.WebResponse Response1 = Request1.GetResponse();
                    Stream1 = Response1.GetResponseStream();
                    System.IO.StreamReader loReader1 = new System.IO.StreamReader(Stream1, System.Text.Encoding.UTF8);
                    //leggi
                    temporaneo1 = loReader1.ReadToEnd();
                    loReader1.Close();
                    Stream1.Close();
                    mio.connessione = false;
                    string rpu = temporaneo1;
                    int n = 0;

                    // Counting the anchors gives progressBar1 its maximum. The bar steps only at
                    // the last depth level.
                    while (rpu.IndexOf("a href=") >= 0)
                    {
                        rpu = rpu.Substring(rpu.IndexOf("a href=") + 2);
                        n++;
                    }
                    rpu = temporaneo1;
                    mio.progressBar1.Maximum = n;
                    mio.progressBar1.Value = 0;
                    List<string> linkng = new List<string>();
                    // Embedded sources are listed first, as "Integrato (src)". The 2-character
                    // skip followed by the next quote finds the attribute's opening quote.
                    while (rpu.IndexOf("embed src=") >= 0)
                    {
                        rpu = rpu.Substring(rpu.IndexOf("embed src=") + 2);
                        rpu = rpu.Substring(rpu.IndexOf("\"") + 1);
                        string asrc = rpu.Substring(0, rpu.IndexOf("\""));
                        n++;
                        linkng.Add("Integrato (" + asrc + ")");
                    }

                    // Because of this entry, every page that loads reaches the results block
                    // below, even when no anchor passes the filters.
                    linkng.Add("Pagina attuale  (" + urlw + ")");
                    while (temporaneo1.IndexOf("a href=") >= 0)
                    {
                        // The +8 skips "a href=" and one opening quote character, so qt starts at
                        // the URL.
                        temporaneo1 = temporaneo1.Substring(temporaneo1.IndexOf("a href=") + 8);
                        string qt = temporaneo1;
                        if (qt.IndexOf("</a") >= 0)
                        {
                            // Limits qt to one anchor. With the next "<a href" at 250 and the next
                            // "</a" at 200, ui becomes 50. That is under 100, so qt is cut just
                            // after the next anchor's "<a". When the next "<a href" is missing, or
                            // comes before the close, the cut is at the close instead.
                            int ui = qt.IndexOf("<a href");
                            int ui2 = qt.IndexOf("</a");
                            if (ui > 0) ui -= ui2;
                            if (ui > 0)
                            {
                                if (ui < 100) qt = qt.Substring(0, qt.IndexOf("<a href") + 2);
                                else
                                    qt = qt.Substring(0, qt.IndexOf("</a") + 1);
                            }
                            else
                                qt = qt.Substring(0, qt.IndexOf("</a") + 1);
                        }
                        else
                        {
                            // Without a closing tag, long text is limited to 90 characters.
                            if (qt.Length > 100) qt = qt.Substring(0, 90);
                        }
                        string ursl = "";
                        // The URL runs to the first double quote or, failing that, to the first
                        // single quote. If neither is present it stays empty and fails the "http:"
                        // test below.
                        if (qt.IndexOf("\"") >= 0)
                            ursl = qt.Substring(0, qt.IndexOf("\""));
                        else
                        {
                            if (qt.IndexOf("'") >= 0) ursl = qt.Substring(0, qt.IndexOf("'"));
                        }
                        string namew = "";
                        // An image alt text, if present, starts the name. Every text run between
                        // ">" and "<" in the anchor is then appended.
                        if (qt.IndexOf("alt=") >= 0)
                        {
                            string temu = qt.Substring(qt.IndexOf("alt=") + 5);
                            namew = temu.Substring(0, temu.IndexOf("\"")) + " ";
                        }
                        while (qt.IndexOf(">") >= 0)
                        {
                            qt = qt.Substring(qt.IndexOf(">") + 1);
                            if (qt.IndexOf("<") >= 0)
                                namew += qt.Substring(0, qt.IndexOf("<"));
                        }
                        namew = trasf(namew);
                        namew = namew.Replace(System.Environment.NewLine, "");
                        // A link goes forward if it has a name of at least 5 characters and an
                        // absolute http URL, or if its URL contains one of a fixed set of host or
                        // extension substrings. Those substrings pass regardless of the name.
                        if ((namew.Length >= 5 && ursl.IndexOf("http:") >= 0) ||
                             (ursl.IndexOf("megavideo.com") >= 0 || ursl.IndexOf("movshare.com") >= 0 ||
                             ursl.IndexOf("megavideo.com") >= 0 || ursl.IndexOf("depositfiles") >= 0 ||
                             ursl.IndexOf("metadivx.") >= 0 || ursl.IndexOf(".avi") >= 0))
                        {
                            // The second test requires a name that passes nomecorretto and does
                            // not contain "var s", or again one of the fixed substrings.
                            if ((nomecorretto(namew) && namew.IndexOf("var s") < 0) ||
                             (ursl.IndexOf("megavideo.com") >= 0 || ursl.IndexOf("movshare.com") >= 0 ||
                             ursl.IndexOf("megavideo.com") >= 0 || ursl.IndexOf("depositfiles") >= 0 ||
                             ursl.IndexOf("metadivx.") >= 0 || ursl.IndexOf(".avi") >= 0))
                            {
                                // Drops anything before the first "http", then removes a fixed
                                // redirect prefix so that only the target URL remains.
                                if (ursl.IndexOf("http") > 0) ursl = ursl.Substring(ursl.IndexOf("http"));
                                ursl = ursl.Replace("http://lik.cl/?", "");

                                namew = namew.Replace("http:/apidshare", "http://rapidshare");






                                bool aggiungi = true;

                                // A position above zero means the host appears after the scheme.
                                // With escludidom set, links back to the page's own host are not
                                // listed.
                                if (ursl.IndexOf(basew) > 0 && mio.escludidom)
                                {
                                    aggiungi = false;
                                }
                                if (aggiungi)
                                {

                                    // A fixed set of host substrings and a few name phrases keep a
                                    // link out of the results. Links excluded here or above are
                                    // still followed by the recursion below.
                                    if (!(ursl.IndexOf("google.") >= 0 || ursl.IndexOf("yahoo.") >= 0 ||
                                         ursl.IndexOf("wordpress.") >= 0 || ursl.IndexOf("feeds.") >= 0 ||
                                         ursl.IndexOf("payclick.it") >= 0 || ursl.IndexOf("tuttogratis.it") >= 0 ||
                                         ursl.IndexOf("myspace.") >= 0))
                                    {
                                        if (!(namew.IndexOf("Free CSS") >= 0 || namew.IndexOf("try ") >= 0 ||
                                         namew.IndexOf("Feed RSS") >= 0))
                                            linkng.Add(namew + "(" + ursl + ")");
                                    }
                                }
                                // Every accepted link is followed while depth is above 1.
                                // cercadentro is called again, so the special-mode flag is
                                // rechecked at each level. Depth 1 only steps the progress bar.
                                if (profondita > 1)
                                {
                                    cercadentro(ursl, profondita - 1);
                                }
                                else
                                {
                                    mio.progressBar1.PerformStep();
                                }
                            }
                        }
                    }
                    if (linkng.Count > 0)
                    {
                        if (mio.ordina)
                            linkng.Sort();
                        // The separator is added after the optional sort so that it stays last in
                        // this page's block.
                        linkng.Add("**********************");
                        inserisciinlistarisultati(linkng);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Only failures whose exception messages contain these two Italian texts are
                // recorded. Any other error is dropped without a record.
                if (ex.Message.IndexOf("Timeout dell'operazione.") >= 0 || ex.Message.IndexOf("Impossibile effettuare la connession") >= 0)
                {
                    if (System.IO.File.Exists(Program.pr + "\\listaecl"))
                    {
                        System.IO.StreamWriter flle = new System.IO.StreamWriter(Program.pr + "\\listaecl", true);
                        flle.WriteLine(urlw);
                        flle.Close();
                    }
                    else
                    {
                        // A new skip file starts with today's day number, so the check at the top
                        // accepts it until the day changes.
                        System.IO.StreamWriter flle = new System.IO.StreamWriter(Program.pr + "\\listaecl", true);
                        string ddx = System.DateTime.Now.Day.ToString();
                        flle.WriteLine(ddx);
                        flle.WriteLine(urlw);
                        flle.Close();
                    }
                }
            }

        }
        /// <summary>
        /// Searches the page for each marker string listed in the extraspecial file and lists the
        /// text at each match as a link. The page URL is listed even when nothing is found. Any
        /// exception drops the whole page without adding entries.
        /// </summary>
        private void cercadentrospecial(string urlw, int profondita)
        {
            try
            {
                System.IO.Stream Stream1 = null;

                System.Net.WebRequest Request1 = System.Net.WebRequest.Create(urlw);
                string basew = urlw.Substring(urlw.IndexOf("http://") + 7);
                if (basew.IndexOf("/") >= 0) basew = basew.Substring(0, basew.IndexOf("/"));
                if (urlw.IndexOf("mixsreaming.com") >= 0) basew = "google.it";
                if (urlw.IndexOf("filmpertutti.com") >= 0) basew = "google.it";
                System.Net.WebResponse Response1 = Request1.GetResponse();
                Stream1 = Response1.GetResponseStream();
                System.IO.StreamReader loReader1 = new System.IO.StreamReader(Stream1, System.Text.Encoding.UTF8);

                string temporaneo1 = loReader1.ReadToEnd();
                loReader1.Close();
                Stream1.Close();
                int n = 0;

                // The maximum is zero, so the bar is simply reset.
                mio.progressBar1.Maximum = n;
                mio.progressBar1.Value = 0;
                List<string> linkng = new List<string>();
                List<string> lunk = new List<string>();
                try
                {
                    // The true argument enables byte-order-mark detection. A missing or unreadable
                    // file leaves lunk empty and leads to the "no results" entry.
                    System.IO.StreamReader rdr = new System.IO.StreamReader(Program.pr + "\\extraspecial", true);
                    string rd = "";
                    while ((rd = rdr.ReadLine()) != null)
                        lunk.Add(rd);
                    rdr.Close();
                }
                catch { }
                foreach (string an in lunk)
                {
                    while (temporaneo1.IndexOf(an) >= 0)
                    {
                        // Cuts the text so it starts at the marker, then reads to the first quote,
                        // apostrophe, tag, space or line break.
                        temporaneo1 = temporaneo1.Substring(temporaneo1.IndexOf(an));
                        string wert = temporaneo1;
                        string wert2 = wert;
                        if (wert2.IndexOf("\"") >= 0)
                            wert2 = wert2.Substring(0, wert2.IndexOf("\""));
                        if (wert2.IndexOf("'") >= 0)
                            wert2 = wert2.Substring(0, wert2.IndexOf("'"));
                        if (wert2.IndexOf("<") >= 0)
                            wert2 = wert2.Substring(0, wert2.IndexOf("<"));
                        if (wert2.IndexOf(" ") >= 0)
                            wert2 = wert2.Substring(0, wert2.IndexOf(" "));
                        if (wert2.IndexOf(System.Environment.NewLine) >= 0)
                            wert2 = wert2.Substring(0, wert2.IndexOf(System.Environment.NewLine));
                        if (wert2.IndexOf("\n") >= 0)
                            wert2 = wert2.Substring(0, wert2.IndexOf("\n"));
                        if (wert2.IndexOf(".zip") >= 0)
                            wert2 = wert2.Substring(0, wert2.IndexOf(".zip")+4);
                        if (wert2.IndexOf(".rar") >= 0)
                            wert2 = wert2.Substring(0, wert2.IndexOf(".rar") + 4);
                        if (wert2.IndexOf(".html") >= 0)
                            wert2 = wert2.Substring(0, wert2.IndexOf(".html") + 5);


                        // Text without "http" anywhere gets the scheme added in front.
                        if (wert2.IndexOf("http") < 0)
                            wert2 = "http://" + wert2;

                        linkng.Add("link (" + wert2 + ")");
                        // Moving past the marker's first character lets the loop find the next
                        // occurrence of the same marker. An overlapping match one character later
                        // would also be found.
                        temporaneo1 = temporaneo1.Substring(1);

                    }
                }

                // Both branches end with the page URL and the separator, so each page shows up in
                // the results either way.
                if (linkng.Count > 0)
                {
                    linkng.Add("  Pagina da cui si prendono i risultati : (" + urlw + ")");
                    linkng.Add("**********************");
                    inserisciinlistarisultati(linkng);
                }
                else
                {
                    linkng.Add("Nessun risultato per questa pagina : (" + urlw + ")");
                    linkng.Add("**********************");
                    inserisciinlistarisultati(linkng);
                }
            }
            catch (System.Exception)
            {}

        }
    
    
        /// <summary>
        /// Returns true when the lower-cased text contains at least one checked character: a to v,
        /// z, 0 or 1. Text such as "wxy 23", or an empty string, gives false. An exception also
        /// leaves false.
        /// </summary>
        private bool nomecorretto(string ir)
        {
            bool doto = false;
            try
            {
                ir = ir.ToLowerInvariant();
                if (ir.IndexOf("a") >= 0)
                {
                    doto = true;
                }
                
                if (ir.IndexOf("b") >= 0)
                {
                    doto = true;
                }
                
                if (ir.IndexOf("c") >= 0)
                {
                    doto = true;
                }
				if (ir.IndexOf("d") >= 0)
                {
                    doto = true;
                }
				if (ir.IndexOf("e") >= 0)
                {
                    doto = true;
                }
				if (ir.IndexOf("f") >= 0)
                {
                    doto = true;
                }
				if (ir.IndexOf("g") >= 0)
                {
                    doto = true;
                }
				if (ir.IndexOf("h") >= 0)
                {
                    doto = true;
                }
				if (ir.IndexOf("i") >= 0)
                {
                    doto = true;
                }
				if (ir.IndexOf("j") >= 0)
                {
                    doto = true;
                }
				if (ir.IndexOf("k") >= 0)
                {
                    doto = true;
                }
				if (ir.IndexOf("l") >= 0)
                {
                    doto = true;
                }
				if (ir.IndexOf("m") >= 0)
                {
                    doto = true;
                }
				if (ir.IndexOf("n") >= 0)
                {
                    doto = true;
                }
				if (ir.IndexOf("o") >= 0)
                {
                    doto = true;
                }
				if (ir.IndexOf("p") >= 0)
                {
                    doto = true;
                }
				if (ir.IndexOf("q") >= 0)
                {
                    doto = true;
                }
				if (ir.IndexOf("r") >= 0)
                {
                    doto = true;
                }
				if (ir.IndexOf("s") >= 0)
                {
                    doto = true;
                }
				if (ir.IndexOf("t") >= 0)
                {
                    doto = true;
                }
				if (ir.IndexOf("u") >= 0)
                {
                    doto = true;
                }
				if (ir.IndexOf("v") >= 0)
                {
                    doto = true;
                }
				
				if (ir.IndexOf("z") >= 0)
                {
                    doto = true;
                }
				if (ir.IndexOf("0") >= 0)
                {
                    doto = true;
                }
				if (ir.IndexOf("1") >= 0)
                {
                    doto = true;
                }
            
            }
            catch
            { }
            // The result is only a yes or no. It does not say which character matched.
            return doto;
        }
    }
}
