#!/usr/bin/env python3
"""Stand-in for the web sites the program reads, which are gone or unreachable here.

An HTTP proxy bound to 127.0.0.1 (port as the first argument) that answers every request by its
host and path. Pages are rendered from catalogo.json in the markup the program's parsers look for;
search pages really search the catalogue, and the search engines search every page this server
can serve. Unknown hosts and paths answer 404.
"""
import difflib
import hashlib
import json
import os
import re
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qs, quote

CAT = json.load(open(os.path.join(os.path.dirname(os.path.abspath(__file__)), 'catalogo.json'), encoding='utf-8'))
FILM = CAT['film']

SITI = {}    # host -> function(path, query) -> html, or (html, charset)
INDICI = []  # functions that yield (url, title, text) of the pages a site serves


def sito(*hosts):
    def reg(f):
        for h in hosts:
            SITI[h] = f
        return f
    return reg


def indice(f):
    INDICI.append(f)
    return f


def slug(t):
    return re.sub(r'[^a-z0-9]+', '-', t.lower()).strip('-')


def parole(q):
    return [p for p in re.split(r'[\s+]+', q.lower()) if p]


def html(titolo, corpo):
    return '<html><head><title>%s</title></head><body>\n%s\n</body></html>' % (titolo, corpo)


def cerca_film(q, tipi=('film',)):
    """Catalogue entries of those kinds (films by default) whose title holds every word of the query."""
    w = parole(q)
    return [v for k in tipi for v in CAT[k] if w and all(p in v['titolo'].lower() for p in w)]


def per_anno(elenco):
    return sorted(elenco, key=lambda f: (-f['anno'], f['titolo']))


def cerca_pagine(q):
    """Every servable page holding all the query words, the ones matching in the title first."""
    w = parole(q)
    trovate = []
    for ind in INDICI:
        for url, titolo, testo in ind():
            tutto = (titolo + ' ' + testo + ' ' + url).lower()
            if w and all(p in tutto for p in w):
                trovate.append((-sum(p in titolo.lower() for p in w), url, titolo))
    return trovate


def suggerimento(q):
    titoli = [f['titolo'] for f in FILM]
    vicini = difflib.get_close_matches(q.lower(), [t.lower() for t in titoli], n=1, cutoff=0.75)
    return titoli[[t.lower() for t in titoli].index(vicini[0])] if vicini else None


def motore(q, ordine):
    trovate = cerca_pagine(q)
    trovate.sort(key=lambda r: (r[0], ordine(r[1])))
    return [(u, t) for _, u, t in trovate]


# --- www.film-review.it: the reviews, with the film's links and an embedded player ---

def recensione(f):
    link = ''.join('<li><a href="%s">%s</a></li>\n' % (u, n) for n, u in f['link'])
    corpo = ('<h1>%s</h1>\n<p>Recensione del film %s (%d), %s, regia di %s, con %s.</p>\n'
             '<embed src="%s" width="400" height="300">\n<ul>\n%s</ul>\n<p><a href="/archivio/%s.avi">Scarica il trailer</a></p>\n'
             '<p><a href="http://www.film-review.it/">Tutte le recensioni di film-review</a></p>'
             % (f['titolo'], f['titolo'], f['anno'], f['genere'], f['regista'], ', '.join(f['attori']),
                "http://www.youtube.com/v/" + slug(f["titolo"]), link, slug(f['titolo'])))
    return corpo


@indice
def indice_recensioni():
    for f in FILM:
        yield ('http://www.film-review.it/recensioni/%s.html' % slug(f['titolo']),
               f['titolo'] + ' - Recensione', recensione(f))


def home_recensioni():
    return ''.join('<p><a href="http://www.film-review.it/recensioni/%s.html">%s (%d)</a></p>\n' % (slug(f['titolo']), f['titolo'], f['anno'])
                   for f in FILM) + '<p><a href="http://www.locandine.example/">Le locandine dei film</a></p>'


@indice
def indice_home_recensioni():
    # The home page is listed by its bare address, with no path.
    yield 'http://www.film-review.it', 'film-review', home_recensioni()


@sito('www.film-review.it', 'film-review.it')
def film_review(path, q):
    if path == '/':
        return html('film-review', home_recensioni())
    for u, t, testo in indice_recensioni():
        if urlsplit(u).path == path:
            return html(t, testo)


# --- streaming sites: each post lists a film's links, each search matches the titles ---

def etichetta(f, nome):
    return nome.replace(f['titolo'], '').strip()


def post(url_di, titolo_di, corpo_di, elenco=None):
    """Registers a kind of post: its address, its title and its body, for every film."""
    elenco = elenco or (lambda: FILM)

    @indice
    def ind():
        for f in elenco():
            yield url_di(f), titolo_di(f), corpo_di(f)

    def trova(path):
        for f in elenco():
            if urlsplit(url_di(f)).path == path:
                return html(titolo_di(f), corpo_di(f))
    return trova


