/*
 * Searches several streaming sites for a film or series title by downloading their HTML with
 * WebRequest, reading each body whole as UTF-8 and walking it with IndexOf and Substring between
 * fixed text markers. cercatelefilm splits the selected list entry into its title variants and
 * hands them to the per-site searches, while controllaparole is the shared word test that decides
 * whether a scraped title matches the query. The methods that fill the shared listoneriscine clear
 * it first, append "title (url)" lines with a row of asterisks after each matching entry, and pass
 * it to inserisciinlistarisultati, so each call's results are handed on before the next call
 * clears the list. Every method wraps its body in a catch-all, so a missing marker or a failed
 * download ends that search without an error reaching the caller.
 */
using System.Net;
using System.IO;

namespace GuardaQuelCAZZOkeVUOI
{
    partial class Threadsniffa
    {
        /// <summary>
        /// Walks every page of one alphabetical series category and opens, through
        /// caricalinkstreamingtelefilm, each entry whose title contains nome, ignoring case.
        /// </summary>
        public void cercalinkstreaming(string nome)
        {
            try
            {
                // 10 is outside the switch cases, so a first character that is neither a digit nor
                // a letter a to z leaves chilemstr empty; the request for the page-number-only
                // address then fails and the outer catch ends the search.
                int chilem = 10;
                string chilemstr = "";
                // The initial is taken before trimming; an empty nome throws here and ends the
                // search.
                string iniziale = nome.Substring(0,1);
                // Strips trailing spaces one at a time. A name of spaces only becomes empty, and
                // then Substring throws, which ends the search.
                while (nome.Length - 1 == nome.LastIndexOf(" "))
                {
                    nome = nome.Substring(0, nome.Length - 1);
                }

                bool num = false;
                try
                {
                    // int.Parse on a single character succeeds only for a digit, which selects the
                    // 0-9 category; a letter throws, and the empty catch leaves num false.
                    int adf = int.Parse(iniziale);
                    num = true;
                    chilem = 0;
                }
                catch
                {
                }

                if (!num)
                {
                    // Letters are grouped as a-f, g-l, m-r and s-z, matching the category paths
                    // below; for example "Lost" starts with "l" and gives 2, the g-l category.
                    if (iniziale.ToLowerInvariant() == "a") { chilem = 1; }
                    if (iniziale.ToLowerInvariant() == "b") { chilem = 1; }
                    if (iniziale.ToLowerInvariant() == "c") { chilem = 1; }
                    if (iniziale.ToLowerInvariant() == "d") { chilem = 1; }
                    if (iniziale.ToLowerInvariant() == "e") { chilem = 1; }
                    if (iniziale.ToLowerInvariant() == "f") { chilem = 1; }

                    if (iniziale.ToLowerInvariant() == "g") { chilem = 2; }
                    if (iniziale.ToLowerInvariant() == "h") { chilem = 2; }
                    if (iniziale.ToLowerInvariant() == "i") { chilem = 2; }
                    if (iniziale.ToLowerInvariant() == "j") { chilem = 2; }
                    if (iniziale.ToLowerInvariant() == "k") { chilem = 2; }
                    if (iniziale.ToLowerInvariant() == "l") { chilem = 2; }

                    if (iniziale.ToLowerInvariant() == "m") { chilem = 3; }
                    if (iniziale.ToLowerInvariant() == "n") { chilem = 3; }
                    if (iniziale.ToLowerInvariant() == "o") { chilem = 3; }
                    if (iniziale.ToLowerInvariant() == "p") { chilem = 3; }
                    if (iniziale.ToLowerInvariant() == "q") { chilem = 3; }
                    if (iniziale.ToLowerInvariant() == "r") { chilem = 3; }

                    if (iniziale.ToLowerInvariant() == "s") { chilem = 4; }
                    if (iniziale.ToLowerInvariant() == "t") { chilem = 4; }
                    if (iniziale.ToLowerInvariant() == "u") { chilem = 4; }
                    if (iniziale.ToLowerInvariant() == "v") { chilem = 4; }
                    if (iniziale.ToLowerInvariant() == "w") { chilem = 4; }
                    if (iniziale.ToLowerInvariant() == "y") { chilem = 4; }
                    if (iniziale.ToLowerInvariant() == "x") { chilem = 4; }
                    if (iniziale.ToLowerInvariant() == "z") { chilem = 4; }
                }

                // Each address ends in "page/" so that the page number can be appended.
                switch (chilem)
                {
                    case 0: chilemstr = ("http://www.linkstreaming.com/category/serie-tv/0-9/page/"); break;
                    case 1: chilemstr = ("http://www.linkstreaming.com/category/serie-tv/a-f/page/"); break;
                    case 2: chilemstr = ("http://www.linkstreaming.com/category/serie-tv/g-l/page/"); break;
                    case 3: chilemstr = ("http://www.linkstreaming.com/category/serie-tv/m-r/page/"); break;
                    case 4: chilemstr = ("http://www.linkstreaming.com/category/serie-tv/s-z/page/"); break;
                }

                bool sidagir = true;
                // pag is increased before use, so the first request is page 1; chiltemp keeps the
                // base address so numbers are not chained, giving ".../a-f/page/2" on the second
                // pass rather than ".../page/12".
                int pag = 0;
                string chiltemp = chilemstr;
                while (sidagir)
                {
                    pag++;
                    chilemstr = chiltemp + pag.ToString();

                    Stream objStreamDaWeb = null;
                    WebRequest objRequestDaWeb = WebRequest.Create(chilemstr);
                    WebResponse objResponseDaWeb = objRequestDaWeb.GetResponse();
                    objStreamDaWeb = objResponseDaWeb.GetResponseStream();
                    StreamReader oReader = new StreamReader(objStreamDaWeb, System.Text.Encoding.UTF8);
                    string chil1 = oReader.ReadToEnd();
                    oReader.Close();
                    objStreamDaWeb.Close();


                    // When the next-page link is missing, this page is still parsed and the loop
                    // ends afterwards.
                    if (chil1.IndexOf(">Pagina successiva") < 0)
                    { sidagir = false; }

                    // Each entry is found by its image style; moving one character past the marker
                    // guarantees the next search finds the following entry. Skipping six
                    // characters after "href=" also passes the opening quote.
                    while (chil1.IndexOf("<img style=\"float:left;margin:0px 5px 0px 0px;border:0;") >= 0)
                    {
                        // ecco il title di ogni loa IMAGE di ogni film
                        chil1 = chil1.Substring(chil1.IndexOf("<img style=\"float:left;margin:0px 5px 0px 0px;border:0;") + 1);

                        // l'url del link nell'immagine
                        chil1 = chil1.Substring(chil1.IndexOf("href=") + 6);
                        string url2 = chil1.Substring(0, chil1.IndexOf("\""));

                        // The title is the first text after the next ">", up to the following "<".
                        chil1 = chil1.Substring(chil1.IndexOf(">") + 1);
                        string title = chil1.Substring(0, chil1.IndexOf("<"));

                        // Plain substring test, so a short nome such as "on" also matches "Lost
                        // Ones".
                        if (title.ToLowerInvariant().IndexOf(nome.ToLowerInvariant()) >= 0)
                        { caricalinkstreamingtelefilm(url2); }
                    }

                }
            }
            catch
            { }
        }

