#!/usr/bin/env python3
"""Local stand-in for the network services ScreenOCR talks to, which can't be reached here:

  * a cloud vision images:annotate text-detection API (Mode 1 OCR), POST VisionApiUrl?key=...
  * an OAuth client-credentials token service (POST OcrTokenUrl) plus a general_basic OCR REST
    API (POST OcrUrl?access_token=..., form image=<base64>&language_type=...) (Mode 2 OCR)
  * a text translate API (GET/POST TranslateUrl with q, from, to, appid, salt, sign)

OCR is done by `tesseract`, translation (English <-> Spanish only) by `apertium`.
Paths, keys and the listen address (host/port of VisionApiUrl) come from the <appSettings> of
the program's App.config.  Standard library only.  Run:

    python3 stubs/ocr_service.py [path/to/App.config]    # default: ../src/App.config

Stop it with SIGTERM or Ctrl-C.
"""
import base64, binascii, hashlib, json, os, random, re, secrets, signal, subprocess, sys
import tempfile, threading, time, xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qs

CFG_PATH = sys.argv[1] if len(sys.argv) > 1 else os.path.join(
    os.path.dirname(os.path.abspath(__file__)), '..', 'src', 'App.config')
CFG = {a.get('key'): a.get('value', '') for a in ET.parse(CFG_PATH).getroot().iter('add')}
PATH = {k: urlsplit(CFG[k]).path for k in ('VisionApiUrl', 'OcrTokenUrl', 'OcrUrl', 'TranslateUrl')}
TOKENS, TOKENS_LOCK = set(), threading.Lock()


def _langs():
    try:
        out = subprocess.run(['tesseract', '--list-langs'], capture_output=True, text=True).stdout
        return {l.strip() for l in out.splitlines()[1:] if l.strip()}
    except OSError:
        return {'eng'}


TESS_LANGS = _langs()
HINTS = {'en': 'eng', 'es': 'spa', 'fr': 'fra', 'de': 'deu', 'it': 'ita', 'pt': 'por', 'ru': 'rus',
         'ja': 'jpn', 'ko': 'kor', 'zh': 'chi_sim', 'zh-tw': 'chi_tra', 'nl': 'nld', 'pl': 'pol',
         'ENG': 'eng', 'SPA': 'spa', 'FRE': 'fra', 'GER': 'deu', 'ITA': 'ita', 'POR': 'por',
         'RUS': 'rus', 'JAP': 'jpn', 'KOR': 'kor', 'CHN_ENG': 'chi_sim+eng'}


def tess_lang(code):
    lang = HINTS.get(code) or HINTS.get((code or '').lower()) or 'eng'
    return lang if all(p in TESS_LANGS for p in lang.split('+')) else 'eng'


def ocr_lines(data, lang):
    """Non-blank lines tesseract reads from image bytes; None if it can't read the image."""
    fd, path = tempfile.mkstemp(suffix='.img')
    try:
        with os.fdopen(fd, 'wb') as f:
            f.write(data)
        r = subprocess.run(['tesseract', path, 'stdout', '-l', lang],
                           capture_output=True, text=True, timeout=60)
    finally:
        os.unlink(path)
    if r.returncode != 0:
        sys.stderr.write('tesseract failed: %s\n' % r.stderr.strip()[-200:])
        return None
    return [l.rstrip() for l in r.stdout.splitlines() if l.strip()]


def apertium(pair, lines):
    def run(text):
        r = subprocess.run(['apertium', '-u', pair], input=text, capture_output=True,
                           text=True, timeout=60)
        # -u drops the '*' unknown-word marks; also drop any '#'/'@' generation/transfer marks
        return re.sub(r'(?<!\w)[*#@~](?=\w)', '', r.stdout).rstrip('\n')
    out = run('\n'.join(lines)).split('\n')
    return out if len(out) == len(lines) else [run(l).replace('\n', ' ') for l in lines]