def ricerca(q, nome='s', tipi=('film',)):
    return cerca_film(primo(q, nome).replace('"', ''), tipi)


def ricerca_o_ultimi(q):
    """A site's search when the query has s=, else its latest films, newest first."""
    return ricerca(q) if 's' in q else per_anno(FILM)


def elenco_link(f, fmt, sep=''):
    return sep.join(fmt % (u, etichetta(f, n)) for n, u in f['link'])


guardafilm_post = post(lambda f: 'http://www.guardafilm.net/film/%s.htm' % slug(f['titolo']),
                       lambda f: f['titolo'] + ' streaming - GuardaFilm',
                       lambda f: '<p><b>%s</b></p>\n<p>%s</p>\n<p><b>Torna all\'indice</b></p>'
                       % (f['titolo'], elenco_link(f, '<a href="%s">%s</a>', '<br>')))


@sito('www.guardafilm.net')
def guardafilm(path, q):
    m = re.match(r'^/(.)\.htm$', path)
    if m:
        righe = ''.join('<font color="#423732"><b>%s</b></font> <a href="http://www.guardafilm.net/film/%s.htm">Guarda</a><br>\n'
                        % (f['titolo'], slug(f['titolo'])) for f in FILM if f['titolo'].lower().startswith(m.group(1).lower()))
        return html('Film con la lettera ' + m.group(1), '<font color="#423732"><b>PAG. %s</b></font><br>\n%s' % (m.group(1).upper(), righe))
    if path == '/ultimiinseriti.htm':
        return html('Ultimi inseriti', ''.join('<b>%s</b><br>\n' % f['titolo'] for f in per_anno(FILM)))
    return guardafilm_post(path)


LETTERE = {'streaming-italiano-indice': 'a0123456789', 'film-in-streaming-b-c': 'bc', 'film-in-streaming-lettera-wxy': 'wxy'}


@sito('streaming-italiano.blogspot.com')
def streaming_italiano(path, q):
    m = re.match(r'^/2009/09/([a-z0-9-]+)\.html$', path)
    if not m:
        return None
    lettere = LETTERE.get(m.group(1), m.group(1)[-1])
    righe = ''.join(''.join(' <a href="%s">%s</a>' % (u, n) for n, u in f['link']) + '<br />\n'
                    for f in FILM if f['titolo'][0].lower() in lettere)
    return html('Streaming italiano', "<div class='post-body entry-content'>\n%s<div style='clear: both;'></div></div>" % righe)


@indice
def indice_streaming_italiano():
    for f in FILM:
        yield ('http://streaming-italiano.blogspot.com/2009/09/film-in-streaming-lettera-%s.html' % f['titolo'][0].lower(),
               'Film in streaming lettera ' + f['titolo'][0].upper(), f['titolo'] + ' streaming')


cineblog_post = post(lambda f: 'http://cineblog01.com/film/%s/' % slug(f['titolo']),
                     lambda f: f['titolo'] + ' streaming - CineBlog01',
                     lambda f: '<p><strong>Links streaming e download</strong></p>\n<table>\n<tr>%s</tr>\n</table>'
                     % elenco_link(f, '<td>' + f['titolo'] + ' <a href="%s">%s</a></td>'))


@sito('cineblog01.com', 'www.cineblog01.com')
def cineblog(path, q):
    if not path.startswith('/film/'):
        return cineblog_serie(path, q)
    if path == '/film/':
        return html('Risultati', ''.join(
            '<div id="covershot"><a href="http://cineblog01.com/img/%s.jpg"><img src="http://cineblog01.com/img/%s.jpg"></a></div>\n'
            '<div id="post-title"><a href="http://cineblog01.com/film/%s/"><h3>%s</h3></a></div>\n'
            % (slug(f['titolo']), slug(f['titolo']), slug(f['titolo']), f['titolo']) for f in ricerca_o_ultimi(q)))
    return cineblog_post(path)


italiafilm_post = post(lambda f: 'http://www.italiafilmstreaming.com/%s/' % slug(f['titolo']),
                       lambda f: f['titolo'] + ' - Italia Film Streaming',
                       lambda f: elenco_link(f, '<p><a href="%s">Guarda %s</a></p>\n'))


@sito('www.italiafilmstreaming.com')
def italiafilm(path, q):
    if path == '/' and 's' in q:
        return html('Risultati', ''.join('<h3 id="post-%d"><a href="http://www.italiafilmstreaming.com/%s/" rel="bookmark">%s</a></h3>\n'
                                         % (i, slug(f['titolo']), f['titolo']) for i, f in enumerate(ricerca(q))))
    return italiafilm_post(path)


