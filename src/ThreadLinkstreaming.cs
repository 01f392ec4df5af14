/*
 * Downloads sports-listing web pages and pulls event and stream-link data out of their HTML with
 * chains of IndexOf and Substring cuts, storing each link as a Linkstreaming record in
 * mio2.listalink and writing text lines into list boxes on the EventiStreaming form and on Form1.
 * ricercaeventi drives the main search: ricercalivetv feeds each matching event to
 * ricercalivetvlink, then ricercarojadirecta runs, then ricercamyp2p feeds matching rows to
 * ricercamyp2pstreaming. All of these add records through inseriscilinkst, which drops duplicate
 * links and sets the shared inserito flag. scrivilistasutextbox then normalizes the link types,
 * groups them by type, sorts each group by bitrate and prints them. prossimamentestreaming and
 * aggiornaattualmenteinonda fill listBox2 and listatotale with schedule lines instead of link
 * records.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace GuardaQuelCAZZOkeVUOI
{
    /// <summary>
    /// Network reads use synchronous WebRequest.GetResponse, so every search method blocks its
    /// caller until each page is fully downloaded. Every public method wraps its work in a
    /// catch-all, so any parse failure silently ends that method at the point it was reached.
    /// </summary>
    class ThreadLinkstreaming
    {
        /// <summary>
        /// Main form. At the end of ricercaeventi its listBox1 receives a copy of the result lines.
        /// </summary>
        private Form1 mio;
        /// <summary>
        /// Captured once in the constructor from mio.eventiparticolari. If that field is replaced
        /// later, this instance keeps writing to the old form.
        /// </summary>
        private EventiStreaming mio2;
        /// <summary>
        /// Cleared before an event's links are parsed and set to true by inseriscilinkst when a new
        /// link is added. It is then tested to decide whether to print the "no result" lines for
        /// that event.
        /// </summary>
        private bool inserito = false;
        public ThreadLinkstreaming(Form1 m)
        {
            mio = m;
            mio2 = mio.eventiparticolari;
        }

        /// <summary>
        /// Scrapes one event page at urlx. Each "Link #" block yields one record carrying the
        /// caller's name, start time and discipline together with the block's type, bitrate,
        /// reliability, target link and notes.
        /// </summary>
        public void ricercalivetvlink(string urlx, string nome, string orario, string disciplina)
        {
            try
            {
                //ORA INIZIO IN MODO VORACE

                string termine = "Link #";

                Stream streamx = null;

                WebRequest request1;
                WebResponse response1;
                StreamReader reader1;
                string data1 = "";

                //scarico intero sorgente pagina
                request1 = WebRequest.Create(urlx);
                response1 = request1.GetResponse();
                streamx = response1.GetResponseStream();
                reader1 = new StreamReader(streamx, System.Text.Encoding.UTF8);

                data1 = reader1.ReadToEnd();
                reader1.Close();

                streamx.Close();

                inserito = false;

                // Each pass drops everything up to and including the first character of the
                // current marker, so the next IndexOf finds the following block. The loop ends
                // when no "Link #" text remains.
                while (data1.IndexOf(termine) >= 0)
                {
                    Linkstreaming st = new Linkstreaming();

                    st.nomelink = nome;
                    st.orainizio = orario;
                    st.disciplina = disciplina;

                    data1 = data1.Substring(data1.IndexOf(termine) + 1);
                    // Adding 5 skips `alt="` (four characters plus the opening quote), so the type
                    // is the attribute value up to its closing quote.
                    data1 = data1.Substring(data1.IndexOf("alt=") + 5);
                    st.tipo = data1.Substring(0, data1.IndexOf("\""));

                    data1 = data1.Substring(data1.IndexOf("class=\"bitrate\""));
                    data1 = data1.Substring(data1.IndexOf(">") + 1);
                    // The bitrate is the text after '>' up to one character before the first 'b'.
                    // For "800 kbps", 'b' is at index 5, so the slice is "800 ", which int.Parse
                    // accepts because trailing whitespace is allowed.
                    string tempo = data1.Substring(0, data1.IndexOf("b") - 1);
                    try
                    {
                        // If the text is not a number, kbps keeps whatever value the new record
                        // started with.
                        st.kbps = int.Parse(tempo);
                    }
                    catch { }

                    // The reliability figure is the text of the element whose style contains
                    // "background-color:", read from after its '>' up to the next '<'.
                    data1 = data1.Substring(data1.IndexOf("background-color:") + 1);
                    data1 = data1.Substring(data1.IndexOf(">") + 1);
                    st.affidabilita = data1.Substring(0, data1.IndexOf("<"));
                    // On this page the reliability figure is followed by &nbsp;, so it is shown as
                    // a percent sign.
                    st.affidabilita = st.affidabilita.Replace("&nbsp;", "%");

                    // There are three ways to find the target link. After a target="_blank"
                    // anchor, its href value is used (+6 skips `href="`). If there is none, a
                    // relative "/webplayer.php?" path is used starting at its slash. Otherwise the
                    // second href after the current position is taken.
                    if (data1.IndexOf("target=\"_blank\"") >= 0)
                    {
                        data1 = data1.Substring(data1.IndexOf("target=\"_blank\""));
                        data1 = data1.Substring(data1.IndexOf("href=") + 6);
                    }
                    else if (data1.IndexOf("/webplayer.php?") >= 0)
                    {
                        data1 = data1.Substring(data1.IndexOf("/webplayer.php?"));
                    }

                    else
                    {
                        data1 = data1.Substring(data1.IndexOf("href=") + 6);
                        data1 = data1.Substring(data1.IndexOf("href=") + 6);
                    }

                    // The link ends at the next double quote, whichever of the three branches
                    // positioned data1.
                    string lll = data1.Substring(0, data1.IndexOf("\""));

                    // Root-relative links (starting with '/') are made absolute by prefixing the
                    // site's host, which covers the webplayer branch.
                    if (lll.IndexOf("/") == 0)
                    {
                        lll = "http://livetv.ru" + lll;
                    }

                    st.linkeffettivo = lll;

                    // Notes come from the graydesc span up to its first "</span". For each tag the
                    // text up to the next '<' is prepended, so the order is reversed and text
                    // after the last inner tag is not collected. For example, "<span
                    // class="graydesc">a<b>c</b>d" yields "ca".
                    data1 = data1.Substring(data1.IndexOf("<span class=\"graydesc\">"));
                    string tmp = data1.Substring(0, data1.IndexOf("</span"));
                    string temp = "";

                    while (tmp.IndexOf("<") >= 0)
                    {
                        tmp = tmp.Substring(tmp.IndexOf(">") + 1);

                        if (tmp.IndexOf("<") >= 0)
                            temp = tmp.Substring(0, tmp.IndexOf("<")) + temp;

                    }

                    st.note = temp;

                    // Adding goes through inseriscilinkst, so a link already present from any
                    // source is skipped and does not set inserito.
                    inseriscilinkst(st);
                }

                // Only true when the page had no "Link #" block, or when every link on it was
                // already in the list.
                if (!inserito)
                {
                    mio2.listBox3.Items.Add("Nessun risultato, evento sportivo ricercato " + nome);
                    mio2.listBox3.Items.Add("Evento previsto : " + orario);
                    mio2.listBox3.Items.Add("Ricercare successivamente");
                }
            }

            catch { }
        }

        /// <summary>
        /// The order matters. settabene runs first because the grouping in ordina and ordina2
        /// compares tipo strings, so the normalized names must already be in place. ordina's
        /// regrouped list replaces listalink, and ordina2 then regroups that list in place with
        /// each group sorted by bitrate.
        /// </summary>
        public void scrivilistasutextbox()
        {
            settabene();

            mio2.listalink = ordina();

            ordina2();

            foreach (Linkstreaming st in mio2.listalink)
            {
                string tt = "";

                // The discipline is shown between asterisks only when it has at least two
                // characters.
                if (st.disciplina.Length > 1)
                {
                    tt = "** " + st.disciplina + " ** ";
                }

                if (!string.IsNullOrEmpty(st.orainizio))
                {
                    tt += st.orainizio + " ";
                }
                if (!string.IsNullOrEmpty(st.tipo))
                {
                    tt += st.tipo;
                }

                tt += " --> " + st.nomelink + " ";

                if (!string.IsNullOrEmpty(st.note))
                {
                    tt += "[" + st.note + "] ";
                }
                tt += st.kbps.ToString() + " kbps ";
                if (!string.IsNullOrEmpty(st.affidabilita))
                {
                    tt += "(affidabilità " + st.affidabilita + ") ";
                }

                // The actual link is appended after a long run of spaces, in parentheses, at the
                // end of the line.
                tt += "                                                                                                                                                            (" + st.linkeffettivo + ")";

                mio2.listBox1.Items.Add(tt);
            }
        }

        /// <summary>
        /// Two records count as duplicates only when their linkeffettivo strings are exactly equal,
        /// compared ordinally and case-sensitively. The scan is linear over the whole list on every
        /// insert.
        /// </summary>
        public void inseriscilinkst(Linkstreaming st)
        {
            bool dac = true;

            foreach (Linkstreaming st2 in mio2.listalink)
            {
                if (st.linkeffettivo == st2.linkeffettivo)
                {
                    dac = false;
                }
            }
            // inserito is only ever set to true here and is never cleared by this method, so it
            // records whether at least one insert happened since the caller last reset it.
            if (dac)
            {
                inserito = dac;
                mio2.listalink.Add(st);
            }
        }

        /// <summary>
        /// Removes a fixed set of numeric HTML character references, turning one into an apostrophe
        /// and one into "X", and strips &amp;nbsp; along with CR, LF and tab characters. It also
        /// removes the literal two-character sequences "/t", "/r" and "/n" wherever they occur,
        /// including inside words.
        /// </summary>
        private string trasf(string nnome)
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
            nnome = nnome.Replace("&nbsp;", "");

            nnome = nnome.Replace("\r", "");
            nnome = nnome.Replace("/t", "");
            nnome = nnome.Replace("\t", "");
            nnome = nnome.Replace("\n", "");
            nnome = nnome.Replace("/r", "");
            nnome = nnome.Replace("/n", "");

            return nnome;
        }

        /// <summary>
        /// Searches one listing page for every case-insensitive occurrence of the text in textBox1.
        /// For each match it reads the event's time, discipline and name, then one record per row
        /// of the link table that follows.
        /// </summary>
        public void ricercarojadirecta()
        {
            try
            {
                string cercato = mio2.textBox1.Text;
                string urlx = "http://www.rojadirecta.org/";

                //ORA INIZIO IN MODO VORACE

                Stream streamx = null;

                WebRequest request1;
                WebResponse response1;
                StreamReader reader1;
                string data1 = "";

                //scarico intero sorgente pagina
                request1 = WebRequest.Create(urlx);
                response1 = request1.GetResponse();
                streamx = response1.GetResponseStream();
                reader1 = new StreamReader(streamx, System.Text.Encoding.UTF8);

                data1 = reader1.ReadToEnd();
                reader1.Close();

                streamx.Close();

                // The page text is lowercased on every test, so the match is case-insensitive.
                // data1 itself keeps its original case for slicing.
                while (data1.ToLowerInvariant().IndexOf(cercato.ToLowerInvariant()) >= 0)
                {
                    bool duespan = false;

                    // Backs up 120 characters plus the term's length before the match so that the
                    // event's time span, which precedes the name, is inside data1. If the match
                    // lies closer than that to the start, the index is negative, Substring throws,
                    // and the whole search ends in the catch.
                    data1 = data1.Substring(
                    data1.ToLowerInvariant().IndexOf(cercato.ToLowerInvariant()) - 120 - cercato.Length);

                    data1 = data1.Substring(data1.IndexOf("<span class=\"t\">"));

                    data1 = data1.Substring(data1.IndexOf(">") + 1);
                    string orainizio = data1.Substring(0, data1.IndexOf("<"));

                    string disciplina;
                    string nnome;

                    // A "class="en"" element within 30 characters means the discipline is split
                    // over two spans. In that case both texts are joined with a space.
                    if (data1.IndexOf("class=\"en\"") >= 0 && data1.IndexOf("class=\"en\"") < 30)
                    {
                        duespan = true;
                        data1 = data1.Substring(data1.IndexOf("class=\"en\""));
                    }

                    data1 = data1.Substring(data1.IndexOf(">") + 1);

                    disciplina = data1.Substring(0, data1.IndexOf("<"));
                    if (duespan)
                    {
                        data1 = data1.Substring(data1.IndexOf("</span") + 1);

                        data1 = data1.Substring(data1.IndexOf(">") + 1);

                        disciplina = disciplina + " " + data1.Substring(0, data1.IndexOf("<"));
                    }

                    data1 = data1.Substring(data1.IndexOf(">") + 1);

                    nnome = data1.Substring(0, data1.IndexOf("<"));

                    nnome = trasf(nnome);

                    // Reset per event, so each event gets its own "no result" check.
                    inserito = false;

                    // Row parsing is confined to this event's table, from the current position up
                    // to the first "</table".
                    string tutto = data1.Substring(0, data1.IndexOf("</table"));

                    // Skipping one character past the first "</tr>" discards the header row and
                    // also prevents the loop test from matching that same row end again.
                    tutto = tutto.Substring(tutto.IndexOf("</tr>") + 1);

                    while (tutto.IndexOf("</tr") >= 0)
                    {
                        Linkstreaming st = new Linkstreaming();

                        st.orainizio = orainizio;
                        st.nomelink = nnome;
                        st.disciplina = disciplina;

                        // The first cell of each row is skipped. The second cell is appended to
                        // the event name, the third is the language, the fourth the type and the
                        // fifth the bitrate, followed by the row's first href.
                        tutto = tutto.Substring(tutto.IndexOf("<td>") + 4);

                        tutto = tutto.Substring(tutto.IndexOf("<td>") + 4);
                        st.nomelink = st.nomelink + " " + tutto.Substring(0, tutto.IndexOf("</td>"));

                        tutto = tutto.Substring(tutto.IndexOf("<td>") + 4);
                        st.lingua = tutto.Substring(0, tutto.IndexOf("</td>"));

                        // The language is added in parentheses only when it has more than one
                        // character, so one-character and empty cells are left out.
                        if (st.lingua.Length > 1)
                            st.nomelink = st.nomelink + " (" + st.lingua + ")";

                        tutto = tutto.Substring(tutto.IndexOf("<td>") + 4);
                        st.tipo = tutto.Substring(0, tutto.IndexOf("</td>"));

                        tutto = tutto.Substring(tutto.IndexOf("<td>") + 4);
                        string temp = tutto.Substring(0, tutto.IndexOf("</td>"));
                        try
                        {
                            st.kbps = int.Parse(temp);
                        }
                        catch { }

                        tutto = tutto.Substring(tutto.IndexOf("href=") + 6);
                        st.linkeffettivo = tutto.Substring(0, tutto.IndexOf("\""));

                        inseriscilinkst(st);

                        // Moves past this row's "</tr>" so the next iteration starts on the
                        // following row. The loop stops once no "</tr" remains in the table text.
                        tutto = tutto.Substring(tutto.IndexOf("</tr>") + 6);
                    }

                    // The next match is looked for after this event's table, not in its name.
                    data1 = data1.Substring(data1.IndexOf("</table"));

                    // Because inserito was reset for this event, the message appears when its
                    // table added nothing new.
                    if (!inserito)
                    {
                        mio2.listBox3.Items.Add("Nessun risultato, evento sportivo ricercato " + nnome);
                        mio2.listBox3.Items.Add("Evento previsto : " + orainizio);
                        mio2.listBox3.Items.Add("Ricercare successivamente");
                    }
                }
            }

            catch { }
        }

        /// <summary>
        /// Reads the upcoming-events page and, for every case-insensitive match of textBox1's text,
        /// extracts the event link, name, start time and discipline, then scrapes that event's page
        /// through ricercalivetvlink.
        /// </summary>
        public void ricercalivetv()
        {
            try
            {
                string orario = mio2.textBox1.Text;
                string urlx = "http://livetv.ru/it/allupcoming/";

                //ORA INIZIO IN MODO VORACE

                Stream streamx = null;

                WebRequest request1;
                WebResponse response1;
                StreamReader reader1;
                string data1 = "";

                //scarico intero sorgente pagina
                request1 = WebRequest.Create(urlx);
                response1 = request1.GetResponse();
                streamx = response1.GetResponseStream();
                reader1 = new StreamReader(streamx, System.Text.Encoding.UTF8);

                data1 = reader1.ReadToEnd();
                reader1.Close();

                streamx.Close();

                // Parsing starts at the first date span whose text begins with "O". If there is
                // none, Substring(-1) throws and nothing is searched.
                data1 = data1.Substring(data1.IndexOf("<span class=\"date\">O"));

                // When the "Tutte le diffusioni" heading exists, everything before it is
                // discarded, so only matches after it are considered.
                if (data1.IndexOf("<b>Tutte le diffusioni") >= 0)
                    data1 = data1.Substring(data1.IndexOf("<b>Tutte le diffusioni"));

                while (data1.ToLowerInvariant().IndexOf(orario.ToLowerInvariant()) >= 0)
                {
                    // Backs up 50 characters plus the term's length so that the event anchor's
                    // href, which comes before the matched text, is found next. A match too near
                    // the start makes the index negative and ends the search.
                    data1 = data1.Substring(data1.ToLowerInvariant().IndexOf(orario.ToLowerInvariant()) - 50 - orario.Length);

                    data1 = data1.Substring(data1.IndexOf("href=") + 6);
                    // The href is taken as a path on the site's host. +6 skips `href="`.
                    string linkeffe = "http://livetv.ru" + data1.Substring(0, data1.IndexOf("\""));

                    data1 = data1.Substring(data1.IndexOf(">") + 1);
                    string nome = data1.Substring(0, data1.IndexOf("<"));

                    data1 = data1.Substring(data1.IndexOf("<") + 1);

                    data1 = data1.Substring(data1.IndexOf("<span class=\"evdesc\">"));

                    data1 = data1.Substring(data1.IndexOf(">") + 1);

                    string tmp = data1.Substring(0, data1.IndexOf("</span"));
                    // The next match is looked for after this event's description.
                    data1 = data1.Substring(data1.IndexOf("</span"));

                    // The description is split at its first "<br>". The part before is the start
                    // time and the part after is the discipline. A description without "<br>"
                    // throws and ends the search.
                    string orainizio = tmp.Substring(0, tmp.IndexOf("<br>"));
                    string disciplina = tmp.Substring(tmp.IndexOf("<br>") + 4);

                    // Replaces every "à" in the time text with "ora".
                    orainizio = orainizio.Replace("à", "ora");

                    disciplina = disciplina.Replace("(", "");
                    disciplina = disciplina.Replace(")", "");

                    // Runs synchronously and resets inserito, so each event gets its own "no
                    // result" lines in listBox3.
                    ricercalivetvlink(linkeffe, nome, orainizio, disciplina);
                }
            }
            catch { }
        }

        /// <summary>
        /// Scrapes one channel page. The caller passes the row's channel text as nome and the match
        /// name as disciplina, so records get nomelink = nome + section title, and the cleaned
        /// match name becomes their discipline. It neither resets nor checks inserito.
        /// </summary>
        public void ricercamyp2pstreaming(string urlx, string nome, string orario, string disciplina)
        {
            try
            {
                //ORA INIZIO IN MODO VORACE

                string termine = "width=\"80\"><span class=\"\">";

                Stream streamx = null;

                WebRequest request1 = WebRequest.Create(urlx);
                WebResponse response1 = request1.GetResponse();
                streamx = response1.GetResponseStream();
                StreamReader reader1 = new StreamReader(streamx, System.Text.Encoding.UTF8);
                string data1 = reader1.ReadToEnd();
                reader1.Close();

                streamx.Close();

                string spazio = "<span class=\"subtext\"><b>";

                // Everything before the first section marker is dropped. A page without it throws
                // and adds nothing.
                data1 = data1.Substring(data1.IndexOf(termine));

                disciplina = trasf(disciplina);

                // Each outer pass handles one section: the title comes after two '>' from the
                // marker, and tempo holds the section text only up to the next marker, so its
                // entries are not attributed to the following section.
                while (data1.IndexOf(termine) >= 0)
                {
                    data1 = data1.Substring(data1.IndexOf(termine) + 1);

                    data1 = data1.Substring(data1.IndexOf(">") + 1);
                    data1 = data1.Substring(data1.IndexOf(">") + 1);
                    string nnome = data1.Substring(0, data1.IndexOf("<"));
                    nnome = trasf(nnome);

                    string tempo = data1;

                    if (tempo.IndexOf(termine) >= 0)
                    {
                        tempo = tempo.Substring(0, tempo.IndexOf(termine));
                    }
                    // Each inner pass reads one entry: type text after two '>', link from the next
                    // href, and bitrate from the next subtext span. Cutting one character past the
                    // entry marker makes the next pass find the following entry.
                    while (tempo.IndexOf(spazio) >= 0)
                    {
                        tempo = tempo.Substring(tempo.IndexOf(spazio) + 1);

                        string tit = tempo;

                        tit = tit.Substring(tit.IndexOf(">") + 1);
                        tit = tit.Substring(tit.IndexOf(">") + 1);

                        string tipo = tit.Substring(0, tit.IndexOf("<"));

                        tit = tit.Substring(tit.IndexOf("href=") + 6);
                        string link = tit.Substring(0, tit.IndexOf("\""));

                        tit = tit.Substring(tit.IndexOf("<span class=\"subtext\">"));
                        tit = tit.Substring(tit.IndexOf(">") + 1);

                        // Unit words and spaces are removed before parsing, so "1 200 Kbps"
                        // becomes "1200". An unparsable value leaves kbps as it was on the new
                        // record.
                        string tkbps = tit.Substring(0, tit.IndexOf("<"));
                        tkbps = tkbps.Replace("Kbps", "");
                        tkbps = tkbps.Replace("kbps", "");
                        tkbps = tkbps.Replace(" ", "");

                        Linkstreaming st = new Linkstreaming();
                        st.nomelink = nome + " " + nnome;
                        st.linkeffettivo = link;

                        try
                        {
                            st.kbps = int.Parse(tkbps);
                        }
                        catch { }

                        st.orainizio = orario;
                        st.disciplina = disciplina;
                        st.tipo = tipo;

                        inseriscilinkst(st);
                    };
                }

            }
            catch { }
        }

        /// <summary>
        /// Lists upcoming events as "GIORNO : time alt-text --&gt; name" lines in listBox2 and
        /// appends the same lines to mio2.listatotale. No link records are created.
        /// </summary>
        public void prossimamentestreaming()
        {
            try
            {
                string orario = mio2.textBox1.Text;
                string urlx = "http://livetv.ru/it/allupcoming/";

                //ORA INIZIO IN MODO VORACE

                Stream streamx = null;

                WebRequest request1;
                WebResponse response1;
                StreamReader reader1;
                string data1 = "";

                //scarico intero sorgente pagina
                request1 = WebRequest.Create(urlx);
                response1 = request1.GetResponse();
                streamx = response1.GetResponseStream();
                reader1 = new StreamReader(streamx, System.Text.Encoding.UTF8);

                data1 = reader1.ReadToEnd();
                reader1.Close();

                streamx.Close();

                // Starts at the same date span and optional heading as ricercalivetv. A page
                // without the date span throws and lists nothing.
                data1 = data1.Substring(data1.IndexOf("<span class=\"date\">O"));

                if (data1.IndexOf("<b>Tutte le diffusioni") >= 0)
                    data1 = data1.Substring(data1.IndexOf("<b>Tutte le diffusioni"));

                // Begins at the first row boundary after the heading so that the first "alt="
                // found belongs to an event row.
                if (data1.IndexOf("</tr><tr>") >= 0)
                    data1 = data1.Substring(data1.IndexOf("</tr><tr>"));

                List<string> lista = new List<string>();

                // Each row is consumed in order: alt text of the first image, then past the cell
                // boundary and three '>' to the event name, then the evdesc span split at "<br>".
                while (data1.IndexOf("</td><td>") >= 0)
                {
                    data1 = data1.Substring(data1.IndexOf("alt=") + 5);
                    string ll = data1.Substring(0, data1.IndexOf("\""));

                    data1 = data1.Substring(data1.IndexOf("</td><td>") + 1);

                    data1 = data1.Substring(data1.IndexOf(">") + 1);

                    data1 = data1.Substring(data1.IndexOf(">") + 1);

                    data1 = data1.Substring(data1.IndexOf(">") + 1);

                    string nome = data1.Substring(0, data1.IndexOf("<"));

                    data1 = data1.Substring(data1.IndexOf("<span class=\"evdesc\">") + 1);

                    data1 = data1.Substring(data1.IndexOf(">") + 1);

                    string tmp = data1.Substring(0, data1.IndexOf("</span"));

                    string orainizio = tmp.Substring(0, tmp.IndexOf("<br>"));
                    string disciplina = tmp.Substring(tmp.IndexOf("<br>") + 4);

                    orainizio = orainizio.Replace("à", "ora");

                    disciplina = disciplina.Replace("(", "");
                    disciplina = disciplina.Replace(")", "");

                    ll = trasf(ll);

                    // Lines are collected first and only added to the list boxes after the whole
                    // page has parsed, so a parse failure part-way adds none of them.
                    lista.Add("GIORNO : " + orainizio + " " + ll + " --> " + nome);
                }

                foreach (string li in lista)
                {
                    mio2.listBox2.Items.Add(li);
                    mio2.listatotale.Add(li);
                }

                // With a non-empty filter in textBox2, listBox2 is cleared and mio2.filtra is
                // called with that text after listatotale has been extended.
                if (mio2.textBox2.Text != "")
                {
                    mio2.listBox2.Items.Clear();
                    mio2.filtra(mio2.textBox2.Text);
                }
            }
            catch { }
        }

        /// <summary>
        /// Reads the sports index page and, for each row whose channel text contains textBox1's
        /// text case-insensitively, scrapes the row's "Live!" page with ricercamyp2pstreaming. An
        /// empty textBox1 matches every row because IndexOf("") returns 0.
        /// </summary>
        public void ricercamyp2p()
        {
            try
            {
                //ORA INIZIO IN MODO VORACE

                string spazio = "b><span class=\"subtext\">";

                string urlx = "http://www.myp2p.eu/index.php?part=sports";

                Stream streamx = null;

                WebRequest request1 = WebRequest.Create(urlx);
                WebResponse response1 = request1.GetResponse();
                streamx = response1.GetResponseStream();
                StreamReader reader1 = new StreamReader(streamx, System.Text.Encoding.UTF8);
                string data1 = reader1.ReadToEnd();
                reader1.Close();

                streamx.Close();

                string termine = "nowrap align=\"center\" width=\"120\"><b>";

                // Parsing starts at the first subtext marker and, when present, stops at the first
                // "</td></tr></table>", so only the listing table is walked.
                data1 = data1.Substring(data1.IndexOf(spazio));

                if (data1.IndexOf("</td></tr></table>") >= 0)
                {
                    data1 = data1.Substring(0, data1.IndexOf("</td></tr></table>"));
                }

                // Each pass handles one row. Cutting one character past the row marker and two '>'
                // lands on the time text, and tutto is limited to the text before the next row
                // marker.
                while (data1.IndexOf(termine) >= 0)
                {
                    data1 = data1.Substring(data1.IndexOf(termine) + 1);
                    data1 = data1.Substring(data1.IndexOf(">") + 1);
                    data1 = data1.Substring(data1.IndexOf(">") + 1);

                    string tutto = data1;

                    if (data1.IndexOf(termine) >= 0)
                    {
                        tutto = data1.Substring(0, data1.IndexOf(termine));
                    }

                    string orario = tutto.Substring(0, tutto.IndexOf("<"));

                    tutto = tutto.Substring(tutto.IndexOf(spazio));

                    tutto = tutto.Substring(tutto.IndexOf(">") + 1);
                    tutto = tutto.Substring(tutto.IndexOf(">") + 1);

                    string nomepartita = tutto.Substring(0, tutto.IndexOf("<"));

                    // The row's link is the first href after "<b>Live!". It is relative, so it is
                    // prefixed with the site root.
                    tutto = tutto.Substring(tutto.IndexOf("<b>Live!"));

                    tutto = tutto.Substring(tutto.IndexOf("href=") + 6);
                    string urllink = "http://www.myp2p.eu/" + tutto.Substring(0, tutto.IndexOf("\""));

                    string livello = "";

                    // Walks every '>' to the end of the row, prepending each text run that lies
                    // before a following '<'. Runs therefore come out in reverse document order,
                    // and any text after the last tag is dropped.
                    while (tutto.IndexOf(">") >= 0)
                    {
                        tutto = tutto.Substring(tutto.IndexOf(">") + 1);

                        if (tutto.IndexOf("<") >= 0)
                            livello = tutto.Substring(0, tutto.IndexOf("<")) + livello;

                    }

                    livello = trasf(livello);

                    if (livello.ToLowerInvariant().IndexOf(mio2.textBox1.Text.ToLowerInvariant()) >= 0)
                    {
                        ricercamyp2pstreaming(urllink, livello, orario, nomepartita);
                    }
                }

            }
            catch { }
        }

        /// <summary>
        /// Maps the type labels "", "Others", "MediaPlayer" and "Web (Flash)" to "WebPlayer". Then,
        /// if the link contains one of four host fragments, the type is overwritten with a fixed
        /// player name. When several fragments match, the last check wins.
        /// </summary>
        private void settabene()
        {
            try
            {
                // A record that throws here, such as one with a null link, stops normalization for
                // it and for all later records.
                for (int i = 0; i < mio2.listalink.Count; i++)
                {
                    if (mio2.listalink[i].tipo == "")
                    {
                        mio2.listalink[i].tipo = "WebPlayer";
                    }
                    if (mio2.listalink[i].tipo == "Others")
                    {
                        mio2.listalink[i].tipo = "WebPlayer";
                    }
                    if (mio2.listalink[i].tipo == "MediaPlayer")
                    {
                        mio2.listalink[i].tipo = "WebPlayer";
                    }
                    if (mio2.listalink[i].tipo == "Web (Flash)")
                    {
                        mio2.listalink[i].tipo = "WebPlayer";
                    }

                    if (mio2.listalink[i].linkeffettivo.IndexOf("sopcast.") >= 0)
                    {
                        mio2.listalink[i].tipo = "Sopcast";
                    }
                    if (mio2.listalink[i].linkeffettivo.IndexOf("veetle.") >= 0)
                    {
                        mio2.listalink[i].tipo = "Veetle";
                    }
                    if (mio2.listalink[i].linkeffettivo.IndexOf("justin.") >= 0)
                    {
                        mio2.listalink[i].tipo = "Justin";
                    }
                    if (mio2.listalink[i].linkeffettivo.IndexOf("freedocast.") >= 0)
                    {
                        mio2.listalink[i].tipo = "Freedocast";
                    }
                }

            }
            catch { }
        }

        /// <summary>
        /// Regroups mio2.listalink in place by type, uses ordinaperkbps to order each group by
        /// bitrate, and writes the groups back with the highest bitrate first. controllato serves
        /// as a visited mark: "no" means unvisited and the empty string means visited.
        /// </summary>
        private List<Linkstreaming> ordina2()
        {
            List<Linkstreaming> lista2 = new List<Linkstreaming>();

            try
            {
                List<Linkstreaming> lista = mio2.listalink;

                for (int i = 0; i < mio2.listalink.Count; i++)
                {
                    lista[i].controllato = "no";
                }
                // The first pass only counts categories so the array of group lists can be sized.
                // Types match when either contains the other case-insensitively. The count rises
                // when a non-matching record follows a match (qui true). This can overcount, and
                // the extra lists stay empty.
                int totcategorie = 1;
                bool qui = true;
                for (int i = 0; i < mio2.listalink.Count; i++)
                {
                    if (lista[i].controllato != "")
                    {
                        for (int j = 0; j < mio2.listalink.Count; j++)
                        {

                            if (lista[i].tipo.ToLowerInvariant().IndexOf(lista[j].tipo.ToLowerInvariant()) >= 0
                                ||
                                lista[j].tipo.ToLowerInvariant().IndexOf(lista[i].tipo.ToLowerInvariant()) >= 0
                                )

                            {
                                if (lista[j].controllato != "")
                                {
                                    qui = true;
                                    lista[j].controllato = "";
                                }
                            }
                            else
                                if (qui)
                            {
                                // Worked example with types A, B, A. In pass one, i=0 counts one
                                // at B (2), and i=1 counts at the first A (3) and again at the
                                // last A (4), so four lists are made.
                                totcategorie++;
                                qui = false;
                            }

                        }
                        lista[i].controllato = "";
                    }
                }

                List<Linkstreaming>[] lisette = new List<Linkstreaming>[totcategorie];

                for (int i = 0; i < lisette.Length; i++)
                {
                    lisette[i] = new List<Linkstreaming>();
                }

                // The second pass repeats the walk and fills the lists. qui keeps the value left
                // by the first pass. Continuing the example, it starts false, so lists[0] gets
                // both A records and lists[1] gets B.
                totcategorie = 0;
                for (int i = 0; i < mio2.listalink.Count; i++)
                {
                    lista[i].controllato = "no";
                }

                for (int i = 0; i < mio2.listalink.Count; i++)
                {
                    if (lista[i].controllato != "")
                    {
                        for (int j = 0; j < mio2.listalink.Count; j++)
                        {

                            if (lista[i].tipo.ToLowerInvariant().IndexOf(lista[j].tipo.ToLowerInvariant()) >= 0
                                ||
                                lista[j].tipo.ToLowerInvariant().IndexOf(lista[i].tipo.ToLowerInvariant()) >= 0)

                            {
                                if (lista[j].controllato != "")
                                {
                                    qui = true;
                                    lisette[totcategorie].Add(lista[j]);
                                    lista[j].controllato = "";
                                }

                            }
                            else
                                if (qui)
                            {
                                totcategorie++;
                                qui = false;
                            }

                        }

                        lista[i].controllato = "";
                    }

                }

                // ordinaperkbps sorts ascending in place. The loop below reads each group
                // backwards, so within a type the highest bitrate comes first.
                for (int i = 0; i < lisette.Length; i++)
                {
                    lisette[i] = ordinaperkbps(lisette[i]);
                }

                // lista is the same object as mio2.listalink. The records survive the clear
                // because lisette holds references to them.
                mio2.listalink.Clear();

                for (int i = 0; i < lisette.Length; i++)
                {
                    for (int j = lisette[i].Count - 1; j >= 0; j--)
                    {
                        mio2.listalink.Add(lisette[i][j]);
                    }
                }

            }
            catch { }

            return lista2;

        }

        /// <summary>
        /// Uses the same row parsing as ricercamyp2p but applies no search filter. Every row
        /// becomes an "ORARIO : time match --&gt; channel" line in listBox2 and listatotale, after
        /// which the textBox2 filter is reapplied as in prossimamentestreaming.
        /// </summary>
        public void aggiornaattualmenteinonda()
        {
            try
            {

                string spazio = "b><span class=\"subtext\">";

                string urlx = "http://www.myp2p.eu/index.php?part=sports";

                Stream streamx = null;

                WebRequest request1 = WebRequest.Create(urlx);
                WebResponse response1 = request1.GetResponse();
                streamx = response1.GetResponseStream();
                StreamReader reader1 = new StreamReader(streamx, System.Text.Encoding.UTF8);
                string data1 = reader1.ReadToEnd();
                reader1.Close();

                streamx.Close();

                string termine = "nowrap align=\"center\" width=\"120\"><b>";

                data1 = data1.Substring(data1.IndexOf(spazio));

                if (data1.IndexOf("</td></tr></table>") >= 0)
                {
                    data1 = data1.Substring(0, data1.IndexOf("</td></tr></table>"));
                }

                while (data1.IndexOf(termine) >= 0)
                {
                    data1 = data1.Substring(data1.IndexOf(termine) + 1);
                    data1 = data1.Substring(data1.IndexOf(">") + 1);
                    data1 = data1.Substring(data1.IndexOf(">") + 1);

                    string tutto = data1;

                    if (data1.IndexOf(termine) >= 0)
                    {
                        tutto = data1.Substring(0, data1.IndexOf(termine));
                    }

                    string orario = tutto.Substring(0, tutto.IndexOf("<"));
                    tutto = tutto.Substring(tutto.IndexOf(spazio));

                    tutto = tutto.Substring(tutto.IndexOf(">") + 1);
                    tutto = tutto.Substring(tutto.IndexOf(">") + 1);

                    string partita = tutto.Substring(0, tutto.IndexOf("<"));

                    tutto = tutto.Substring(tutto.IndexOf("<b>Live!"));

                    tutto = tutto.Substring(tutto.IndexOf("href=") + 6);
                    string link = "http://www.myp2p.eu/" + tutto.Substring(0, tutto.IndexOf("\""));

                    string livello = "";

                    while (tutto.IndexOf(">") >= 0)
                    {
                        tutto = tutto.Substring(tutto.IndexOf(">") + 1);

                        if (tutto.IndexOf("<") >= 0)
                            livello = tutto.Substring(0, tutto.IndexOf("<")) + livello;

                    }

                    livello = trasf(livello);
                    partita = trasf(partita);

                    // Unlike the lines in prossimamentestreaming, these are added as each row is
                    // parsed, so rows read before a failure stay listed.
                    mio2.listBox2.Items.Add("ORARIO : " + orario + " " + partita + " --> " + livello);
                    mio2.listatotale.Add("ORARIO : " + orario + " " + partita + " --> " + livello);

                }

                if (mio2.textBox2.Text != "")
                {
                    mio2.listBox2.Items.Clear();
                    mio2.filtra(mio2.textBox2.Text);
                }

            }
            catch { }
        }

        /// <summary>
        /// Sorts the given list in place by ascending kbps and returns that same list object.
        /// Worked example: [3,1,2] becomes [1,3,2] at i=1 and [1,2,3] at i=2.
        /// </summary>
        private List<Linkstreaming> ordinaperkbps(List<Linkstreaming> list)
        {
            List<Linkstreaming> lista = new List<Linkstreaming>();

            try
            {
                int n1 = 0;
                Linkstreaming temp;
                for (int i = 0; i < list.Count; i++)
                {
                    n1 = list[i].kbps;
                    for (int j = 0; j < list.Count; j++)
                    {
                        // Swapping whenever a later or earlier item is larger keeps the largest
                        // value seen so far at position i. This is what leaves the list ascending
                        // once every i has been visited.
                        if (n1 < list[j].kbps)
                        {
                            temp = list[i];
                            list[i] = list[j];
                            list[j] = temp;
                            n1 = list[i].kbps;
                        }
                    }
                }

                lista = list;

            }
            catch { }
            return lista;
        }

        /// <summary>
        /// Builds a new list in which each unvisited record is preceded by every other unvisited
        /// record whose type contains, or is contained in, its own. Any controllato value other
        /// than the empty string counts as unvisited. For types A, B, A the result is A(third),
        /// A(first), B. Every record it reaches ends up with controllato set to empty.
        /// </summary>
        private List<Linkstreaming> ordina()
        {
            List<Linkstreaming> ritorna = new List<Linkstreaming>();
            try
            {
                List<Linkstreaming> temp = mio2.listalink;

                for (int i = 0; i < temp.Count; i++)
                {
                    if (temp[i].controllato != "")
                    {
                        for (int j = 0; j < mio2.listalink.Count; j++)
                        {
                            if (temp[i].tipo.ToLowerInvariant().IndexOf(temp[j].tipo.ToLowerInvariant()) >= 0
                                || temp[j].tipo.ToLowerInvariant().IndexOf(temp[i].tipo.ToLowerInvariant()) >= 0
                                )
                            {
                                // Skipping j == i keeps the anchor record for the end of its
                                // group, so it is not added twice.
                                if (i != j && temp[j].controllato != "")
                                {
                                    ritorna.Add(temp[j]);
                                    temp[j].controllato = "";
                                }
                            }
                        }
                        ritorna.Add(temp[i]);
                        temp[i].controllato = "";
                    }

                }
            }
            catch { }
            return ritorna;
        }

        /// <summary>
        /// Runs the three searches in a fixed order into the same listalink. When the confsegr2
        /// file exists under Program.pr, label4 shows the running total after each source; for
        /// example, 4, then 5 more, then 3 more gives "4 - 9 - 12".
        /// </summary>
        public void ricercaeventi()
        {
            try
            {
                ricercalivetv();

                int risultati = mio2.listalink.Count;

                try
                {
                    if (File.Exists(Program.pr + "\\confsegr2"))
                        mio2.label4.Text = risultati.ToString();
                }
                catch { }

                ricercarojadirecta();
                risultati = mio2.listalink.Count;
                try
                {
                    if (File.Exists(Program.pr + "\\confsegr2"))
                        mio2.label4.Text = mio2.label4.Text + " - " + risultati.ToString();
                }
                catch { }

                ricercamyp2p();
                risultati = mio2.listalink.Count;
                try
                {
                    if (File.Exists(Program.pr + "\\confsegr2"))
                        mio2.label4.Text = mio2.label4.Text + " - " + risultati.ToString();
                }
                catch { }

                // Formatting happens only when some link was found. Otherwise listBox1 gets a
                // single "Nessun risultato" line.
                if (mio2.listalink.Count > 0)
                {
                    scrivilistasutextbox();
                    try
                    {
                        // mio2.numeraris is called only when the confsegr2 file is absent, which
                        // is the opposite of the label4 updates.
                        if (!File.Exists(Program.pr + "\\confsegr2"))
                            mio2.numeraris();
                    }
                    catch { }
                }
                else
                {
                    mio2.listBox1.Items.Add("Nessun risultato");
                }

                mio2.pictureBox1.Image = null;

                // The listBox3 notes are copied to the main form first and listBox1's link lines
                // after them, so "no result" messages come before the results.
                foreach (object item in mio2.listBox3.Items)
                {
                    mio.listBox1.Items.Add(item);
                }
                foreach (object item in mio2.listBox1.Items)
                {
                    mio.listBox1.Items.Add(item);
                }
            }
            catch
            {
            }
        }
    }
}