class Handler(BaseHTTPRequestHandler):
    protocol_version = 'HTTP/1.1'  # so "Expect: 100-continue" gets a "100 Continue" reply

    def parse_request(self):  # accept any method case ("post" from the token client)
        ok = super().parse_request()
        if ok:
            self.command = self.command.upper()
        return ok

    def body(self):
        if 'chunked' in self.headers.get('Transfer-Encoding', '').lower():
            data = b''
            while True:
                n = int(self.rfile.readline().split(b';')[0].strip() or b'0', 16)
                chunk = self.rfile.read(n + 2)[:n] if n else self.rfile.readline()
                if not n:
                    return data
                data += chunk
        return self.rfile.read(int(self.headers.get('Content-Length') or 0))

    def reply(self, obj, status=200):
        data = json.dumps(obj, ensure_ascii=False).encode('utf-8')
        self.send_response(status)
        self.send_header('Content-Type', 'application/json; charset=utf-8')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        self.route(b'')

    def do_POST(self):
        self.route(self.body())

    do_post = do_POST

    def route(self, raw):
        u = urlsplit(self.path)
        q = {k: v[-1] for k, v in parse_qs(u.query, keep_blank_values=True).items()}
        if raw and 'x-www-form-urlencoded' in self.headers.get('Content-Type', ''):
            q.update({k: v[-1] for k, v in parse_qs(raw.decode('utf-8', 'replace'),
                                                    keep_blank_values=True).items()})
        if u.path == PATH['TranslateUrl']:
            return self.translate(q)
        if self.command != 'POST':
            return self.reply({'error': 'not found'}, 404)
        if u.path == PATH['VisionApiUrl']:
            return self.vision(q, raw)
        if u.path == PATH['OcrTokenUrl']:
            return self.token(q)
        if u.path == PATH['OcrUrl']:
            return self.general_basic(q)
        self.reply({'error': 'not found'}, 404)

    def vision(self, q, raw):
        if not q.get('key'):
            return self.reply({'error': {'code': 403, 'message': 'The request is missing a valid API key.',
                                         'status': 'PERMISSION_DENIED'}}, 403)
        if q['key'] != CFG.get('VisionApiKey'):
            return self.reply({'error': {'code': 400, 'message': 'API key not valid. Please pass a valid API key.',
                                         'status': 'INVALID_ARGUMENT',
                                         'details': [{'reason': 'API_KEY_INVALID'}]}}, 400)
        try:
            reqs = json.loads(raw.decode('utf-8'))['requests']
            imgs = [base64.b64decode(r['image']['content']) for r in reqs]
        except (ValueError, KeyError, TypeError, binascii.Error):
            return self.reply({'error': {'code': 400, 'message': 'Invalid JSON payload received.',
                                         'status': 'INVALID_ARGUMENT'}}, 400)
        out = []
        for r, img in zip(reqs, imgs):
            hint = ((r.get('imageContext') or {}).get('languageHints') or ['en'])[0] or 'en'
            lines = ocr_lines(img, tess_lang(hint))
            if lines is None:
                out.append({'error': {'code': 3, 'message': 'Bad image data.'}})
            elif not lines:
                out.append({})
            else:
                text = '\n'.join(lines) + '\n'
                out.append({'textAnnotations': [{'locale': hint, 'description': text}],
                            'fullTextAnnotation': {'text': text}})
        self.reply({'responses': out})

    def token(self, q):
        if (q.get('grant_type') != 'client_credentials' or q.get('client_id') != CFG.get('OcrApiKey')
                or q.get('client_secret') != CFG.get('OcrSecretKey')):
            return self.reply({'error': 'invalid_client', 'error_description': 'unknown client id'}, 401)
        tok = '24.%s.2592000.%d.282335-%d' % (secrets.token_hex(16), time.time(), random.randint(10**7, 10**8))
        with TOKENS_LOCK:
            TOKENS.add(tok)
        self.reply({'access_token': tok, 'expires_in': 2592000, 'refresh_token': '25.' + secrets.token_hex(16),
                    'scope': 'public vis-ocr_ocr brain_ocr_scope', 'session_key': secrets.token_hex(16),
                    'session_secret': secrets.token_hex(16)})

    def general_basic(self, q):
        log_id = random.randint(10**17, 10**18)
        with TOKENS_LOCK:
            known = q.get('access_token') in TOKENS
        if not known:
            return self.reply({'error_code': 110, 'error_msg': 'Access token invalid or no longer valid',
                               'log_id': log_id})
        try:
            img = base64.b64decode(q['image'])
        except (KeyError, binascii.Error, ValueError):
            return self.reply({'error_code': 216101, 'error_msg': 'param image not exist', 'log_id': log_id})
        lines = ocr_lines(img, tess_lang(q.get('language_type', 'CHN_ENG')))
        if lines is None:
            return self.reply({'error_code': 216201, 'error_msg': 'image format error', 'log_id': log_id})
        self.reply({'log_id': log_id, 'words_result_num': len(lines),
                    'words_result': [{'words': l} for l in lines]})

    def translate(self, q):
        text, frm, to, salt = q.get('q', ''), q.get('from', ''), q.get('to', ''), q.get('salt', '')
        if not text or not frm or not to:
            return self.reply({'error_code': '54000', 'error_msg': 'PARAM_FROM_TO_OR_Q_EMPTY'})
        want = hashlib.md5((CFG.get('TranslateAppId', '') + text + salt + CFG.get('TranslateKey', ''))
                           .encode('utf-8')).hexdigest()
        if q.get('appid') != CFG.get('TranslateAppId') or q.get('sign', '').lower() != want:
            return self.reply({'error_code': '54001', 'error_msg': 'Invalid Sign'})
        pair, src = {'spa': ('eng-spa', 'en'), 'en': ('spa-eng', 'spa')}.get(to, (None, None))
        if not pair or frm not in ('auto', src):
            return self.reply({'error_code': '58001', 'error_msg': 'INVALID_TO_PARAM'})
        lines = [l for l in text.splitlines() if l.strip()]
        self.reply({'from': src, 'to': to, 'trans_result': [
            {'src': s, 'dst': d} for s, d in zip(lines, apertium(pair, lines))]})


def main():
    u = urlsplit(CFG['VisionApiUrl'])
    srv = ThreadingHTTPServer((u.hostname or '127.0.0.1', u.port or 80), Handler)
    srv.daemon_threads = True
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    sys.stderr.write('ocr_service: listening on http://%s:%d (config %s)\n' % (*srv.server_address[:2], CFG_PATH))
    try:
        srv.serve_forever()
    except (KeyboardInterrupt, SystemExit):
        pass
    finally:
        srv.server_close()
        sys.stderr.write('ocr_service: stopped\n')


if __name__ == '__main__':
    main()