        /// <summary>
        /// Reads the selected entry of the series list and runs each site search in a fixed order:
        /// mangacine, mangastreamtv, linkstreaming, then scrivicercacartoni.
        /// </summary>
        public void cercatelefilm()
        {
            try
            {
                // These replacements are written back into the visible text box.
                mio.telef.textBox1.Text = mio.telef.textBox1.Text.Replace("-", "");
                mio.telef.textBox1.Text = mio.telef.textBox1.Text.Replace("'", " ");
                // With no selection, SelectedItem is null, ToString throws, and nothing is
                // searched.
                string stringhe = mio.telef.listBox1.SelectedItem.ToString();
                string inglese = "";

                // An entry has the form "english|||italian|!|other", with both tails optional; the
                // English name is whatever precedes the first marker present, or the whole entry.
                if (stringhe.IndexOf("|||") >= 0)
                { inglese = stringhe.Substring(0, stringhe.IndexOf("|||")); }
                else
                {
                    if (stringhe.IndexOf("|!|") >= 0)
                    { inglese = stringhe.Substring(0, stringhe.IndexOf("|!|")); }
                    else
                    { inglese = stringhe; }
                }
                
                // Pairs of spaces are deleted outright rather than reduced to one: "a  b" becomes
                // "ab" and "a   b" becomes "a b". Remaining spaces then become underscores.
                inglese = inglese.Replace("  ", "");
                inglese = inglese.Replace(" ", "_");
                
                if (stringhe.IndexOf("|||") >= 0)
                {
                    // The Italian name lies between "|||" and an optional "|!|". For "Lost|||Lost
                    // IT|!|Lost X" this gives "Lost IT" for mangacine and "Lost X" for
                    // mangastreamtv.
                    string italia = stringhe.Substring(stringhe.IndexOf("|||") + 3);
                    if (italia.IndexOf("|!|") >= 0)
                    {
                        italia = italia.Substring(0, italia.IndexOf("|!|"));
                    }
                    cercastreamingmangacine(italia);
                }
                if(stringhe.IndexOf("|!|")>=0)
                {
                    string italia = stringhe.Substring(stringhe.IndexOf("|!|") + 3);
                    cercastreamingmangastreamtv(italia);
                }
                // Underscores go back to spaces for linkstreaming, while scrivicercacartoni gets
                // the underscored form; underscores already in the entry also turn into spaces
                // here.
                string ilriturnoinit = inglese.Replace("_", " ");
                cercalinkstreaming(ilriturnoinit);

                scrivicercacartoni(inglese);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Decides whether basex matches the query in ricercax. Words are split on single spaces
        /// and each is a case-insensitive substring test against basex.
        /// </summary>
        private bool controllaparole(string basex, string ricercax)
        {
            bool ritorna = false;

            try
            {
                // The word count is the number of spaces plus one, so a double space yields an
                // empty word, and an empty word always matches because IndexOf of an empty string
                // returns 0.
                int contaparol = 0;

                string ric = ricercax;
                while (ric.IndexOf(" ") >= 0)
                {
                    ric = ric.Substring(ric.IndexOf(" ") + 1);
                    contaparol++;
                }
                contaparol++;

                // One or two words must all be found: "dr house" matches "Dr. House". Longer
                // queries need more than two hits: "la casa di carta" against "Casa di Carta"
                // finds casa, di and carta, which is 3, so it matches.
                if (contaparol <= 2)
                {
                    string chil = "";

                    ric = ricercax;
                    int ok = 0;

                    while (ric.IndexOf(" ") >= 0)
                    {
                        chil = ric.Substring(0, ric.IndexOf(" "));
                        ric = ric.Substring(ric.IndexOf(" ") + 1);
                        if (basex.ToLowerInvariant().IndexOf(chil.ToLowerInvariant()) >= 0)
                            ok++;
                    }
                    // The last word has no following space, so it is tested after the loop.
                    if (basex.ToLowerInvariant().IndexOf(ric.ToLowerInvariant()) >= 0)
                        ok++;
                    if (contaparol == ok)
                    { ritorna = true; }
                }
                else
                {
                    string chil = "";

                    ric = ricercax;
                    int ok = 0;

                    while (ric.IndexOf(" ") >= 0)
                    {
                        chil = ric.Substring(0, ric.IndexOf(" "));
                        ric = ric.Substring(ric.IndexOf(" ") + 1);
                        if (basex.ToLowerInvariant().IndexOf(chil.ToLowerInvariant()) >= 0)
                            ok++;
                    }
                    if (basex.ToLowerInvariant().IndexOf(ric.ToLowerInvariant()) >= 0)
                        ok++;
                    if (ok > 2)
                    {
                        ritorna = true;
                    }
                }
            }
            catch
            { }

            // A null argument throws inside the try and yields false.
            return ritorna;
        }


        /// <summary>
        /// Loads the guardafilm index page named after the first character of the main search box
        /// and opens the detail page of every title that matches the search words.
        /// </summary>
        private void cercastreamingguardafilm()
        {
            try
            {
                string iniziot = mio.textBox1.Text;
                // The initial keeps its case; an empty search box throws here and ends the search.
                string iniziale = mio.textBox1.Text.Substring(0, 1);
                string lasito = "http://www.guardafilm.net/" + iniziale + ".htm";

                Stream objStreamDaWeb = null;
                WebRequest objRequestDaWeb = WebRequest.Create(lasito);
                WebResponse objResponseDaWeb = objRequestDaWeb.GetResponse();
                objStreamDaWeb = objResponseDaWeb.GetResponseStream();
                StreamReader oReader = new StreamReader(objStreamDaWeb, System.Text.Encoding.UTF8);
                string chil1 = oReader.ReadToEnd();
                oReader.Close();
                objStreamDaWeb.Close();

                

                while (chil1.IndexOf("<font color=\"#423732\">") >= 0)
                {
                    // Skipping five characters lands inside the marker, so the next search finds
                    // the following one.
                    chil1 = chil1.Substring(chil1.IndexOf("<font color=\"#423732\">") + 5);

                    string temptitle = "";

                    // Text between successive ">" and "<" is taken until a piece of at least six
                    // characters appears, which skips whitespace and short fragments between the
                    // marker and the title.
                    while (temptitle.Length < 6)
                    {
                        chil1 = chil1.Substring(chil1.IndexOf(">") + 1);
                        temptitle = chil1.Substring(0, chil1.IndexOf("<"));
                    }

                    // Titles containing "PAG. " are never tested.
                    if (temptitle.IndexOf("PAG. ") < 0)
                    {
                        bool ok = controllaparole(temptitle, iniziot);

                        if (ok)
                        {
                            string tagok = "href=";
                            // The first href after the title is used, skipping its opening quote.
                            chil1 = chil1.Substring(chil1.IndexOf(tagok) + tagok.Length + 1);
                            string temp2 = chil1.Substring(0, chil1.IndexOf("\""));

                            // cercadentroguardafilm clears the shared list itself, so each
                            // matching title's links are passed to the results separately.
                            cercadentroguardafilm(temp2, iniziot);
                        }
                    }
                }
               
            }
            catch
            { }
               
        }

        /// <summary>
        /// Scans a guardafilm detail page, where each title opens a "&lt;p&gt;&lt;b&gt;" block, and
        /// lists every link in the blocks whose title matches ricnome.
        /// </summary>
        private void cercadentroguardafilm(string urx, string ricnome)
        {
            try
            {
                listoneriscine.Clear();

                string urlx = urx;
                Stream objStream = null;
                WebRequest objRequest = WebRequest.Create(urlx);
                WebResponse objResponse = objRequest.GetResponse();
                objStream = objResponse.GetResponseStream();
                StreamReader oReader = new StreamReader(objStream, System.Text.Encoding.UTF8);
                string chil1 = oReader.ReadToEnd();
                oReader.Close();
                objStream.Close();


                while (chil1.IndexOf("<p><b>") >= 0)
                {
                    chil1 = chil1.Substring(chil1.IndexOf("<p><b>") + 6);

                    string ricasx = "";
                    string chx = chil1;
                    string ches = "";
                    // Gathers the HTML from this marker to the next ones until the text after a
                    // marker is at least four characters long, so short following blocks are kept
                    // with this title. For the last block no later marker exists, Substring
                    // throws, and the catch passes on the list gathered so far.
                    while (ches.Length < 4)
                    { 
                        ricasx = ricasx + " " + chx.Substring(0, chx.IndexOf("<p><b>"));
                        chx = chx.Substring(chx.IndexOf("<p><b>") + 6);
                        ches = chx.Substring(0, chx.IndexOf("<"));
                    }

                    string title = "";
                    title = chil1.Substring(0, chil1.IndexOf("<"));
                    title = trasf(title);

                    // Only titles longer than four characters after trasf are tested.
                    if (title.Length > 4)
                    {
                        bool ok = controllaparole(title, ricnome);
                        if (ok)
                        {
                            string tagok = "href=";
                            // Each href in the gathered HTML gives one "title (url)" line; one
                            // character is skipped past "href=" for the quote.
                            while (ricasx.IndexOf(tagok) >= 0)
                            {
                                ricasx = ricasx.Substring(ricasx.IndexOf(tagok) + tagok.Length + 1);
                                string stringok = ricasx.Substring(0, ricasx.IndexOf("\""));
                                listoneriscine.Add(title + " (" + stringok + ")");
                            }
                            listoneriscine.Add("**********************");
                        }
                    }
                }
                inserisciinlistarisultati(listoneriscine);
            }
            catch
            {
                inserisciinlistarisultati(listoneriscine);
            }
        }

        /// <summary>
        /// Scans the single filmpertutti A-Z list, in which one line up to "&lt;br" can hold
        /// several anchors for the same film.
        /// </summary>
        private void filmpertutti()
        {
            try
            {
                listoneriscine.Clear();

                string nomerico = mio.textBox1.Text;
                string urlx = "http://filmpertutti.com/lista-film-in-streaming-a-z/";
                Stream objStream = null;
                WebRequest objRequest = WebRequest.Create(urlx);
                WebResponse objResponse = objRequest.GetResponse();
                objStream = objResponse.GetResponseStream();
                StreamReader oReader = new StreamReader(objStream, System.Text.Encoding.UTF8);
                string chil1 = oReader.ReadToEnd();
                oReader.Close();
                objStream.Close();

                while (chil1.IndexOf("<a class=\"postlink\"") >= 0)
                {
                    // The pass reads the whole line, and then moves past its "<br", so each line
                    // is scanned once.
                    chil1 = chil1.Substring(chil1.IndexOf("<a class=\"postlink\"")+1);
                    string datii = chil1;
                    string chilf = "";
                    // A page with no "<br" after the anchor throws here; the catch still passes on
                    // what was collected.
                    chilf = datii.Substring(0, datii.IndexOf("<br"));
                    bool trovato = false;

                    while (chilf.IndexOf("a class=\"postlink\"") >= 0)
                    {
                        chilf = chilf.Substring(chilf.IndexOf("a class=\"postlink\"") + 1);

                        // Skipping six characters after "href" passes both "=" and the opening
                        // quote.
                        chilf = chilf.Substring(chilf.IndexOf("href") + 6);
                        string lurl = chilf.Substring(0, chilf.IndexOf("\""));

                        chilf = chilf.Substring(chilf.IndexOf(">") + 1);
                        string titx = chilf.Substring(0, chilf.IndexOf("<"));

                        // Once an anchor on the line matches, it and every later anchor on that
                        // line are added, but earlier ones are not. With anchors A, B and C where
                        // B matches, B and C are listed.
                        if (!trovato)
                            trovato = controllaparole(titx, nomerico);

                        if (trovato)
                            listoneriscine.Add(titx + " (" + lurl + ")");
                    }

                    if (trovato)
                        listoneriscine.Add("**********************");
                    chil1 = chil1.Substring(chil1.IndexOf("<br"));
                }

                inserisciinlistarisultati(listoneriscine);
            }
            catch
            {
                inserisciinlistarisultati(listoneriscine);
            }

        }

        /// <summary>
        /// For every search hit it opens the post and lists each megavideo link. A failing post
        /// ends the search, and the links of the posts before it are still shown.
        /// </summary>
        private void cercastreamingitalianstreaming()
        {
            try
            {
                listoneriscine.Clear();

                // Only spaces are turned into "+"; other characters go into the query unchanged.
                string urlx = "http://www.italiafilmstreaming.com/?s=" + mio.textBox1.Text.Replace(" ", "+");
                Stream objStream = null;
                WebRequest objRequest = WebRequest.Create(urlx);
                WebResponse objResponse = objRequest.GetResponse();
                objStream = objResponse.GetResponseStream();
                StreamReader oReader = new StreamReader(objStream, System.Text.Encoding.UTF8);
                string chil1 = oReader.ReadToEnd();
                oReader.Close();
                objStream.Close();

                string origin = chil1;
                
                // A first pass counts the hits to size the progress bar; the second pass restarts
                // from the saved page text.
                int runtcount = 0;
                while (chil1.IndexOf("<h3 id=\"post") >= 0)
                {
                    runtcount++;
                    chil1 = chil1.Substring(chil1.IndexOf("<h3 id=\"post") + 3);
                }
                mio.progressBar1.Maximum = runtcount;
                mio.progressBar1.Value = 0;


                chil1 = origin;
                while (chil1.IndexOf("<h3 id=\"post") >= 0)
                {
                    chil1 = chil1.Substring(chil1.IndexOf("<h3 id=\"post") + 3);
                    chil1 = chil1.Substring(chil1.IndexOf("href=") + 6);
                    urlx = chil1.Substring(0, chil1.IndexOf("\""));

                    chil1 = chil1.Substring(chil1.IndexOf(">")+1);
                    string titolo = chil1.Substring(0, chil1.IndexOf("<"));
                    string rititolo = titolo;

                    objRequest = WebRequest.Create(urlx);
                    objResponse = objRequest.GetResponse();
                    objStream = objResponse.GetResponseStream();
                    oReader = new StreamReader(objStream, System.Text.Encoding.UTF8);
                    string chilok = oReader.ReadToEnd();
                    oReader.Close();
                    objStream.Close();

                    while (chilok.IndexOf("megavideo.com") >= 0)
                    {
                        chilok = chilok.Substring(chilok.IndexOf("megavideo.com"));
                        // vedo dove sta il link spunt
                        string chilspunto = "http://www." + chilok.Substring(0, chilok.IndexOf("\""));
                        // in seconda analisi lo titto...
                        chilok = chilok.Substring(chilok.IndexOf(">") + 1);
                        string chilinsidetitolo = chilok.Substring(0, chilok.IndexOf("<"));

                        // non li metto perche' solo la litera del film si vede...
                        if (chilinsidetitolo.IndexOf("Guarda ") < 0)
                        {
                            chilinsidetitolo = chilinsidetitolo.Replace("&#8215;", "X");
                            chilinsidetitolo = chilinsidetitolo.Replace("&#215;", "X");
                            titolo = titolo + " (" + chilinsidetitolo + ")";
                        }
                        
                        titolo = titolo + " (" + chilspunto + ")";
                        listoneriscine.Add(titolo);
                        // Resetting to the saved title keeps each line to the post title plus its
                        // own link parts.
                        titolo = rititolo;
                    }
                    listoneriscine.Add("**********************");
                    mio.progressBar1.PerformStep();
                }
                inserisciinlistarisultati(listoneriscine);
            }
            catch
            {
                inserisciinlistarisultati(listoneriscine);
            }
        }

        /// <summary>
        /// Searches one results page, npg, of the site and then calls itself for the next page
        /// while the pager shows more, so each page's list is cleared and passed on separately.
        /// </summary>
        private void cercastreamingvedogratis(int npg)
        {
            try
            {
                listoneriscine.Clear();

                string urlx = "http://watch.altervista.org/blog/?s=" + mio.textBox1.Text.Replace(" ", "+") + "&paged=" + npg.ToString();
                Stream objStream = null;
                WebRequest objRequest = WebRequest.Create(urlx);
                WebResponse objResponse = objRequest.GetResponse();
                objStream = objResponse.GetResponseStream();
                StreamReader oReader = new StreamReader(objStream, System.Text.Encoding.UTF8);
                string chil1 = oReader.ReadToEnd();
                oReader.Close();
                objStream.Close();

                string origin = chil1;

                // controllo se ci sono + pagine
                bool nonfinito = false;
                // The pager text is read as "Page X of Y:". The current number loses its spaces,
                // and the total is read up to the colon; the two are compared as strings, so "Page
                // 2 of 5:" continues to page 3.
                if (chil1.IndexOf("<span class=\"pages\">") >= 0)
                {
                    string estremi = chil1.Substring(chil1.IndexOf("<span class=\"pages\">"));
                    estremi = estremi.Substring(estremi.IndexOf("Page ")+5);
                    string pagcur = estremi.Substring(0, estremi.IndexOf("of"));
                    pagcur = pagcur.Replace(" ", "");
                    estremi = estremi.Substring(estremi.IndexOf("of ") + 3);
                    string pagot = estremi.Substring(0, estremi.IndexOf(":"));
                    if (pagcur != pagot)
                        nonfinito = true;
                }

                // funz per prendere link stream
                int runtcount = 0;
                // Posts are counted first to size the progress bar, and then scanned again from
                // the saved text.
                while (chil1.IndexOf("<div class=\"post-meta\"") >= 0)
                {
                    runtcount++;
                    chil1 = chil1.Substring(chil1.IndexOf("<div class=\"post-meta\"") + 3);
                }
                mio.progressBar1.Maximum = runtcount;
                mio.progressBar1.Value = 0;


                chil1 = origin;
                while (chil1.IndexOf("<div class=\"post-meta\"") >= 0)
                {
                    chil1 = chil1.Substring(chil1.IndexOf("<div class=\"post-meta\"") + 3);

                    chil1 = chil1.Substring(chil1.IndexOf("href=") + 6);
                    urlx = chil1.Substring(0, chil1.IndexOf("\""));

                    // Skipping seven characters past "title=" passes the quote. "Streaming : " is
                    // removed before "Streaming " because removing the shorter one first would
                    // leave ": " behind.
                    chil1 = chil1.Substring(chil1.IndexOf("title=") + 7);
                    string titolo = chil1.Substring(0, chil1.IndexOf("\""));
                    titolo = titolo.Replace("Streaming : ", "");
                    titolo = titolo.Replace("Streaming ", "");
                    string rititolo = titolo;


                    // A post that fails to load or parse is skipped without a separator, and the
                    // progress bar still steps.
                    try
                    {
                        objRequest = WebRequest.Create(urlx);
                        objResponse = objRequest.GetResponse();
                        objStream = objResponse.GetResponseStream();
                        oReader = new StreamReader(objStream, System.Text.Encoding.UTF8);
                        string chilok = oReader.ReadToEnd();
                        oReader.Close();
                        objStream.Close();
                        // The link region starts at ">Vedi ", or else 30 characters before the
                        // first "megavideo". If neither is found, or that start would be negative,
                        // Substring throws and the post is skipped.
                        if (chilok.IndexOf(">Vedi ") >= 0)
                            chilok = chilok.Substring(chilok.IndexOf(">Vedi "));
                        else
                            chilok = chilok.Substring(chilok.IndexOf("megavideo") - 30);
                        // The region ends before the embedded player, or else before the first
                        // script type attribute.
                        if (chilok.IndexOf("<object ") >= 0)
                            chilok = chilok.Substring(0, chilok.IndexOf("<object "));
                        else
                            chilok = chilok.Substring(0, chilok.IndexOf("type=\"text/javascript\""));


                        while (chilok.IndexOf("href=") >= 0)
                        {
                            chilok = chilok.Substring(chilok.IndexOf("href=") + 6);
                            string chilspunto = chilok.Substring(0, chilok.IndexOf("\""));

                            chilok = chilok.Substring(chilok.IndexOf(">")+1);
                            string chilinsidetitolo = chilok.Substring(0, chilok.IndexOf("<"));
                            // Each link gives "post title --> link text" through trasf, with the
                            // url appended in brackets afterwards.
                            titolo = titolo + " --> " + chilinsidetitolo;

                            titolo = trasf(titolo);
                            titolo = titolo + " (" + chilspunto + ")";
                            listoneriscine.Add(titolo);
                            titolo = rititolo;
                        }
                        listoneriscine.Add("**********************");
                    }
                    catch
                    { }
                    mio.progressBar1.PerformStep();
                }
                inserisciinlistarisultati(listoneriscine);

                // One recursive call per remaining page, made only after this page's results were
                // passed on.
                if (nonfinito)
                {
                    npg++;
                    cercastreamingvedogratis(npg);
                }


            }
            catch
            {

                // A failure outside the per-post catch, such as the first download, passes nothing
                // from this page and just fills the progress bar.
                mio.progressBar1.Value = mio.progressBar1.Maximum;
            }
        }


    }
}
