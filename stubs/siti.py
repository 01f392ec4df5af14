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
