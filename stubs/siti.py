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


def cerca_film(q):
    """Catalogue films whose title holds every word of the query."""
    w = parole(q)
    return [f for f in FILM if w and all(p in f['titolo'].lower() for p in w)]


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
             '<embed src="%s" width="400" height="300">\n<ul>\n%s</ul>\n'
             '<p><a href="http://www.film-review.it/">Tutte le recensioni di film-review</a></p>'
             % (f['titolo'], f['titolo'], f['anno'], f['genere'], f['regista'], ', '.join(f['attori']),
                "http://www.youtube.com/v/" + slug(f["titolo"]), link))
    return corpo


@indice
def indice_recensioni():
    for f in FILM:
        yield ('http://www.film-review.it/recensioni/%s.html' % slug(f['titolo']),
               '%s (%d) - Recensione' % (f['titolo'], f['anno']), recensione(f))


@sito('www.film-review.it', 'film-review.it')
def film_review(path, q):
    if path == '/':
        return html('film-review', ''.join('<p><a href="%s">%s</a></p>\n' % (u, t) for u, t, _ in indice_recensioni()))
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


def ricerca(q, nome='s'):
    return cerca_film(primo(q, nome).replace('"', ''))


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
    if path == '/film/' and 's' in q:
        return html('Risultati', ''.join(
            '<div id="covershot"><a href="http://cineblog01.com/img/%s.jpg"><img src="http://cineblog01.com/img/%s.jpg"></a></div>\n'
            '<div id="post-title"><a href="http://cineblog01.com/film/%s/"><h3>%s</h3></a></div>\n'
            % (slug(f['titolo']), slug(f['titolo']), slug(f['titolo']), f['titolo']) for f in ricerca(q)))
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
        voci = ricerca(q) if m.group(1) == 'film' else [t for t in CAT['telefilm'] if all(p in t['titolo'].lower() for p in parole(primo(q, 's')))]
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
                '<table><tbody>\n<tr><td>Link</td>%s</tr>\n</tbody></table>' % (f['titolo'], elenco_link(f, '<td><a href="%s">%s</a></td>')))
    return ('<p>vedi film in streaming</p>\n%s<table width="400" border="0"><tr><td><a href="http://www.film-stream.biz/">Home</a></td></tr></table>'
            % elenco_link(f, '<a href="%s">%s</a><br />\n'))


streambiz_post = post(lambda f: 'http://www.film-stream.biz/%s/' % slug(f['titolo']),
                      lambda f: f['titolo'] + ' - Film Stream', streambiz_corpo)


@sito('www.film-stream.biz', 'film-stream.biz')
def streambiz(path, q):
    if path == '/' and 's' in q:
        return html('Risultati', ''.join(
            '<div class="galleryitem"><a href="http://www.film-stream.biz/%s/" title="Permanent Link to %s"><img src="x.jpg"></a><p></p></div>\n'
            % (slug(f['titolo']), f['titolo']) for f in ricerca(q)))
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
    if path == '/blog/' and 's' in q:
        trovati = ricerca(q)
        pagina = int(primo(q, 'paged', '1'))
        pagine = max(1, (len(trovati) + 1) // 2)
        return html('Risultati', '<span class="pages">Page %d of %d:</span>\n%s' % (pagina, pagine, ''.join(
            '<div class="post-meta"><a href="http://watch.altervista.org/blog/%s/" title="Streaming : %s">%s</a></div>\n'
            % (slug(f['titolo']), f['titolo'], f['titolo']) for f in trovati[2 * pagina - 2:2 * pagina])))
    return watch_post(path)


def linkstreaming_corpo(f):
    return '<div class="entry">Streaming: %s<div style="clear:both;"></div></div>' % elenco_link(f, '<a href="%s">%s</a><br />\n')


linkstreaming_post = post(lambda f: 'http://www.linkstreaming.com/%s/' % slug(f['titolo']),
                          lambda f: 'Streaming : ' + f['titolo'], linkstreaming_corpo)


@sito('www.linkstreaming.com', 'linkstreaming.com')
def linkstreaming(path, q):
    if path == '/index.php/index.php' and 's' in q:
        return html('Risultati', ''.join(
            '<h2><a href="http://www.linkstreaming.com/%s/" rel="bookmark" title="%s">Streaming : %s</a></h2>\n%s\n'
            % (slug(f['titolo']), f['titolo'], f['titolo'], linkstreaming_corpo(f))
            for f in ricerca(q)) + '<!-- begin sidebar -->')
    return linkstreaming_post(path)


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
    blocchi = ''.join('<div class="ris"><h3><a href="%s">%s</a></h3></div>\n' % r for r in risultati[offset:offset + 10])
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
        if risposta is None:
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