g76_film = post(lambda f: 'http://www.generation76.net/film/%s/' % slug(f['titolo']),
                lambda f: f['titolo'] + ' - Generation76',
                lambda f: '<h2>Streaming Film</h2>\n' + elenco_link(f, '<p style="text-align: center;"><a href="%s">%s</a></p>\n'))
g76_telefilm = post(lambda f: 'http://www.generation76.net/telefilm/%s/' % slug(f['titolo']),
                    lambda f: f['titolo'] + ' telefilm - Generation76',
                    lambda f: '<div id="article">\n%s<a href="http://www.streaming-ital.com/">Streaming Ital</a>\n</div>\n<div id="commentblock"></div>'
                    % elenco_link(f, '<p><a href="%s">%s</a></p>\n'), lambda: CAT['telefilm'])


@sito('www.generation76.net')
def generation76(path, q):
    m = re.match(r'^/(film|telefilm)/$', path)
    if m and 's' in q:
        voci = ricerca(q, tipi=(m.group(1),))
        return html('Search results', '<h2>Search results</h2>\n%s<div id="sidebar"></div>' % ''.join(
            '<div class="entry"><a href="http://www.generation76.net/%s/%s/" title="%s">%s</a></div>\n'
            % (m.group(1), slug(v['titolo']), v['titolo'], v['titolo']) for v in voci))
    return g76_film(path) or g76_telefilm(path)


@sito('filmpertutti.com', 'www.filmpertutti.com')
def filmpertutti(path, q):
    if path == '/lista-film-in-streaming-a-z/':
        return html('Lista film in streaming A-Z', ''.join(
            '<a class="postlink" href="http://filmpertutti.com/%s/">%s</a> %s<br />\n'
            % (slug(f['titolo']), f['titolo'], elenco_link(f, '<a class="postlink" href="%s">%s</a>', ' - ')) for f in FILM))


def streambiz_corpo(f):
    if FILM.index(f) % 2 == 0:
        return ('<p>Scarica o guarda %s: <img src="http://www.film-stream.biz/img/dl.png" alt="download"></p>\n'
                '<table><tbody>\n<tr><td>Link</td><td>Guarda o scarica:</td><td>%s</td></tr>\n</tbody></table>'
                % (f['titolo'], elenco_link(f, '<a href="%s">%s</a>', ' - ')))
    return ('<p>vedi film in streaming</p>\n%s<table width="400" border="0"><tr><td><a href="http://www.film-stream.biz/">Home</a></td></tr></table>'
            % elenco_link(f, '<a href="%s">%s</a><br />\n'))


streambiz_post = post(lambda f: 'http://www.film-stream.biz/%s/' % slug(f['titolo']),
                      lambda f: f['titolo'] + ' - Film Stream', streambiz_corpo)


@sito('www.film-stream.biz', 'film-stream.biz')
def streambiz(path, q):
    if path == '/':
        return html('Risultati', ''.join(
            '<div class="galleryitem"><a href="http://www.film-stream.biz/%s/" title="Permanent Link to %s"><img src="x.jpg"></a><p></p></div>\n'
            % (slug(f['titolo']), f['titolo']) for f in ricerca_o_ultimi(q)))
    return streambiz_post(path)


streamissimo_post = post(lambda f: 'http://streamissimo.altervista.org/blog/%s/' % slug(f['titolo']),
                         lambda f: f['titolo'] + ' - Streamissimo',
                         lambda f: '<p>Link streaming: %s</p>' % elenco_link(f, '<a href="%s">%s</a>', ' - '))


@sito('streamissimo.altervista.org')
def streamissimo(path, q):
    if path == '/blog/index.php' and 's' in q:
        return html('Risultati', ''.join(
            '<div class="dateleft"><img src="cal.png" alt="data"></div>\n<h2><a href="http://streamissimo.altervista.org/blog/%s/">Streaming %s Film Megavideo</a></h2>\n'
            % (slug(f['titolo']), f['titolo']) for f in ricerca(q)))
    return streamissimo_post(path)


@sito('www.videoresearch.it')
def videoresearch(path, q):
    if path == '/ricerca.php':
        return html('Ricerca', ''.join(
            '<table><tr><td>Titolo: <strong>%s</strong></td></tr>\n%s</table>\n'
            % (f['titolo'], ''.join('<tr><td>Links %s: <a href="vai.php?id=%s-%d">guarda</a></td></tr>\n' % (etichetta(f, n), slug(f['titolo']), i)
                                    for i, (n, u) in enumerate(f['link']))) for f in ricerca(q, 'ricerca')))


watch_post = post(lambda f: 'http://watch.altervista.org/blog/%s/' % slug(f['titolo']),
                  lambda f: 'Streaming : ' + f['titolo'],
                  lambda f: '<p>Vedi %s in streaming:</p>\n%s<object width="400"></object>' % (f['titolo'], elenco_link(f, '<a href="%s">%s</a><br />\n')))


