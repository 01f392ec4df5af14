/*
 * Downloads web pages over HTTP and pulls titles and links out of their HTML by cutting strings
 * with repeated IndexOf and Substring calls, then fills list boxes and progress bars on the form
 * held in mio and on its telef form. cercaclassifica turns the checked radio button, and sometimes
 * a combo box, into a chart page and passes it to one of two parsers, both of which refill
 * listBox4. The search methods build a query URL from textBox1. They run a counting pass over the
 * page to size progressBar1, then a second pass that collects entries; linkcorretto filters one
 * site's post titles against the query. The suggestion methods build sorted catalogues in telef's
 * list boxes, and the second-source methods merge their entries into lines already there. Every
 * method catches all exceptions, most with an empty handler, so a failed request or a missing
 * marker ends the method quietly and keeps whatever it had already added.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace GuardaQuelCAZZOkeVUOI
{
    partial class Threadsniffa
    {
        /// <summary>
        /// Clears listBox4, downloads urix as UTF-8, and adds one title for each row of the first
        /// table that has the exact opening tag below. A row's title is the text after the first
        /// '&gt;' that follows href=, or if the row has no href=, after the first '&gt;' that
        /// follows style=. The title runs to the next '&lt;' and goes through trasf. Rows with
        /// neither attribute add nothing.
        /// </summary>
        void inseriscilinkclassifica(string urix)
        {
       
            try
            {
                // The list is cleared before the download, so a failed request leaves listBox4
                // empty rather than showing the previous chart.
                mio.listBox4.Items.Clear();
                Stream objStream = null;
                WebRequest objRequest;
                WebResponse objResponse;
                StreamReader objReader;
                objRequest = WebRequest.Create(urix);
                objResponse = objRequest.GetResponse();
                objStream = objResponse.GetResponseStream();
                objReader = new StreamReader(objStream, System.Text.Encoding.UTF8);
                string strText = objReader.ReadToEnd();
                objReader.Close();
                objStream.Close();

                // Only pages that contain this exact table tag are parsed; any other page leaves
                // the list empty.
                if (strText.IndexOf("<table cellpadding=1 cellspacing=0 border=0 class='base' WIDTH=100%>") >= 0)
                {
                    strText = strText.Substring(strText.IndexOf("<table cellpadding=1 cellspacing=0 border=0 class='base' WIDTH=100%>") + 1);
                    // Cutting at the first </table> after the tag keeps the row scan inside this
                    // one table.
                    strText = strText.Substring(0, strText.IndexOf("</table>"));

                    // Each pass cuts strText to start one character after the current "<tr
                    // class=", so the next IndexOf finds the following row. The loop ends when no
                    // row marker is left.
                    while (strText.IndexOf("<tr class=") >= 0)
                    {
                        strText = strText.Substring(strText.IndexOf("<tr class=") + 1);
                        string riga;
                        // If a row has no closing </tr>, IndexOf gives -1 and Substring throws,
                        // which ends the whole parse and keeps the rows added so far.
                        riga = strText.Substring(0, strText.IndexOf("</tr>"));
                        if (riga.IndexOf("href=") >= 0)
                        {
                            // Example: a row with <a href="x.htm">Titolo</a> is cut past "href=",
                            // then past the next '>', and gives "Titolo".
                            riga = riga.Substring(riga.IndexOf("href=") + 1);
                            riga = riga.Substring(riga.IndexOf(">") + 1);
                            string titolo;
                            titolo = riga.Substring(0, riga.IndexOf("<"));
                            titolo = trasf(titolo);
                            mio.listBox4.Items.Add(titolo);
                        }
                        else
                            if (riga.IndexOf("style=") >= 0)
                            {
                                // Rows without a link fall back to the first tag that carries a
                                // style attribute, and take that tag's text in the same way.
                                riga = riga.Substring(riga.IndexOf("style=") + 1);
                                riga = riga.Substring(riga.IndexOf(">") + 1);
                                string titolo;
                                titolo = riga.Substring(0, riga.IndexOf("<"));
                                titolo = trasf(titolo);
                                mio.listBox4.Items.Add(titolo);
                            }
                            
                    }

                }


            }
            catch
            {

            }

        }


        /// <summary>
        /// Parses the chart layout used for radioButton3: it clears listBox4, keeps the page text
        /// between two HTML comment markers, and adds the bold text of each &lt;li&gt; item after
        /// passing it through trasf.
        /// </summary>
        void inseriscilinkclassifica2(string urix)
        {

            try
            {
                mio.listBox4.Items.Clear();
                Stream objStream = null;
                WebRequest objRequest;
                WebResponse objResponse;
                StreamReader objReader;
                objRequest = WebRequest.Create(urix);
                objResponse = objRequest.GetResponse();
                objStream = objResponse.GetResponseStream();
                // This page is decoded as UTF-7, while every other download here is read as UTF-8.
                objReader = new StreamReader(objStream, System.Text.Encoding.UTF7);
                string strText = objReader.ReadToEnd();
                objReader.Close();
                objStream.Close();

                // If the start marker is missing, IndexOf returns -1 and Substring throws. The
                // catch then leaves listBox4 cleared.
                strText = strText.Substring(strText.IndexOf("<!== CORPO CENTRALE>"));
                strText = strText.Substring(0, strText.IndexOf("<!== Frame a destra>"));

                while (strText.IndexOf("<li>") >= 0)
                {
                    // Trace for "<li><b>Song</b>": this cut gives "li><b>Song</b>", the next gives
                    // "b>Song</b>", and the '>' cut gives "Song</b>", so titolo is "Song". Each
                    // item's cut also moves the loop on to the following <li>.
                    strText = strText.Substring(strText.IndexOf("<li>") + 1);
                    strText = strText.Substring(strText.IndexOf("<b>") + 1);
                    strText = strText.Substring(strText.IndexOf(">") + 1);
                    string titolo;
                    titolo = strText.Substring(0, strText.IndexOf("<"));
                    titolo = trasf(titolo);
                    mio.listBox4.Items.Add(titolo);
                }



            }
            catch
            {

            }

        }

        /// <summary>
        /// Picks a chart URL from the form controls and hands it to a parser. Each checked test
        /// overwrites lx, so if several buttons are checked, the last one tested wins. For
        /// radioButton11, comboBox2 picks one of eleven genre pages.
        /// </summary>
        public void cercaclassifica()
        {
            // If no button matches, or if comboBox2's index is outside 0 to 10, lx keeps its
            // earlier value or stays empty. With an empty lx the parser's request fails inside
            // that parser's own try.
            string lx = "";
            
            try
            {
                if (mio.radioButton3.Checked == true)
                    lx = "http://www.hitparadeitalia.it/bof/boi/boi" + mio.comboBox4.SelectedItem.ToString() + ".htm";

                if (mio.radioButton4.Checked == true)
                    lx = "http://www.classifiche-cinema.example/classifichefilmcrit.htm" ;

                if (mio.radioButton5.Checked == true)
                    lx = "http://www.classifiche-cinema.example/classifichefilmpub.htm" ;

                if (mio.radioButton6.Checked == true)
                    lx = "http://www.classifiche-cinema.example/classifichefilm2.htm" ;

                if (mio.radioButton7.Checked == true)
                    lx = "http://www.classifiche-cinema.example/classifichefilm3.htm" ;
            
                  if (mio.radioButton8.Checked == true)
                    lx = "http://www.classifiche-cinema.example/classifichefilm1989.htm" ;
          
                  if (mio.radioButton9.Checked == true)
                    lx = "http://www.classifiche-cinema.example/classifichefilm1999.htm" ;
             
                  if (mio.radioButton10.Checked == true)
                    lx = "http://www.classifiche-cinema.example/classifichefilm2000.htm" ;
              
                if (mio.radioButton11.Checked == true)
                { 
                    // An index of -1 (no selection) or any index above 10 matches none of these
                    // tests and leaves lx unchanged.
                    if (mio.comboBox2.SelectedIndex == 0)
                     lx= "http://www.classifiche-cinema.example/classifichefilmanim.htm" ;

                    if (mio.comboBox2.SelectedIndex == 1)
                      lx= "http://www.classifiche-cinema.example/classifichefilmarte.htm" ;

                    if (mio.comboBox2.SelectedIndex == 2)
                      lx = "http://www.classifiche-cinema.example/classifichefilmavv.htm" ;

                    if (mio.comboBox2.SelectedIndex == 3)
                     lx= "http://www.classifiche-cinema.example/classifichefilmcomm.htm" ;
             
                    if (mio.comboBox2.SelectedIndex == 4)
                      lx= "http://www.classifiche-cinema.example/classifichefilmfant.htm" ;
             
                    if (mio.comboBox2.SelectedIndex == 5)
                      lx= "http://www.classifiche-cinema.example/classifichefilmfs.htm" ;
            
                    if (mio.comboBox2.SelectedIndex == 6)
                      lx= "http://www.classifiche-cinema.example/classifichefilmgial.htm" ;
             
                    if (mio.comboBox2.SelectedIndex == 7)
                      lx= "http://www.classifiche-cinema.example/classifichefilmhor.htm" ;

                    if (mio.comboBox2.SelectedIndex == 8)
                      lx = "http://www.classifiche-cinema.example/classifichefilmnoir.htm" ;

                    if (mio.comboBox2.SelectedIndex == 9)
                      lx= "http://www.classifiche-cinema.example/classifichefilmsport.htm" ;

                    if (mio.comboBox2.SelectedIndex == 10)
                      lx= "http://www.classifiche-cinema.example/classifichefilmviol.htm" ;
                }

                  // Only the radioButton3 page uses the list-item layout. Every other choice, an
                  // empty lx included, goes to the table parser.
                  if(mio.radioButton3.Checked==false)
                     inseriscilinkclassifica(lx);
                  else
                      inseriscilinkclassifica2(lx);
        
                
            }
            catch
            {

            }
        }


        /// <summary>
        /// Searches a video site for the text in textBox1, with its spaces turned into '+'. For
        /// each result block it adds one listBox1 line per "Links" entry, as title (group)
        /// (absolute link), and then a separator line. listBox1 is not cleared here, so new results
        /// are added after any already shown.
        /// </summary>
        public void cercastreamingvideoresearch()
        {
            
            try
            {
                string url;
                url = "http://www.videoresearch.it/ricerca.php?ricerca=" + mio.textBox1.Text.Replace(" ", "+");
                Stream objStream = null;					   
                WebRequest objRequest;							   
                WebResponse objResponse;						   
                StreamReader objReader;						   

                objRequest = WebRequest.Create(url);
                objResponse = objRequest.GetResponse();
                objStream = objResponse.GetResponseStream();
                objReader = new StreamReader(objStream, System.Text.Encoding.UTF8);

                string strText = objReader.ReadToEnd();
                objReader.Close();
                objStream.Close();
                string conta = strText;
                int nrisultati = 0;
                // Each pass steps one character past the marker, so every occurrence is counted
                // once. For example, three result blocks give Maximum 3, matching the three
                // PerformStep calls below.
                while (conta.IndexOf("<td>Titolo: <strong>") >= 0)
                {
                    nrisultati++;
                    conta=conta.Substring(conta.IndexOf("<td>Titolo: <strong>") +1);
                }

                mio.progressBar1.Maximum = nrisultati;
                mio.progressBar1.Value = 0;
               
                while (strText.IndexOf("<td>Titolo: <strong>") >= 0)
                {
                    strText = strText.Substring(strText.IndexOf("<td>Titolo: <strong>") + 1);
                    // risultato is this result's text up to its first </table>, and titolo is the
                    // text inside its first <strong> tag.
                    string risultato = strText.Substring(0, strText.IndexOf("</table>"));
                    string titolo = "";
                    risultato = risultato.Substring(risultato.IndexOf("<strong>"));
                    risultato = risultato.Substring(risultato.IndexOf(">") + 1);
                    titolo = risultato.Substring(0, risultato.IndexOf("<"));
                    // Each pass moves to the next "Links" and takes gruppo as the text up to the
                    // next '<'. Then +6 skips the five characters of href= and the opening quote,
                    // and the link is the path up to the closing quote. Example: Links HD</b><a
                    // href="go.php?id=3"> gives gruppo "Links HD" and the site root plus
                    // "go.php?id=3". Cutting past the href moves the next search onward.
                    while (risultato.IndexOf("Links") >= 0)
                    {
                        risultato = risultato.Substring(risultato.IndexOf("Links"));
                        string gruppo = risultato.Substring(0, risultato.IndexOf("<"));
                        risultato = risultato.Substring(risultato.IndexOf("href=") + 6);
                        string link = "http://www.videoresearch.it/" + risultato.Substring(0, risultato.IndexOf("\""));
                        mio.listBox1.Items.Add(titolo + " (" + gruppo + ") (" + link + ")");

                    }
                    
                    // The bar steps once per result block, after all of that block's links and
                    // before the separator.
                    mio.progressBar1.PerformStep();
                    mio.listBox1.Items.Add("******************************");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true when enough query words occur inside title words, compared
        /// case-insensitively by substring. parole counts the words in the query. Queries of up to 3
        /// words need every word matched, and longer queries need any 3. For example, "il re leone"
        /// gives parole 3 and needs 3 hits, while a 5-word query also needs 3.
        /// </summary>
        bool linkcorretto(string ric, string tit)
        {
            // If ric or tit is null, the first IndexOf throws. The catch then leaves corretto
            // false.
            bool corretto = false;
            try
            {
                // parole is the number of spaces plus one, so "a  b" with two spaces counts 3
                // words. The empty word between the spaces matches any title word, because
                // IndexOf("") returns 0.
                int parole = 1;
                
                List<string>  parolericerca = new List<string>();
                List<string>  paroletitolo = new List<string>();
                while (ric.IndexOf(" ")>=0)
                {
                    parole++;
                    parolericerca.Add(ric.Substring(0,ric.IndexOf(" ")));
                    ric = ric.Substring(ric.IndexOf(" ") + 1);
                }
                parolericerca.Add(ric);
                while (tit.IndexOf(" ") >= 0)
                {
                    paroletitolo.Add(tit.Substring(0, tit.IndexOf(" ")));
                    tit = tit.Substring(tit.IndexOf(" ") + 1);
                }
                paroletitolo.Add(tit);

                int trovate = 0;
                foreach (string parola in parolericerca)
                {
                    foreach (string parolatitolo in paroletitolo)
                    {
                        // The test is a substring test, so the query word "toy" matches the title
                        // word "Toys".
                        if (parolatitolo.ToLowerInvariant().IndexOf(parola.ToLowerInvariant()) >= 0)
                        {
                            trovate++;
                            // break counts each query word at most once, so trovate can never
                            // exceed parolericerca.Count.
                            break;
                        }

                    }
                }
                // Trace: the query "toy story" gives parole 2. Against the title "Toy Story 3",
                // both words hit, so trovate is 2 and the result is true. Against "Toy Soldiers",
                // only one word hits and the result is false.
                if (parole <= 3)
                {
                    if (trovate >= parole) corretto = true;
                }
                else
                {
                    if (trovate >= 3) corretto = true;
                }
               
			   
            }
            catch
            {
            }
            return corretto;
        }

        

        /// <summary>
        /// Searches a blog for textBox1 and collects the links of posts whose block carries a
        /// streaming label and whose title passes linkcorretto. A first pass counts matching posts
        /// to set progressBar1.Maximum. A second pass writes lines into listoneriscine, which is
        /// then passed to inserisciinlistarisultati. The second pass also accepts blocks labelled
        /// "Streaming del film", which the counting pass does not count.
        /// </summary>
        public void cercastreaminglinkstreaming()
        {
            try
            {
                string rf = mio.textBox1.Text.Replace(" ", "+");
                int parole = 1;
                string tr = rf;
                while (tr.IndexOf("+") >= 0)
                {
                    tr = tr.Substring(tr.IndexOf("+") + 1);
                    parole++;
                }
                // Queries of one or two words are wrapped in quotes. parole counts words, so "a+b"
                // gives 2 and is quoted.
                if (parole < 3)
                {
                    rf = "\"" + rf + "\"";
                }
                string url;
                url = "http://www.linkstreaming.com/index.php/index.php?s=" + rf;
                Stream objStream = null;					  
                WebRequest objRequest;							     
                WebResponse objResponse;						   
                StreamReader objReader;						   
               
                objRequest = WebRequest.Create(url);
                objResponse = objRequest.GetResponse();
                objStream = objResponse.GetResponseStream();
                objReader = new StreamReader(objStream, System.Text.Encoding.UTF8);

                string strText = objReader.ReadToEnd();
                objReader.Close();
                objStream.Close();
                string testo = strText;
                int nrisultati = 0;
                // Counting pass for the progress bar. blocco is this post's text up to the next
                // bookmark, the sidebar, or the page end.
                while (testo.IndexOf("rel=\"bookmark\"") >= 0)
                {
                    testo = testo.Substring(testo.IndexOf("rel=\"bookmark\"") + 1);
                    string blocco = "";

                    if (testo.IndexOf("rel=\"bookmark\"") >= 0)
                    {
                        blocco = testo.Substring(0, testo.IndexOf("rel=\"bookmark\""));
                    }
                    else
                        if (testo.IndexOf("<!-- begin sidebar -->") >= 0)
                        {
                            blocco = testo.Substring(0, testo.IndexOf("<!-- begin sidebar -->"));
                        }
                        else
                            blocco = testo;

                    if (blocco.IndexOf("Streaming:") >= 0 || blocco.IndexOf("Streaming Film Gratis:") >= 0)
                    {
                        // Cutting testo itself here moves the outer search past the title.
                        // Example: rel="bookmark">Streaming : Up</a> gives titolo "Up" once the
                        // prefix is removed.
                        testo = testo.Substring(testo.IndexOf(">") + 1);
                        string titolo = testo.Substring(0, testo.IndexOf("<"));
                        titolo = titolo.Replace("Streaming : ", "");
                        if (linkcorretto(mio.textBox1.Text, titolo) == true)
                          nrisultati++;
                    }
                }

                mio.progressBar1.Maximum = nrisultati;
                mio.progressBar1.Value = 0;
                testo = strText;
                // listoneriscine is cleared here, so the list passed on holds only this search's
                // lines.
                listoneriscine.Clear();




                while (testo.IndexOf("rel=\"bookmark\"") >= 0)
                {
                    testo = testo.Substring(testo.IndexOf("rel=\"bookmark\"") + 1);
                    string blocco = "";

                    if (testo.IndexOf("rel=\"bookmark\"") >= 0)
                    {
                        blocco = testo.Substring(0, testo.IndexOf("rel=\"bookmark\""));
                    }
                    else
                        if (testo.IndexOf("<!-- begin sidebar -->") >= 0)
                        {
                            blocco = testo.Substring(0, testo.IndexOf("<!-- begin sidebar -->"));
                        }
                        else
                            blocco = testo;

                    if (blocco.IndexOf("Streaming:") >= 0 || blocco.IndexOf("Streaming Film Gratis:") >= 0 || blocco.IndexOf("Streaming del film") >= 0)
                    {
                        testo = testo.Substring(testo.IndexOf(">") + 1);
                        string titolo = testo.Substring(0, testo.IndexOf("<"));
                        titolo = titolo.Replace("Streaming : ", "");
                        if (linkcorretto(mio.textBox1.Text, titolo) == true)
                        {
                            if (blocco.IndexOf("Streaming:") >= 0)
                            {
                                // blocco starts at the label that matched, so any anchors before
                                // the label are not collected.
                                blocco = blocco.Substring(blocco.IndexOf("Streaming:"));
                            }
                            else
                                if (blocco.IndexOf("Streaming del film") >= 0)
                                {
                                    // Starts from "Streaming" instead of the full phrase, which
                                    // lands on the first "Streaming" in blocco.
                                    blocco = blocco.Substring(blocco.IndexOf("Streaming"));
                                }
                                else
                                    blocco = blocco.Substring(blocco.IndexOf("Streaming Film Gratis:"));

                            // Links are read only up to the clearing div. If that div is missing,
                            // Substring throws, and the catch ends the search with the posts before.
                            string links = blocco.Substring(0, blocco.IndexOf("<div style=\"clear:both;\">"));
                            // Each anchor gives one line made of the title, the anchor text and
                            // the href in parentheses. Example: <a href="p1.htm">Parte 1</a> in
                            // the post "Up" gives "Up Parte 1 (p1.htm)".
                            while (links.IndexOf("href=") >= 0)
                            {
                                links = links.Substring(links.IndexOf("href=") + 6);
                                string indirizzo = links.Substring(0, links.IndexOf("\""));
                                links = links.Substring(links.IndexOf(">") + 1);
                                string nomelink = links.Substring(0, links.IndexOf("<"));
                                listoneriscine.Add(titolo + " " + nomelink + " (" + indirizzo + ")");
                            }
                            mio.progressBar1.PerformStep();
                            // A separator follows each accepted post's links, right after its
                            // progress step.
                            listoneriscine.Add("******************");
                        }
                        
                    }
                }
                // Results are passed on after both passes complete, or when a post fails, with
                // what the posts before it gave.
                inserisciinlistarisultati(listoneriscine);

               
            }
            catch
            {
                inserisciinlistarisultati(listoneriscine);
            }

        }

        /// <summary>
        /// Builds the anime catalogue in telef.listBox2. It reads the page count from the index
        /// page, then scans every page one second apart for post titles and their addresses. Lines
        /// from the local manga file are added, and the whole list is sorted into the box. The box
        /// is cleared first, so a failure leaves it empty.
        /// </summary>
        void suggerimenticartoni()
        {

            try
            {
                mio.telef.progressBar1.Value = 0;
                mio.telef.listBox2.Items.Clear();

                string url;
                url = "http://cineblog01.com/anime/";
                Stream objStream = null;					   
                WebRequest objRequest;							   
                WebResponse objResponse;						   
                StreamReader objReader;						   

                objRequest = WebRequest.Create(url);
                objResponse = objRequest.GetResponse();
                objStream = objResponse.GetResponseStream();
                objReader = new StreamReader(objStream, System.Text.Encoding.UTF8);

                string strText = objReader.ReadToEnd();
                objReader.Close();
                objStream.Close();
               
                string testo = strText;
                string paginadi = "Pagina 1 di ";
                // Example: "Pagina 1 di 12</span>" gives npagine "12" and pagine 12. Text that is
                // not a number makes int.Parse throw, and the catch then ends the method with
                // listBox2 empty.
                testo = testo.Substring(testo.IndexOf(paginadi)+paginadi.Length);
                string npagine = testo.Substring(0, testo.IndexOf("<"));
                npagine=npagine.Replace(" ","");
                int pagine=int.Parse(npagine);

                mio.telef.progressBar1.Value = 0;
                mio.telef.progressBar1.Maximum = pagine;

                int pagina = 1;
                List<string> linksx = new List<string>();
                while (pagina <= pagine)
                {
                    // The pause and the progress step come before every page, the first page
                    // included, so the bar reaches pagine after the last page.
                    System.Threading.Thread.Sleep(1000);
                    mio.telef.progressBar1.PerformStep();
                    if (pagina != 1)
                    {
                        url = "http://cineblog01.com/anime/?paged=" + pagina.ToString();
                        objRequest = WebRequest.Create(url);
                        objResponse = objRequest.GetResponse();
                        objStream = objResponse.GetResponseStream();
                        objReader = new StreamReader(objStream, System.Text.Encoding.UTF8);

                        strText = objReader.ReadToEnd();
                        objReader.Close();
                        objStream.Close();
                    }
                    // Page 1 reuses the HTML already downloaded to read the count; later pages
                    // overwrite strText before it is copied here.
                    testo = strText;
                    string qua = testo;
                    while (qua.IndexOf("<div id=\"post-title\">") >= 0)
                    {
                        // Stepping 6 characters past the marker is enough for the next search to
                        // find the following post. After the href value, the cuts skip two '>'
                        // characters and read the name up to the next '<'.
                        qua = qua.Substring(qua.IndexOf("<div id=\"post-title\">") + 6);
                        qua = qua.Substring(qua.IndexOf("href=") + 6);
                        string indirizzo = qua.Substring(0, qua.IndexOf("\""));
                        qua = qua.Substring(qua.IndexOf(">") + 1);
                        qua = qua.Substring(qua.IndexOf(">") + 1);
                        string nomeanime = qua.Substring(0, qua.IndexOf("<"));
                        // HTML numeric entities for dashes and quotes are dropped, and &#8217;
                        // becomes an apostrophe.
                        nomeanime = nomeanime.Replace("&#8211;", "");
                        nomeanime = nomeanime.Replace("&#8212;", "");
                        nomeanime = nomeanime.Replace("&#8221;", "");
                        nomeanime = nomeanime.Replace("&#8217;", "'");
                        nomeanime = nomeanime.Replace("&#8222;", "");

                        // The run of spaces pads the name away from the address, and "|||" marks
                        // the line as coming from this source. suggerimenticartoni2 and
                        // suggerimentitelefilm2 test for that marker.
                        linksx.Add(nomeanime + "                                                                           |||" + indirizzo);
                    }

                   
                    pagina++;
                }
                try
                {
                    // Lines from the manga file under Program.pr are added as they are. If the
                    // file is missing or unreadable, the inner catch skips it and the web entries
                    // are still shown.
                    StreamReader sr = new StreamReader(Program.pr + "\\manga");

                    string line;

                    while ((line = sr.ReadLine()) != null)
                    {
                        linksx.Add(line);
                    }
                    sr.Close();
                }
                catch
                {
                }
                // The web entries and the file lines are sorted together with the default string
                // comparer, so they mix by name.
                linksx.Sort();
                foreach (string itru in linksx)
                {
                    mio.telef.listBox2.Items.Add(itru);

                }


            }
            catch
            {

            }

        }


        /// <summary>
        /// Merges a second anime index into telef.listBox2. It copies the current items, then, for
        /// each entry on the page, either adds the entry's address to the first line whose text
        /// contains the title, ignoring case, or adds a new line. Finally it sorts the list and
        /// replaces the box's contents. With an empty box, every entry becomes a new line.
        /// </summary>
        void suggerimenticartoni2()
        {

            try
            {
                mio.telef.progressBar1.Value = 0;
               
                
                string url;
                url = "http://film-stream.tv/anime/";
                Stream objStream = null;					  
                WebRequest objRequest;							 
                WebResponse objResponse;						   
                StreamReader objReader;						   

                objRequest = WebRequest.Create(url);
                objResponse = objRequest.GetResponse();
                objStream = objResponse.GetResponseStream();
                objReader = new StreamReader(objStream, System.Text.Encoding.UTF8);

                string strText = objReader.ReadToEnd();
                objReader.Close();
                objStream.Close();
                
                List<string> listaprec = new List<string>();

                foreach(object o in mio.telef.listBox2.Items)
                {
                  listaprec.Add( o.ToString());
                }

                string testo = strText;
                int nvoci = 0;
                // This counting pass only sizes the progress bar. The second loop below walks the
                // same markers and takes one step per entry.
                while (testo.IndexOf("<p><strong>›› <") >= 0)
                {
                    testo = testo.Substring(testo.IndexOf("<p><strong>›› <") + 1);
                    nvoci++;
                }
                mio.telef.progressBar1.Maximum = nvoci;
                mio.telef.progressBar1.Value = 0;
                testo = strText;

                while (testo.IndexOf("<p><strong>›› <") >= 0)
                {
                    testo = testo.Substring(testo.IndexOf("<p><strong>›› <") + 1);
                    // testo now starts just past href=" (6 characters), so indirizzo is the URL up
                    // to the closing quote.
                    testo = testo.Substring(testo.IndexOf("href=") + 6);
                    string indirizzo = testo.Substring(0, testo.IndexOf("\""));

                    // hop covers this paragraph up to and including the '<' of "</p>". titolo is the
                    // first text node and first is the rest of the text with tags removed.
                    string hop = testo.Substring(0, testo.IndexOf("</p>") + 1);
                    hop = hop.Substring(hop.IndexOf(">") + 1);
                    string titolo = hop.Substring(0, hop.IndexOf("<"));
                    titolo = trasf(titolo);
                    hop = hop.Substring(hop.IndexOf("<") + 1);
                    string first = "";
                    // Trace: u">Lost</a> (2004)</strong></p> gives hop u">Lost</a>
                    // (2004)</strong><, then titolo "Lost". The loop gathers " (2004)" and then an
                    // empty string, so first is " (2004)".
                    while (hop.IndexOf("<") >= 0)
                    {
                        hop = hop.Substring(hop.IndexOf(">") + 1);
                        first = first + hop.Substring(0, hop.IndexOf("<"));
                        hop = hop.Substring(hop.IndexOf("<") + 1);
                    }

                    first = trasf(first);
                    
                    bool match = false;
                    int indice=0;
                    for (int l = 0; l < listaprec.Count; l++)
                    {
                        // Takes the first existing entry that contains titolo, ignoring case. Later
                        // matching entries are never updated.
                        if (listaprec[l].ToLowerInvariant().IndexOf(titolo.ToLowerInvariant()) >= 0)
                        {
                             match = true;
                            indice = l;
                            break;
                        }
                    }
                    if (titolo.Length > 2)
                    {
                        if (match == true)
                        {
                           // A line from the first source has "|||", so it gets only "|!|" and the
                           // new address, for example name|||a.htm|!|b.htm. Any other line,
                           // including one this method added earlier, also gets the description in
                           // first and padding before the address.
                           if( listaprec[indice].IndexOf("|||")>0 )
                                listaprec[indice] = listaprec[indice] + "|!|" + indirizzo;
                           else
                            listaprec[indice] = listaprec[indice] + " " + first + "                                                                                           |!|" + indirizzo;
                        }
                        else
                            listaprec.Add(titolo + " " + first + "                                                                                       |!|" + indirizzo);
                    }

                    mio.telef.progressBar1.PerformStep();
                }

               

               
                
                
                    listaprec.Sort();
                    mio.telef.listBox2.Items.Clear();
                    foreach (string itru in listaprec)
                    {
                        mio.telef.listBox2.Items.Add(itru);

                    }
                    

            }
            catch
            {
            }

        }


        /// <summary>
        /// Merges a TV series list into telef.listBox1 with the same title matching, the same "|||"
        /// and "|!|" line rules, and the same sorting as suggerimenticartoni2.
        /// </summary>
        void suggerimentitelefilm2()
        {

            try
            {
                mio.telef.progressBar1.Value = 0;
                

                string url;
                url = "http://film-stream.tv/serietv/lista-tv/";
                Stream objStream = null;					  
                WebRequest objRequest;							  
                WebResponse objResponse;					
                StreamReader objReader;						  

                objRequest = WebRequest.Create(url);
                objResponse = objRequest.GetResponse();
                objStream = objResponse.GetResponseStream();
                objReader = new StreamReader(objStream, System.Text.Encoding.UTF8);

                string strText = objReader.ReadToEnd();
                objReader.Close();
                objStream.Close();

                List<string> listaprec = new List<string>();

                foreach (object o in mio.telef.listBox1.Items)
                {
                    listaprec.Add(o.ToString());
                }
                
                

                string testo = strText;
                int nvoci = 0;
                // The counting pass uses the plain paragraph marker, while the collecting loop
                // below uses the paragraph marker with a style attribute. Maximum is therefore the
                // plain marker's count.
                while (testo.IndexOf("<p><strong>›› <") >= 0)
                {
                    testo = testo.Substring(testo.IndexOf("<p><strong>›› <") + 1);
                    nvoci++;
                }
                mio.telef.progressBar1.Maximum = nvoci;
                mio.telef.progressBar1.Value = 0;
                testo = strText;

                // Each entry is parsed as in suggerimenticartoni2: the address comes from the href
                // value, titolo from the first text node, and first from the rest of the
                // paragraph's text.
                while (testo.IndexOf("<p style=\"text-align: left;\"><strong>›› <") >= 0)
                {
                    testo = testo.Substring(testo.IndexOf("<p style=\"text-align: left;\"><strong>›› <") + 1);
                    testo = testo.Substring(testo.IndexOf("href=") + 6);
                    string indirizzo = testo.Substring(0, testo.IndexOf("\""));

                    string hop = testo.Substring(0, testo.IndexOf("</p>") + 1);
                    hop = hop.Substring(hop.IndexOf(">") + 1);
                    string titolo = hop.Substring(0, hop.IndexOf("<"));
                    titolo = trasf(titolo);
                    hop = hop.Substring(hop.IndexOf("<") + 1);
                    string first = "";
                    while (hop.IndexOf("<") >= 0)
                    {
                        hop = hop.Substring(hop.IndexOf(">") + 1);
                        first = first + hop.Substring(0, hop.IndexOf("<"));
                        hop = hop.Substring(hop.IndexOf("<") + 1);
                    }

                    first = trasf(first);

                    
                    bool match = false;
                    int indice = 0;
                    for (int l = 0; l < listaprec.Count; l++)
                    {
                        if (listaprec[l].ToLowerInvariant().IndexOf(titolo.ToLowerInvariant()) >= 0)
                        {
                            match = true;
                            indice = l;
                            break;
                        }
                    }
                    if (titolo.Length > 2)
                    {
                        if (match == true)
                        {
                            // A line from the "|||" format gets only the new address. Any other
                            // line also gets the description before the "|!|" marker.
                            if (listaprec[indice].IndexOf("|||") > 0)
                                listaprec[indice] = listaprec[indice] + "|!|" + indirizzo;
                            else
                                listaprec[indice] = listaprec[indice] + " " + first + "                                                                                           |!|" + indirizzo;
                        }
                        else
                            listaprec.Add(titolo + " " + first + "                                                                                       |!|" + indirizzo);
                    }

                    mio.telef.progressBar1.PerformStep();
                }


               


                // The merged list is sorted and replaces listBox1's contents. If an exception
                // occurs before this point, the box keeps its earlier items.
                listaprec.Sort();
                mio.telef.listBox1.Items.Clear();
                foreach (string itru in listaprec)
                {
                    mio.telef.listBox1.Items.Add(itru);

                }

            }
            catch
            {
            }

        }


        
   

      

    }
}
