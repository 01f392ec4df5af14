/*
 * Runs background chores for the main form held in mio. It shows a timed splash with one of
 * fifteen random quotes, then closes it and reveals the form. It scrapes genre archive pages
 * through a local cache into listBox4, and runs a web search spell check that colours pictureBox1
 * and may start cercafilm. It also builds the month lists shown in listBox5 and listBox6. Every
 * method reads and writes the form's controls and flags directly and ends in a catch that swallows
 * all exceptions, so a failure shows only as a list or indicator left part done. crealistamesi
 * depends on trailermesigiafatto, ricercamesi and oraadesso being set on the form before it runs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using System.Threading;

namespace GuardaQuelCAZZOkeVUOI
{
    partial class Threadsniffa
    {

        /// <summary>
        /// The form whose controls, flags and helper methods every method here reads and writes; it
        /// is set once by the constructor and never replaced.
        /// </summary>
        private Form1 mio;
        private List<string> listoneriscine = new List<string>();
        
        /// <summary>
        /// Only stores the form and does no other setup. If m is null, the first access to mio in
        /// any method throws inside that method's catch, and the method quietly does nothing.
        /// </summary>
        public Threadsniffa(Form1 m)
        {
            mio = m;
            
        }

        /// <summary>
        /// Shows one randomly chosen quote in label1 of aki, waits, then closes aki and brings the
        /// main form to full opacity. Thread.Sleep blocks the calling thread for 9 or 19 seconds,
        /// so nothing after this call on the same thread runs until the wait ends.
        /// </summary>
        public void inizio()
        {
            try
            {
                string va = "";
                // Random.Next(15) returns 0 to 14 inclusive, so exactly one of the fifteen
                // branches below always runs and va is never left empty when label1 is set.
                Random r = new Random();
                int k = r.Next(15);

                if (k == 0)
                {
                    va = "Io ce l'ho tnt con sto mondo x' vede tutto ma nn parla, " +
                    "passa inosservato accanto a 1 dramma basta ke nn perde il suo programma.." +
                    " io cio' ke ho visto mi ha sconvolto abbastanza da girare cn 1 sostanza in ogni " +
                    "circostanza.." + Environment.NewLine + "..Noyz";
                    // Each branch pairs its quote with a companion text stored in aki.pi; the two
                    // are always set together.
                    mio.aki.pi = " Noyz Narcos Welcome to the jungle";
                }

                else if (k == 1)
                {
                    va = "Pensavi che sparassi balle?? BRAVO io sn il drago di puzzle bubble, " +
                    "cm CRASH mi piace rompere le scatole ma riskio le mazzate che nemmeno Double Dragon, " +
                    "sara' x qst ke c'è sempre qlk bloggher ke mi investirebbe come a frogger, gli bukero' le gomme e bye bye.. " +
                    "al limite puo' farmi 1 SEGA MEGA DRIVE.. " + Environment.NewLine + "..Capa Docet";
                    mio.aki.pi = "Abiura di me caparezza";
                }

                else if (k == 2)
                {
                    va = "A Secco se potessi tornare indietro farei stessa merda,stessa testa stesse scarpe " +
                    "stessa faccia di merda NON SI CAMBIA, stessa rabbia stessa GABBIA di pensieri con il sogno di " +
                    "volare in ALTO come gli A E REI, sogno tnt soldi che ci compri tutto, " +
                    "zio ti rendi conto qnt è brutto, la gente ha fame DAPPERTUTTO, scena MUTA il giorno del debutto " +
                    "arrivo ammutolito, SORRISO SCOLPITO QST MANCO M'HANNO CAPITO.." + Environment.NewLine + "..Noyz";
                    mio.aki.pi = "Nel teschio Noyz Narcos";
                }

                else if (k == 3)
                {
                    va = "Porta Vox populi come na vorta c'era lo stornellatore, nn era anda in televisione era parlare alle persone, " +
                    "era mette amore dentro a 1 canzone, sto vicino alla mia gente m'ha insegnato ke a sto mondo SE NN METTI NIENTE NIENTE " +
                    "è PURE IL RISULTATO, non ho MAI RINNEGATO E NN HO MAI SCORDATO OGNI PERSONA ED OGNI FATTO KE M'HANNO SEGNATO" + Environment.NewLine + "..SimoGDB";
                    mio.aki.pi = "Vox populi 2 gdb colle";
                    
                }

                else if (k == 4)
                {
                    va = "Mai leccato il culo di nessuno per svoltare cose" + Environment.NewLine +
                    "secco welcome to the jungle come i gun's and roses" + Environment.NewLine + "..Noyz";
                    mio.aki.pi = "Narcos Black Bandana";
                }

                else if (k == 5)
                {
                    va = "Follow the white rabbit it's the right way turn off the eyes on the world that you got " +
                    "go out on the streets watch the faces of all the people that you can see feel the atmosphere! " +
                    "Taste it and break it! It's not a joke comin' up.." + Environment.NewLine + "..Linea 77";
                    mio.aki.pi = "linea 77 third moon ";
                }

                else if (k == 6)
                {
                    va = "se scoppio questo è un ciao non è un addio se hai un fratello che ti vuole bene quello sono io un nuovo giorno nasce blu " +
                        "come la sorte io inseguo i miei fantasmi e ti abbraccerò due volte uno è per l'amore uno per la forza perderò la strada e " +
                        "troverò la mia salvezza staccarsi non è facile per niente ma va bene il mondo sconosciuto è il mondo che mi appartiene l'importante " +
                        "è non dimenticarsi nella notte conosco l'abbandono la morte di un'amante ogni volta è una violenza ogni volta che saprò di te farò i conti " +
                        "anche con la mia esistenza " + Environment.NewLine + "..Assalti Frontali";
                    mio.aki.pi = "Assalti Frontali - Va Tutto Bene  ";
                }

                else if (k == 7)
                {
                    va = "mi presento sono nato come tanti in un tempo in cui parecchi stenti eran distanti anche i resti eran contanti i ritmi erano costanti e " +
                        "tutti quanti più contenti c'era sempre poco pane ma c'erano anche meno denti si era abbienti ma bastavano pochi abiti si respirava austerity " +
                        "pensi addirittura che era brutto avere i debiti in quei tempi andati poi siamo cambiati, ci siamo adeguati, omologati, catalogati guardi un pò " +
                        "cosa siamo diventati tutti quanti incluso il sottoscritto escluso i presenti  " + Environment.NewLine + "..Frankie hi nrg";
                    mio.aki.pi = "frankie hi nrg direttore";
                }

                else if (k == 8)
                {
                    va = "..Mi frega cazzi tranne che dei ragazzi con cui so cresciuto tra i palazzi a sfondarmi di canne.." + Environment.NewLine + "..Noyz";
                    mio.aki.pi = "noyz narcos gran finale";
                }

                else if (k == 9)
                {
                    va = "Ti do sensazioni che non hai mai provato prima ti faccio volare come quando porto la mia Guenda sulla luna e vola sempre piu' in alto " +
                        "sfida il buio con me ci si riesce con un salto posso trascinarti dentro la mia oscurita' darti tutta la disperazione della mia città, " +
                        "posso darti tutto il freddo che c'ho in testa se vuoi la calma l'avrai se no sarà tempesta un massiccio sa distinguere quello che do " + Environment.NewLine + "..Colle der Fomento";
                    mio.aki.pi = "colle der fomento quello che ti do";
                }

                else if (k == 10)
                {
                    va = "Lezione prima ingoia seconda ancora ingoia c'è sempre un motivo per andare in paranoia se vuoi morire muori niente di male per quanto mi " +
                        "riguarda sono accanito a vivere e volare" + Environment.NewLine + "..Assalti Frontali";
                    mio.aki.pi = "assalti frontali banditi";
                }

                else if (k == 11)
                {
                    va = "Io valgo zero e non chiamarmi artista, ma cazzaro, è chiaro? Io sono cazzaro alla radice, sono felice nella fece, dovrei piangere ed invece... " +
                        "Sono malato, ma da un lato non do fiato a vittimismi, un Mirko con tutti i crismi, Licia kiss me. Ambisco all'Oscar, ma quello degli aforismi" + Environment.NewLine + "..Caparezza";
                    mio.aki.pi = "caparezza Jodellavitanonhocapitouncazz";
                }

                else if (k == 12)
                {
                    va = "Benvenuti brutti figli di puttana truceklan la crew che stà per strada sette giorni a settimana fumo meglio del ketama strisce sulla porcellana il teschio in fiamme sotto la bandana tu e la tua befana state buoni sfoggi oro senza bigliettoni conto i giorni, mo ragiono a macchina da soldi tutti intorno ai golden boys  sanguisughe that's noyz sudo e sputo sangue da una vita questo è truceboys! senti amico, noi non c'avemo un cazzo da spartire tu non mi impartire più lezioni prova a sparire c'hanno detto il mondo è tuo io c'ho creduto un po troppo sogno un gran botto" + Environment.NewLine + "..Noyz";
                    mio.aki.pi = "noyz golden boys";
                }

                else if (k == 13)
                {
                    va = "Guardo un mondo così marcio dallo scorcio del finestrino di una volante distante da ogni ombra di luce io mi sforzo la sfondo è quello è sempre più truce " + Environment.NewLine + "..Noyz";
                    mio.aki.pi = "noyz bodega";
                }

                else if (k == 14)
                {
                    va = "Nuovi orizzonti, nuove sfide, è un ciclo che si conclude, nuove strade per chi procede sull'asfalto, il buio ha avvolto il resto del cammino, hai scelto il mio destino e adesso portami lontano. Lascio che sia tu a guidarmi a condurmi altrove, perché mi aspettano altri dubbi, nuove insidie, altre prove. Saprò sentire la tua voce anche se tace, sarò capace di inoltrarmi in posti senza luce, in mezzo a volti mai visti, trucchi tra illusionisti, ricorda questo esisto solo perchè esisti. Manifesto un legame profondo più dell'oceano il suono che mi accompagna oltre la terra di nessuno insieme camminiamo nel buio fino alla fine  " + Environment.NewLine + "..Don Kaos";
                    mio.aki.pi = "kaos cose preziose";
                }

                // The label is written once, after the branch chain, so it receives exactly the
                // one quote chosen for this call.
                mio.aki.label1.Text = va;
                // k <= 0 can only mean k == 0, because Next never returns a negative value. The
                // first quote stays up for 9000 ms, and the other fourteen stay for 19000 ms.
                if (k <= 0)
                    Thread.Sleep(9000);
                else
                    Thread.Sleep(19000);
                // Closing aki, clearing unavoltasola and restoring Opacity all happen only after
                // the wait. If any earlier line throws, the empty catch skips all three, and the
                // main form keeps its previous opacity.
                mio.aki.Close();
                mio.unavoltasola = false;
                mio.Opacity = 1;
            }
            catch
            {

            }
        }

        public bool semaforovai = true;

        /// <summary>
        /// Fetches or loads from cache 39 archive pages for the genre selected in comboBox1 and
        /// appends each new title to listBox4. progressBar2 steps after every page. A title is
        /// checked only against what listBox4 already holds, so one seen on an earlier page is
        /// skipped, while one repeated within the same page is added each time.
        /// </summary>
        public void ricercageneri()
        {
            try
            {
                // Cache files live in a GEN folder under Program.pr. The folder is created first
                // so the StreamWriter below can open files in it.
                if (!Directory.Exists(Program.pr + "\\GEN"))
                    Directory.CreateDirectory(Program.pr + "\\GEN");

                // The list and the bar are reset on every call, so each genre search starts from
                // an empty list.
                mio.listBox4.Items.Clear();
                mio.progressBar2.Value = 0;

                int fine = 40;

                mio.progressBar2.Maximum = fine;
                List<string> aggiuntecorr = new List<string>();

                // The strict comparison against fine runs pages 1 through 39; page 40 is never
                // requested.
                for (int i = 1; i < fine; i++)
                {
                    string risultato = "";
                    // The cache name joins the genre text, _pg_ and the page number: genre horror
                    // on page 3 gives horror_pg_3.iii. When that file exists, no network request
                    // is made for the page. If nothing is selected, SelectedItem.ToString throws
                    // and the catch below ends the search.
                    if (!File.Exists(Program.pr + "\\GEN\\" + mio.comboBox1.SelectedItem.ToString() + "_pg_" + i + ".iii"))
                    {
                        // The page number and the genre text go into the query string unescaped.
                        string url = "http://www.movieplayer.it/film/archivio/?pagina=" + i + "&genere=" + mio.comboBox1.SelectedItem.ToString();
                        Stream resposeStream = null;
                        WebRequest request3 = WebRequest.Create(url);

                        WebResponse response3 = request3.GetResponse();
                        resposeStream = response3.GetResponseStream();
                        StreamReader reader3 = new StreamReader(resposeStream, Encoding.UTF8);
                        risultato = reader3.ReadToEnd();

                        reader3.Close();
                        resposeStream.Close();

                        StreamWriter st = new StreamWriter(Program.pr + "\\GEN\\" + mio.comboBox1.SelectedItem.ToString() + "_pg_" + i + ".iii");
                        // The first line written is today's short date, followed by the raw page,
                        // so the cache file holds one extra line before the markup.
                        st.WriteLine(DateTime.Now.ToShortDateString());
                        st.Write(risultato);
                        st.Close();
                    }
                    else
                    {
                        // A cached page is used whatever its age. ReadToEnd returns the date line
                        // together with the markup, so the parse treats that line as plain text
                        // before the first marker.
                        StreamReader st = new StreamReader(Program.pr + "\\GEN\\" + mio.comboBox1.SelectedItem.ToString() + "_pg_" + i + ".iii");
                        risultato = st.ReadToEnd();
                        st.Close();
                    }
                    // Each pass cuts the text to two characters past the marker start, so the same
                    // marker is not found again and the loop ends once none remain. From there it
                    // skips past href plus five characters and then past the next >. Everything up
                    // to the following < becomes the title.
                    while (risultato.IndexOf("<div class=\"divtitolo\" >") >= 0)
                    {
                        risultato = risultato.Substring(risultato.IndexOf("<div class=\"divtitolo\" >") + 2);
                        risultato = risultato.Substring(risultato.IndexOf("href") + 5);
                        risultato = risultato.Substring(risultato.IndexOf(">") + 1);
                        string u = risultato.Substring(0, risultato.IndexOf("<"));
                        // trasf runs before the duplicate check, so comparisons are made on its
                        // output, not on the raw page text.
                        u = trasf(u);

                        bool ag = true;
                        // A linear scan of listBox4 for each title, using string ==, which is
                        // ordinal and case sensitive. Titles that differ only in case both get
                        // added.
                        foreach (object o in mio.listBox4.Items)
                        {
                            string s = o.ToString();

                            if (s == u)
                                ag = false;

                        }
                        if (ag)
                            aggiuntecorr.Add(u);

                    }
                    // This loop starts where the first one stopped, because risultato was already
                    // cut past the last divtitolo block. Only archive_single blocks after that
                    // point are read. The title comes from the title attribute: it skips title=
                    // plus its opening quote, seven characters, and ends at the closing quote.
                    while (risultato.IndexOf("<div class=\"archive_single") >= 0)
                    {
                        risultato = risultato.Substring(risultato.IndexOf("<div class=\"archive_single") + 2);
                        risultato = risultato.Substring(risultato.IndexOf("href") + 5);
                        risultato = risultato.Substring(risultato.IndexOf("title=") + 7);
                        string u = risultato.Substring(0, risultato.IndexOf("\""));
                        u = trasf(u);

                        bool ag = true;
                        foreach (object o in mio.listBox4.Items)
                        {
                            string s = o.ToString();

                            if (s == u)
                                ag = false;

                        }
                        if (ag)
                            aggiuntecorr.Add(u);
                    }

                    // New titles reach listBox4 only after both loops finish the page. This is why
                    // the scan above cannot catch duplicates within a single page.
                    foreach (string titolo in aggiuntecorr)
                    {
                        mio.listBox4.Items.Add(titolo);
                    }
                    aggiuntecorr.Clear();
                    // Each page gets one bar step and one numeraris call, and numeraris runs once
                    // more after the last page.
                    mio.progressBar2.PerformStep();
                    mio.numeraris();
                }
                mio.numeraris();
            }
            catch
            {
                // Any failure ends all remaining pages at once. Examples are a missing < or quote
                // that gives Substring a length of -1, a network error, or no genre selected. The
                // bar is forced to full, and titles already added stay in listBox4.
                mio.progressBar2.Value = mio.progressBar2.Maximum;
            }

        }

        /// <summary>
        /// Sends the text of textBox1 to the search service and turns the reply into a spelling
        /// indicator. It goes red with the suggested spelling in linkLabel1 when the page offers
        /// one, and green with .. when it does not. In the green case, if faiankericerca is set,
        /// the flag is cleared, the indicator switches to the magnifier image and cercafilm runs.
        /// </summary>
        public void controlla()
        {
            try
            {
                string txt = mio.textBox1.Text;
                // Only spaces are turned into +; every other character goes into the query exactly
                // as typed.
                txt = txt.Replace(" ", "+");
                string url = "http://www.google.it/search?source=ig&hl=it&rlz=1G1GGLQ_ITIT367&=&q=" + txt + "&btnG=Cerca+con+Google&meta=lr%3D&aq=f&oq=";
                // The inner catch covers the request and the parse, and the outer one covers
                // reading textBox1 and building the address. Both swallow everything, so after a
                // failure pictureBox1 and linkLabel1 keep whatever they showed before.
                try
                {
                    Stream resposeStream = null;
                    WebRequest request3 = WebRequest.Create(url);

                    WebResponse response3 = request3.GetResponse();
                    resposeStream = response3.GetResponseStream();
                    StreamReader reader3 = new StreamReader(resposeStream, Encoding.UTF8);
                    string risultato = reader3.ReadToEnd();

                    reader3.Close();
                    resposeStream.Close();

                    // The phrase is searched in a lower-cased copy so any capitalisation matches.
                    // The index found there is used to cut the original text, which lines up
                    // because ToLowerInvariant maps character for character without changing the
                    // length.
                    if (risultato.ToLowerInvariant().IndexOf("forse cercavi:") >= 0)
                    {
                        risultato = risultato.Substring(risultato.ToLowerInvariant().IndexOf("forse cercavi:"));
                        // After the phrase, the text jumps past the first spell> and its six
                        // characters, where the suggestion text begins.
                        risultato = risultato.Substring(risultato.IndexOf("spell>") + 6);
                        // The suggestion ends at the first &nbsp;. If that marker is missing,
                        // Substring throws and the inner catch leaves the controls unchanged.
                        mio.ricforse = risultato.Substring(0, risultato.IndexOf("&nbsp;"));
                        // Only bare <a>, <i> and <b> tags and their closing tags are removed. A
                        // tag that carries attributes stays in ricforse and shows in linkLabel1.
                        mio.ricforse = mio.ricforse.Replace("</a>", "");
                        mio.ricforse = mio.ricforse.Replace("</i>", "");
                        mio.ricforse = mio.ricforse.Replace("</b>", "");

                        mio.ricforse = mio.ricforse.Replace("<a>", "");
                        mio.ricforse = mio.ricforse.Replace("<i>", "");
                        mio.ricforse = mio.ricforse.Replace("<b>", "");

                        mio.pictureBox1.BackColor = System.Drawing.Color.Red;
                        mio.linkLabel1.Text = mio.ricforse;
                    }
                    else
                    {
                        // Second case: the page reports results shown for another spelling. The
                        // suggestion is cut the same way but ends at </nobr> instead of &nbsp;.
                        if (risultato.ToLowerInvariant().IndexOf("risultati visualizzati") >=0)
                        {
                            risultato = risultato.Substring(risultato.ToLowerInvariant().IndexOf("risultati visualizzati"));
                            risultato = risultato.Substring(risultato.IndexOf("spell>") + 6);
                            mio.ricforse = risultato.Substring(0, risultato.IndexOf("</nobr>"));
                            mio.ricforse = mio.ricforse.Replace("</a>", "");
                            mio.ricforse = mio.ricforse.Replace("</i>", "");
                            mio.ricforse = mio.ricforse.Replace("</b>", "");

                            mio.ricforse = mio.ricforse.Replace("<a>", "");
                            mio.ricforse = mio.ricforse.Replace("<i>", "");
                            mio.ricforse = mio.ricforse.Replace("<b>", "");

                            // The last character of the cut text is dropped. If the cut is empty,
                            // the length becomes -1, Substring throws, and the inner catch leaves
                            // the controls unchanged.
                            mio.ricforse = mio.ricforse.Substring(0, mio.ricforse.Length - 1);
                            mio.pictureBox1.BackColor = System.Drawing.Color.Red;
                            mio.linkLabel1.Text = mio.ricforse;
                        }
                        else
                        {
                            mio.pictureBox1.BackColor = System.Drawing.Color.Green;
                            mio.linkLabel1.Text = "..";
                            // cercafilm runs only when neither suggestion phrase was found. The
                            // flag is cleared before the call, so one setting of faiankericerca
                            // leads to at most one search, even if controlla runs again.
                            if (mio.faiankericerca)
                            {
                                mio.pictureBox1.BackColor = System.Drawing.Color.Transparent;
                                mio.pictureBox1.Image = GuardaQuelCAZZOkeVUOI.Properties.Resources.lente_ingrandimento;
                                mio.faiankericerca = false;

                                cercafilm();
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Builds every month from January 2001 up to the current month and fills listBox5 with
        /// them, newest first, on the first call only. It also works out the listing address for
        /// the month in mio.oraadesso. When ricercamesi is set, it then downloads that page and
        /// replaces listBox4 with the film titles found on it.
        /// </summary>
        public void crealistamesi()
        {
            try
            {
                IList<Mesimiei> mesii = new List<Mesimiei>();


                // The twelve abbreviations also form the file-name part of the listing address, so
                // their spelling matters for the download.
                string[] mesi = new string[12] { "gen", "feb","mar","apr","mag","giu","lug","ago","set","ott","nov","dic"};

                
                DateTime d = DateTime.Now;
                int finea = d.Year;
                // Each year from 2001 to the current one adds up to twelve entries. If the current
                // year is 2003 and the month is March, 2001 and 2002 give 24 entries and 2003 adds
                // three, 27 in all.
                for (int i = 2001; i <= finea; i++)
                {
                    foreach (string mese in mesi)
                    {
                        Mesimiei m = new Mesimiei();

                        // The chain of ifs maps each abbreviation to its full Italian name and
                        // month number. Exactly one matches per pass, so every entry gets all four
                        // fields.
                        if (mese.CompareTo("gen") == 0)
                        {
                            m.NomeUrl = mese;
                            m.NomeVero = "Gennaio";
                            m.Numero = 1;
                            m.Anno = i;
                        }
                        if (mese.CompareTo("feb") == 0)
                        {
                            m.NomeUrl = mese;
                            m.NomeVero = "Febbraio";
                            m.Numero = 2;
                            m.Anno = i;
                        }
                        if (mese.CompareTo("mar") == 0)
                        {
                            m.NomeUrl = mese;
                            m.NomeVero = "Marzo";
                            m.Numero = 3;
                            m.Anno = i;
                        }
                        if (mese.CompareTo("apr") == 0)
                        {
                            m.NomeUrl = mese;
                            m.NomeVero = "Aprile";
                            m.Numero = 4;
                            m.Anno = i;
                        }
                        if (mese.CompareTo("mag") == 0)
                        {
                            m.NomeUrl = mese;
                            m.NomeVero = "Maggio";
                            m.Numero = 5;
                            m.Anno = i;
                        }
                        if (mese.CompareTo("giu") == 0)
                        {
                            m.NomeUrl = mese;
                            m.NomeVero = "Giugno";
                            m.Numero = 6;
                            m.Anno = i;
                        }
                        if (mese.CompareTo("lug") == 0)
                        {
                            m.NomeUrl = mese;
                            m.NomeVero = "Luglio";
                            m.Numero = 7;
                            m.Anno = i;
                        }
                        if (mese.CompareTo("ago") == 0)
                        {
                            m.NomeUrl = mese;
                            m.NomeVero = "Agosto";
                            m.Numero = 8;
                            m.Anno = i;
                        }
                        if (mese.CompareTo("set") == 0)
                        {
                            m.NomeUrl = mese;
                            m.NomeVero = "Settembre";
                            m.Numero = 9;
                            m.Anno = i;
                        }
                        if (mese.CompareTo("ott") == 0)
                        {
                            m.NomeUrl = mese;
                            m.NomeVero = "Ottobre";
                            m.Numero = 10;
                            m.Anno = i;
                        }
                        if (mese.CompareTo("nov") == 0)
                        {
                            m.NomeUrl = mese;
                            m.NomeVero = "Novembre";
                            m.Numero = 11;
                            m.Anno = i;
                        }
                        if (mese.CompareTo("dic") == 0)
                        {
                            m.NomeUrl = mese;
                            m.NomeVero = "Dicembre";
                            m.Numero = 12;
                            m.Anno = i;
                        }
                        // Months after the current one in the current year are dropped, while the
                        // current month itself is kept.
                        if (!(m.Anno == d.Year && m.Numero > d.Month))
                            mesii.Add(m);
                    }
                }
                string pr = "";

                
                List<string> listat = new List<string>();

                foreach (Mesimiei sw in mesii)
                {
                    // The flag is checked for each entry, so listBox5 is filled only on the first
                    // call. Later calls still run the loop because it is also what finds pr.
                    if (!mio.trailermesigiafatto)
                    {
                        listat.Add(sw.NomeVero + "  (" + sw.Anno + ")");
                    }



                    // pr is built from the abbreviation and the year; mag with 2009 gives a page
                    // named cinema_mag2009.htm. If oraadesso lies outside the built range, pr
                    // stays empty, and the request below throws into the catch.
                    if (sw.Anno == mio.oraadesso.Year && sw.Numero == mio.oraadesso.Month)
                    {
                        pr = "http://filmup.leonardo.it/cinema_" + sw.NomeUrl + sw.Anno + ".htm";
                    }
                }

                // Walking listat backwards puts the newest month at the top of listBox5.
                for (int i = listat.Count - 1; i >= 0; i--)
                {
                    mio.listBox5.Items.Add(listat[i]);
                }


                // Set after the list is filled, so a throw before this line leaves the flag false
                // and the next call builds listBox5 again.
                mio.trailermesigiafatto = true;

                // listBox4 is cleared before the download, so a failed request or parse leaves it
                // empty.
                if (mio.ricercamesi)
                {
                    mio.listBox4.Items.Clear();

                    Stream resposeStream = null;
                    WebRequest request3 = WebRequest.Create(pr);

                    WebResponse response3 = request3.GetResponse();
                    resposeStream = response3.GetResponseStream();
                    // This page is decoded as UTF-7, unlike the UTF-8 used by the other downloads
                    // here.
                    StreamReader reader3 = new StreamReader(resposeStream, Encoding.UTF7);
                    string risultato = reader3.ReadToEnd();

                    reader3.Close();
                    resposeStream.Close();
                    // Everything from the end-of-content marker on is dropped before parsing. If
                    // the marker is missing, IndexOf gives -1, Substring throws, and the method
                    // ends with listBox4 empty.
                    risultato = risultato.Substring(0, risultato.IndexOf("contenuto FilmUP.com end"));
                    // Each pass moves only one character past the class marker start, which is
                    // enough to stop the same marker matching again, so the loop ends.
                    while (risultato.IndexOf("class=\"filmup\"") >= 0)
                    {
                        string titolo = "";
                        risultato = risultato.Substring(risultato.IndexOf("class=\"filmup\"") + 1);
                        int poss1 = risultato.IndexOf("<img src=");
                        int poss2 = risultato.IndexOf("<br");

                        // An entry counts as a title only when a <br comes before the next <img
                        // src=. If no <img src= remains, poss1 is -1 and nothing is smaller, so
                        // every later entry is skipped. If no <br remains but an image does, poss2
                        // is -1 and the entry is taken.
                        if (poss2 < poss1)
                        {

                            // The title is the text between the next > and the following <, which
                            // may be empty.
                            risultato = risultato.Substring(risultato.IndexOf(">") + 1);
                            titolo = risultato.Substring(0, risultato.IndexOf("<"));

                            List<string> abbreviazioni = new List<string>();
                            abbreviazioni.Add("Gen");
                            abbreviazioni.Add("Feb");
                            abbreviazioni.Add("Mar");
                            abbreviazioni.Add("Apr");
                            abbreviazioni.Add("Mag");
                            abbreviazioni.Add("Giu");
                            abbreviazioni.Add("Lug");
                            abbreviazioni.Add("Ago");
                            abbreviazioni.Add("Set");
                            abbreviazioni.Add("Ott");
                            abbreviazioni.Add("Nov");
                            abbreviazioni.Add("Dic");

                            // Empty titles and titles equal to a month abbreviation, compared
                            // without case, are dropped, so an entry reading gen or GEN is not
                            // listed. Titles are not checked against each other for duplicates.
                            if (!string.IsNullOrEmpty(titolo))
                            {
                                bool valido = true;
                                foreach (string mese in abbreviazioni)
                                {
                                    if (mese.ToLowerInvariant() == titolo.ToLowerInvariant())
                                        valido = false;
                                }

                                if (valido)
                                    mio.listBox4.Items.Add(titolo);
                            }

                        }
                    }
                    // numeraris runs once after the whole page is parsed, not once per title.
                    mio.numeraris();


                }

            }
            catch
            {
                
            }

        }

        /// <summary>
        /// Builds every month from January 2010 up to the current month and appends them to
        /// listBox6, newest first, followed by two fixed entries. No flag guards it and listBox6 is
        /// not cleared here, so each call appends another full set.
        /// </summary>
        public void crealistamesiDVD()
        {
            try
            {
                IList<Mesimiei> mesii = new List<Mesimiei>();


                string[] mesi = new string[12] { "gen", "feb", "mar", "apr", "mag", "giu", "lug", "ago", "set", "ott", "nov", "dic" };


                DateTime d = DateTime.Now;
                int finea = d.Year;
                for (int i = 2010; i <= finea; i++)
                {
                    foreach (string mese in mesi)
                    {
                        Mesimiei m = new Mesimiei();

                        if (mese.CompareTo("gen") == 0)
                        {
                            m.NomeUrl = mese;
                            m.NomeVero = "Gennaio";
                            m.Numero = 1;
                            m.Anno = i;
                        }
                        if (mese.CompareTo("feb") == 0)
                        {
                            m.NomeUrl = mese;
                            m.NomeVero = "Febbraio";
                            m.Numero = 2;
                            m.Anno = i;
                        }
                        if (mese.CompareTo("mar") == 0)
                        {
                            m.NomeUrl = mese;
                            m.NomeVero = "Marzo";
                            m.Numero = 3;
                            m.Anno = i;
                        }
                        if (mese.CompareTo("apr") == 0)
                        {
                            m.NomeUrl = mese;
                            m.NomeVero = "Aprile";
                            m.Numero = 4;
                            m.Anno = i;
                        }
                        if (mese.CompareTo("mag") == 0)
                        {
                            m.NomeUrl = mese;
                            m.NomeVero = "Maggio";
                            m.Numero = 5;
                            m.Anno = i;
                        }
                        if (mese.CompareTo("giu") == 0)
                        {
                            m.NomeUrl = mese;
                            m.NomeVero = "Giugno";
                            m.Numero = 6;
                            m.Anno = i;
                        }
                        if (mese.CompareTo("lug") == 0)
                        {
                            m.NomeUrl = mese;
                            m.NomeVero = "Luglio";
                            m.Numero = 7;
                            m.Anno = i;
                        }
                        if (mese.CompareTo("ago") == 0)
                        {
                            m.NomeUrl = mese;
                            m.NomeVero = "Agosto";
                            m.Numero = 8;
                            m.Anno = i;
                        }
                        if (mese.CompareTo("set") == 0)
                        {
                            m.NomeUrl = mese;
                            m.NomeVero = "Settembre";
                            m.Numero = 9;
                            m.Anno = i;
                        }
                        if (mese.CompareTo("ott") == 0)
                        {
                            m.NomeUrl = mese;
                            m.NomeVero = "Ottobre";
                            m.Numero = 10;
                            m.Anno = i;
                        }
                        if (mese.CompareTo("nov") == 0)
                        {
                            m.NomeUrl = mese;
                            m.NomeVero = "Novembre";
                            m.Numero = 11;
                            m.Anno = i;
                        }
                        if (mese.CompareTo("dic") == 0)
                        {
                            m.NomeUrl = mese;
                            m.NomeVero = "Dicembre";
                            m.Numero = 12;
                            m.Anno = i;
                        }
                        // Same cut-off as in crealistamesi: months after the current month of the
                        // current year are left out, and the current month stays.
                        if (!(m.Anno == d.Year && m.Numero > d.Month))
                            mesii.Add(m);
                    }
                }

                List<string> listat = new List<string>();

                foreach (Mesimiei sw in mesii)
                {
                    
                    // Each entry has the form full month name, two spaces, then the year in
                    // brackets, for example Marzo  (2012).
                    listat.Add(sw.NomeVero + "  (" + sw.Anno + ")");
                    
                }

                // Reverse order puts the current month first, so the oldest generated entry,
                // Gennaio 2010, ends up just above the fixed ones.
                for (int i = listat.Count - 1; i >= 0; i--)
                {
                    mio.listBox6.Items.Add(listat[i]);
                }

                // This fixed entry has one space before its bracket, while the generated entries
                // have two. Any code matching listBox6 text must allow for both forms.
                mio.listBox6.Items.Add("Dicembre (2009)");

                // Always added last, after the oldest month, so it is the final item in listBox6.
                mio.listBox6.Items.Add("Tutti (ordinati per visioni ultima settimana");


            }
            catch
            {

            }

        }
    }
}