@sito('watch.altervista.org')
def watch(path, q):
    if path == '/blog/':
        trovati = ricerca_o_ultimi(q)
        pagina = int(primo(q, 'paged', '1'))
        pagine = max(1, (len(trovati) + 1) // 2) if 's' in q else 1
        return html('Risultati', '<span class="pages">Page %d of %d:</span>\n%s' % (pagina, pagine, ''.join(
            '<div class="post-meta"><a href="http://watch.altervista.org/blog/%s/" title="Streaming : %s">%s</a></div>\n'
            % (slug(f['titolo']), f['titolo'], f['titolo']) for f in (trovati[2 * pagina - 2:2 * pagina] if 's' in q else trovati))))
    return watch_post(path)


def linkstreaming_corpo(f):
    # Posts older than 2010 were written before the theme had the clearing div.
    return '<div class="entry">Streaming: %s%s</div>' % (elenco_link(f, '<a href="%s">%s</a><br />\n'),
                                                        '<div style="clear:both;"></div>' if f['anno'] >= 2010 else '')


linkstreaming_post = post(lambda f: 'http://www.linkstreaming.com/%s/' % slug(f['titolo']),
                          lambda f: 'Streaming : ' + f['titolo'], linkstreaming_corpo)


@sito('www.linkstreaming.com', 'linkstreaming.com')
def linkstreaming(path, q):
    if path == '/index.php/index.php' and 's' in q:
        return html('Risultati', ''.join(
            '<h2><a href="http://www.linkstreaming.com/%s/" rel="bookmark" title="%s">Streaming : %s</a></h2>\n%s\n'
            % (slug(f['titolo']), f['titolo'], f['titolo'], linkstreaming_corpo(f))
            for f in ricerca(q)) + '<!-- begin sidebar -->')
    if path.startswith(('/category/serie-tv/', '/serie/')):
        return linkstreaming_serie(path, q)
    m = re.match(r'^/category/films/page/(\d+)$', path)
    if m:
        n, ultimi = int(m.group(1)), per_anno(FILM)
        return html('Film', ''.join('<img style="float:left;margin:0px 5px 0px 0px;border:0;" src="x.jpg"><a href="http://www.linkstreaming.com/%s/">%s</a>\n'
                                    % (slug(f['titolo']), f['titolo']) for f in ultimi[4 * n - 4:4 * n])
                    + ('<a href="%d">Pagina successiva</a>' % (n + 1) if 4 * n < len(ultimi) else ''))
    return linkstreaming_post(path)


# --- film lists ---

@sito('www.movieplayer.it')
def movieplayer(path, q):
    if path == '/film/archivio/':
        pagina = int(primo(q, 'pagina', '1'))
        scelti = [f for f in FILM if f['genere'] == primo(q, 'genere')][2 * pagina - 2:2 * pagina]
        return html('Archivio film', ''.join('<div class="divtitolo" ><a href="http://www.movieplayer.it/film/%s/">%s</a></div>\n'
                                             % (slug(f['titolo']), f['titolo']) for f in scelti))
    m = re.match(r'^/homevideo/ultime-uscite/(?:(\d+)/(\d+))?$', path)
    if m:
        mese = '%04d-%02d' % (int(m.group(1)), int(m.group(2))) if m.group(1) else __import__('time').strftime('%Y-%m')
        return html('Ultime uscite in DVD', ''.join('<div class="txt18px"><a href="http://www.movieplayer.it/film/%s/">%s</a></div>\n'
                                                    % (slug(f['titolo']), f['titolo']) for f in FILM if f['dvd'] == mese))
    m = re.match(r'^/homevideo/archivio/order/is_null_asc__rank0_asc/page/(\d+)/$', path)
    if m:
        pagina = int(m.group(1))
        return html('Archivio DVD', ''.join('<div class="archive_single"><a href="http://www.movieplayer.it/film/%s/" title="%s">%s</a></div>\n'
                                            % (slug(f['titolo']), f['titolo'], f['titolo']) for f in FILM[5 * pagina - 5:5 * pagina]))


MESI = ['gen', 'feb', 'mar', 'apr', 'mag', 'giu', 'lug', 'ago', 'set', 'ott', 'nov', 'dic']


@sito('filmup.leonardo.it')
def filmup(path, q):
    m = re.match(r'^/cinema_([a-z]{3})(\d{4})\.htm$', path)
    if m and m.group(1) in MESI:
        mese = '%s-%02d' % (m.group(2), MESI.index(m.group(1)) + 1)
        righe = ''.join('<a class="filmup" href="http://filmup.leonardo.it/sc_%s.htm">%s</a><br>\n' % (slug(f['titolo']), f['titolo'])
                        for f in FILM if f['cinema'] == mese)
        return html('Uscite al cinema', '<font class="filmup">%s</font><br>\n%s<img src="http://filmup.leonardo.it/logo.gif">\n'
                    '<!-- contenuto FilmUP.com end -->' % (m.group(1).capitalize(), righe)), 'ascii'


@sito('www.hitparadeitalia.it')
def hitparade(path, q):
    m = re.match(r'^/bof/boi/boi(\d{4})\.htm$', path)
    if m:
        righe = ''.join('<li><b>%s</b> - regia di %s</li>\n' % (f['titolo'], f['regista']) for f in FILM if f['anno'] == int(m.group(1)))
        return html('Box office ' + m.group(1), '<!== CORPO CENTRALE>\n<ol>\n%s</ol>\n<!== Frame a destra>' % righe), 'ascii'


CLASSIFICHE = {'crit': lambda: sorted(FILM, key=lambda f: f['titolo']), 'pub': lambda: per_anno(FILM),
               '2': lambda: sorted(FILM, key=lambda f: f['regista']), '3': lambda: sorted(FILM, key=lambda f: f['genere']),
               '1989': lambda: [f for f in FILM if f['anno'] <= 1989], '1999': lambda: [f for f in FILM if 1990 <= f['anno'] <= 1999],
               '2000': lambda: [f for f in per_anno(FILM) if f['anno'] >= 2000]}
GENERI = {'anim': 'animazione', 'arte': 'drammatico', 'avv': 'avventura', 'comm': 'commedia', 'fant': 'fantasy', 'fs': 'fantascienza',
          'gial': 'thriller', 'hor': 'horror', 'noir': 'thriller', 'sport': 'sport', 'viol': 'azione'}


@sito('www.classifiche-cinema.example')
def classifiche(path, q):
    m = re.match(r'^/classifichefilm(\w+)\.htm$', path)
    if m and (m.group(1) in CLASSIFICHE or m.group(1) in GENERI):
        elenco = CLASSIFICHE[m.group(1)]() if m.group(1) in CLASSIFICHE else [f for f in FILM if f['genere'] == GENERI[m.group(1)]]
        righe = ''.join(('<tr class=riga><td>%d</td><td><a href="http://www.classifiche-cinema.example/film/%s.htm">%s</a></td></tr>\n'
                         if i % 2 == 0 else '<tr class=riga><td>%d</td><td style="font-weight:bold">%s%s</td></tr>\n')
                        % (i + 1, slug(f['titolo']) if i % 2 == 0 else '', f['titolo']) for i, f in enumerate(elenco))
        return html('Classifica', "<table cellpadding=1 cellspacing=0 border=0 class='base' WIDTH=100%%>\n%s</table>" % righe)


@sito('www.filmtv-palinsesto.example')
def palinsesto(path, q):
    if path != '/film-in-tv.php':
        return None
    import datetime
    g = primo(q, 'g')
    giorno = datetime.date(int(g[4:]), int(g[2:4]), int(g[:2])) if g else datetime.date.today()
    righe = ''
    for i, ora in enumerate(['06,30', '09,00', '12,15', '15,00', '18,30', '21,15']):
        f = FILM[(i + giorno.toordinal()) % len(FILM)]
        titolo = ('<a class="linktabella" style="font-size:100%%;" href="http://www.filmtv-palinsesto.example/%s"><b>%s</b></a>' % (slug(f['titolo']), f['titolo'])
                  if i % 2 == 0 else '<span style="letter-spacing: 1px;">Rete %d</span> <span style="letter-spacing: 1px;">%s</span>' % (i, f['titolo']))
        righe += '<tr><td style="width:5%%;">%s</td><td>%s</td></tr>\n' % (ora, titolo)
    return html('Film in TV', '<table>\n%s</table>' % righe), 'iso-8859-1'


# --- actors' filmographies and the posters of the image search ---

def attori():
    return sorted(set(a for f in FILM for a in f['attori']))


def filmografia(attore):
    return [f for f in per_anno(FILM) if attore in f['attori']]


@indice
def indice_filmografie():
    for a in attori():
        yield ('http://www.mymovies.it/filmografia/?a=%s' % slug(a), a + ' filmografia - MYmovies',
               'Filmografia di %s: %s' % (a, ', '.join(f['titolo'] for f in filmografia(a))))


@sito('www.mymovies.it', 'mymovies.it')
def mymovies(path, q):
    if path == '/filmografia/':
        pagina = int(primo(q, 'page', '1'))
        scelti = [a for a in attori() if slug(a) == primo(q, 'a')]
        return scelti and html(scelti[0] + ' filmografia', ''.join(
            '<div style="clear:both; height:10px;"></div><a href="http://www.mymovies.it/film/%s/" title="%s">%s</a>\n'
            % (slug(f['titolo']), f['titolo'], f['titolo']) for f in filmografia(scelti[0])[3 * pagina - 3:3 * pagina]))


@sito('images.google.it')
def immagini(path, q):
    if path == '/images':
        return html('Immagini', ''.join('<div style="display:none"><a href="/imgres?imgurl=http://www.locandine.example/%s.png">'
                                        '<img src="/imgres?imgurl=http://www.locandine.example/%s.png"></a></div>\n'
                                        % (slug(v['titolo']), slug(v['titolo'])) for v in cerca_film(primo(q, 'q'), ('film', 'telefilm', 'cartoni'))))


FONT = {c: int(b, 16) for c, b in zip('ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789', (
    '7bed 7aef 7927 6b6e 79e7 79e4 796f 5bed 7497 1257 5bad 4927 5fed 7b6d 7b6f 7be4 7b79 7bea 79cf 7492 5b6f 5b6a 5bfd 5aad 5a92 72a7 '
    '7b6f 2492 73e7 73cf 5bc9 79cf 79ef 7249 7bef 7bcf').split())}


@sito('www.locandine.example')
def locandina(path, q):
    """A blank poster with the title written on it, drawn as a PNG."""
    import struct
    import zlib
    testo = path.strip('/').rsplit('.', 1)[0].replace('-', ' ').upper()[:24]
    w, h = 4 * len(testo) * 3 + 6, 27
    punti = [[255] * w for _ in range(h)]
    for i, c in enumerate(testo):
        for b in range(15):
            if FONT.get(c, 0) >> (14 - b) & 1:
                for dy in range(3):
                    for dx in range(3):
                        punti[6 + 3 * (b // 3) + dy][3 + 12 * i + 3 * (b % 3) + dx] = 0
    grezzi = b''.join(b'\x00' + bytes(v for p in riga for v in (p, p, p)) for riga in punti)

    def blocco(t, d):
        return struct.pack('>I', len(d)) + t + d + struct.pack('>I', zlib.crc32(t + d))
    return (b'\x89PNG\r\n\x1a\n' + blocco(b'IHDR', struct.pack('>IIBBBBB', w, h, 8, 2, 0, 0, 0))
            + blocco(b'IDAT', zlib.compress(grezzi)) + blocco(b'IEND', b''))


# --- trailers and the encyclopedia ---

@sito('www.youtube.com')
def youtube(path, q):
    if path == '/results':
        cercate = set(parole(primo(q, 'search_query').replace('"', ' ')))
        return html('YouTube', ''.join(
            '<li><a href="/watch?v=%s" class="ux-thumb-wrap" title="%s - trailer italiano"><span class="hovercard-duration">%s</span></a></li>\n'
            % (slug(f['titolo']), f['titolo'], f['durata']) for f in FILM if set(parole(f['titolo'])) <= cercate))


@indice
def indice_wikipedia():
    for f in FILM:
        yield ('http://it.wikipedia.org/wiki/' + f['titolo'].replace(' ', '_'), f['titolo'] + ' - Wikipedia',
               '<p><b>%s</b> e un film del %d diretto da %s, con %s.</p>' % (f['titolo'], f['anno'], f['regista'], ', '.join(f['attori'])))


@sito('it.wikipedia.org')
def wikipedia(path, q):
    for u, t, testo in indice_wikipedia():
        if urlsplit(u).path == path:
            return html(t, testo)


# --- series and cartoons ---

SEZIONI = {'serietv': 'telefilm', 'anime': 'cartoni'}


def sezione_cineblog(v):
    return ''.join('<p><span style="color: #000000;">%s</span></p>\n%s' % (nome, ''.join(
        '<a href="%s">%s</a><br />\n' % (u, n) for n, u in v['link'] if ('megaupload' in u) == (nome == 'Download')))
        for nome in ('Streaming', 'Download')) + '<!-- You can start editing here. -->'


def cineblog_serie(path, q):
    m = re.match(r'^/(serietv|anime)/(?:([a-z0-9-]+)/)?$', path)
    if not m:
        return None
    voci = CAT[SEZIONI[m.group(1)]]
    if m.group(2):
        scelti = [v for v in voci if slug(v['titolo']) == m.group(2)]
        return scelti and html(scelti[0]['titolo'], sezione_cineblog(scelti[0]))
    pagina = int(primo(q, 'paged', '1'))
    return html(m.group(1), ''.join('<div id="post-title"><a href="http://cineblog01.com/%s/%s/"><h3>%s</h3></a></div>\n'
                                    % (m.group(1), slug(v['titolo']), v['titolo']) for v in voci[2 * pagina - 2:2 * pagina])
                + '<span class="pages">Pagina %d di %d</span>' % (pagina, (len(voci) + 1) // 2))


@sito('film-stream.tv', 'www.film-stream.tv')
def film_stream_tv(path, q):
    elenchi = {'/anime/': ('cartoni', '<p>'), '/serietv/lista-tv/': ('telefilm', '<p style="text-align: left;">')}
    if path in elenchi:
        chiave, p = elenchi[path]
        return html('Lista', ''.join('%s<strong>\u203a\u203a <a href="http://film-stream.tv/%s/%s/">%s</a></strong> (%d episodi)</p>\n'
                                     % (p, chiave, slug(v['titolo']), v['titolo'], len(v['link'])) for v in CAT[chiave]))
    m = re.match(r'^/(telefilm|cartoni)/([a-z0-9-]+)/$', path)
    scelti = m and [v for v in CAT[m.group(1)] if slug(v['titolo']) == m.group(2)]
    if scelti:
        return html(scelti[0]['titolo'], '<div class="postdets"><strong>Titolo:</strong> %s<br />\n%s<a href="http://film-stream.tv/">Home</a>\n'
                    '<!-- BEGIN SMOWTION TAG - 468x60 --></div>' % (scelti[0]['titolo'], ''.join(
                        '<a href="%s">%s</a><br />\n' % (u, n) for n, u in scelti[0]['link'])))


GRUPPI = {'0-9': '0123456789', 'a-f': 'abcdef', 'g-l': 'ghijkl', 'm-r': 'mnopqr', 's-z': 'stuvwxyz'}


def linkstreaming_serie(path, q):
    m = re.match(r'^/category/serie-tv/([0-9a-z-]+)/page/(\d+)$', path)
    if m and m.group(1) in GRUPPI:
        voci = [t for t in CAT['telefilm'] if t['titolo'][0].lower() in GRUPPI[m.group(1)]]
        n = int(m.group(2))
        return html('Serie TV', ''.join('<img style="float:left;margin:0px 5px 0px 0px;border:0;" src="x.jpg"><a href="http://www.linkstreaming.com/serie/%s/">%s</a>\n'
                                        % (slug(t['titolo']), t['titolo']) for t in voci[n - 1:n]) + ('<a href="%d">Pagina successiva</a>' % (n + 1) if n < len(voci) else ''))
    m = re.match(r'^/serie/([a-z0-9-]+)/$', path)
    scelti = m and [t for t in CAT['telefilm'] if slug(t['titolo']) == m.group(1)]
    if scelti:
        return html(scelti[0]['titolo'], '<div class="dateright">Serie TV</div>\n%s<rdf:RDF xmlns:trackback="http://madskills.com/public/xml/rss/module/trackback/"></rdf:RDF>'
                    % ''.join('<p>%s: <a href="%s">Guarda</a></p>\n' % (n, u) for n, u in scelti[0]['link']))


# --- live sport events (plain ASCII pages) ---

def eventi_link(e, sito):
    return [l for l in e['link'] if l[0] == sito]


@sito('livetv.ru', 'www.livetv.ru')
def livetv(path, q):
    if path == '/it/allupcoming/':
        righe = ''.join('</tr><tr><td><img src="http://livetv.ru/img/%s.gif" alt="%s"></td><td><a class="live" href="/it/eventinfo/%d/">%s</a><br>'
                        '<span class="evdesc">%s alle %s<br>(%s. %s)</span></td>' % (e['sport'].lower(), e['sport'], e['id'], e['nome'], e['giorno'], e['ora'],
                                                                                  e['sport'], e['torneo']) for e in CAT['eventi'])
        return html('LiveTV', '<span class="date">Oggi e prossimi giorni</span>\n<b>Tutte le diffusioni</b>\n<table><tr><th>Sport</th><th>Evento</th>%s</tr></table>'
                    % righe), 'ascii'
    m = re.match(r'^/it/eventinfo/(\d+)/$', path)
    scelti = m and [e for e in CAT['eventi'] if e['id'] == int(m.group(1))]
    if scelti:
        return html(scelti[0]['nome'], ''.join(
            '<table><tr><td>Link #%d</td><td><img src="x.gif" alt="%s"></td><td class="bitrate">%d kbps</td><td><div style="background-color:#0f0">%s&nbsp;</div></td>'
            '<td><a target="_blank" href="%s">Guarda</a></td><td><span class="graydesc"><b>%s</b> %s</span></td></tr></table>\n'
            % (i + 1, l[2], l[3], l[4], l[6], l[5], l[1]) for i, l in enumerate(eventi_link(scelti[0], 'livetv')))), 'ascii'


@sito('www.rojadirecta.org', 'rojadirecta.org')
def rojadirecta(path, q):
    if path == '/':
        return html('Rojadirecta', '<p>%s</p>\n' % ('Agenda degli eventi sportivi in diretta. ' * 4) + ''.join(
            '<div class="menutitle"><span class="t">%s</span> <span class="en">%s</span>%s <b>%s</b></div>\n'
            '<table><tr><th>#</th><th>Nome</th><th>Lingua</th><th>Tipo</th><th>Kbps</th><th>Link</th></tr>\n%s</table>\n'
            '<p>Altri eventi sportivi in diretta streaming</p>\n'
            % (e['ora'], e['sport'], e['torneo'], e['nome'], ''.join('<tr><td>%d</td><td>%s</td><td>%s</td><td>%s</td><td>%d</td><td><a href="%s">Vai</a></td></tr>\n'
                                                               % (i + 1, l[1], l[5], l[2], l[3], l[6]) for i, l in enumerate(eventi_link(e, 'rojadirecta'))))
            for e in CAT['eventi'])), 'ascii'


@sito('www.myp2p.eu', 'myp2p.eu')
def myp2p(path, q):
    if path == '/index.php' and primo(q, 'part') == 'sports':
        return html('MyP2P', '<table><tr><td><b><span class="subtext">Sport in diretta</span></b></td></tr>\n' + ''.join(
            '<tr><td nowrap align="center" width="120"><b>%s</b></td><td><b><span class="subtext">%s</span></b> <b>Live!</b> <a href="event.php?id=%d">%s</a></td></tr>\n'
            % (e['ora'], e['sport'], e['id'], e['nome']) for e in CAT['eventi']) + '</td></tr></table>'), 'ascii'
    scelti = path == '/event.php' and [e for e in CAT['eventi'] if str(e['id']) == primo(q, 'id')]
    if scelti:
        return html(scelti[0]['nome'], ''.join(
            '<tr><td width="80"><span class="">%s</span></td></tr>\n'
            '<tr><td><span class="subtext"><b>%s</b></span> <a href="%s">Vai</a> <span class="subtext">%d kbps</span></td></tr>\n'
            % (l[1], l[2], l[6], l[3]) for l in eventi_link(scelti[0], 'myp2p'))), 'ascii'


# --- search engines ---

def primo(q, nome, d=''):
    return q.get(nome, [d])[0]


@sito('www.google.it')
def google(path, q):
    if path != '/search':
        return None
    testo = primo(q, 'q')
    start = int(primo(q, 'start', '0') or 0)
    risultati = motore(testo, lambda u: u)
    if not risultati:
        s = suggerimento(testo)
        if s:
            return html(testo + ' - Cerca con Google',
                        '<p class=sp>Forse cercavi: <a href="/search?q=%s" class=spell><b><i>%s</i></b></a>&nbsp;</p>'
                        % (quote(s), s))
    blocchi = ''.join('<li class=g><h3 class=r><a href="%s" class=l>%s</a></h3></li>\n' % r
                      for r in risultati[start:start + 10])
    return html(testo + ' - Cerca con Google', '<ol>\n%s</ol>' % blocchi)


@sito('ricerca.virgilio.it')
def virgilio(path, q):
    if path != '/ricerca':
        return None
    testo = primo(q, 'qs')
    offset = int(primo(q, 'offset', '0') or 0)
    risultati = motore(testo, lambda u: [-ord(c) for c in u])
    blocchi = ''.join('<div class="ris"><a href="%s"><h3>%s</h3></a></div>\n' % r for r in risultati[offset:offset + 10])
    return html('Virgilio Ricerca: ' + testo, blocchi)


@sito('it.search.yahoo.com')
def yahoo(path, q):
    if path != '/search':
        return None
    testo = primo(q, 'p')
    b = int(primo(q, 'b', '1') or 1)
    risultati = motore(testo, lambda u: hashlib.md5(u.encode()).hexdigest())
    blocchi = ''.join('<li><h3><a class="yschttl spt" href="http://it.search.yahoo.com/r/_ylt=A0geu/**%s">%s</a></h3></li>\n'
                      % (u.replace(':', '%3a', 1), t) for u, t in risultati[b - 1:b + 9])
    return html(testo + ' - Yahoo! Search', '<div><span>Cerca:</span> %s</div>\n<ol>\n%s</ol>\n'
                '<h2>Altri risultati di ricerca</h2>' % (testo, blocchi))


class Proxy(BaseHTTPRequestHandler):
    def do_GET(self):
        parti = urlsplit(self.path if '://' in self.path else 'http://' + self.headers.get('Host', '') + self.path)
        host = (parti.hostname or '').lower()
        risposta = None
        if host in SITI:
            risposta = SITI[host](parti.path or '/', parse_qs(parti.query))
        if not risposta:
            self.send_error(404)
            return
        if isinstance(risposta, bytes):
            corpo, tipo = risposta, 'image/png'
        else:
            testo, charset = risposta if isinstance(risposta, tuple) else (risposta, 'utf-8')
            corpo, tipo = testo.encode(charset), 'text/html; charset=' + charset
        self.send_response(200)
        self.send_header('Content-Type', tipo)
        self.send_header('Content-Length', str(len(corpo)))
        self.end_headers()
        self.wfile.write(corpo)

    def log_message(self, *a):
        pass


if __name__ == '__main__':
    ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1]) if len(sys.argv) > 1 else 8765), Proxy).serve_forever()
