# Stand-in for Google's servers (OAuth token endpoint, Translate v2, Vision images:annotate) on 127.0.0.1:50080,
# for the tests and the example: Debian's Apertium translates, Debian's Tesseract reads images.
import base64, gzip, json, secrets, subprocess, tempfile
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlparse

PAIRS = {'es': 'eng-spa', 'en': 'spa-eng'}
tokens = set()


def read_text(content):
    with tempfile.NamedTemporaryFile() as f:
        f.write(base64.b64decode(content))
        f.flush()
        run = subprocess.run(['tesseract', f.name, 'stdout'], capture_output=True, text=True)
    if run.returncode != 0:
        return {'error': {'code': 3, 'message': 'Bad image data.'}}
    return {'textAnnotations': [{'description': run.stdout}]}


class Handler(BaseHTTPRequestHandler):
    def answer(self, status, body):
        data = json.dumps(body).encode()
        self.send_response(status)
        self.send_header('Content-Type', 'application/json; charset=UTF-8')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def error(self, status, message):
        self.answer(status, {'error': {'code': status, 'message': message}})

    def do_GET(self):
        url = urlparse(self.path)
        query = parse_qs(url.query)
        if url.path != '/language/translate/v2':
            return self.error(404, 'Not found')
        pair = PAIRS.get(query.get('target', [''])[0])
        if pair is None:
            return self.error(400, 'Bad language pair')
        texts = [subprocess.run(['apertium', '-u', pair], input=q, capture_output=True, text=True, check=True).stdout.strip()
                 for q in query.get('q', [])]
        self.answer(200, {'data': {'translations': [{'translatedText': t} for t in texts]}})

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get('Content-Length', 0)))
        if self.headers.get('Content-Encoding') == 'gzip':
            body = gzip.decompress(body)
        if self.path == '/token':
            token = secrets.token_urlsafe(24)
            tokens.add(token)
            return self.answer(200, {'access_token': token, 'token_type': 'Bearer', 'expires_in': 3600})
        if urlparse(self.path).path != '/v1/images:annotate':
            return self.error(404, 'Not found')
        if self.headers.get('Authorization') not in {'Bearer ' + t for t in tokens}:
            return self.error(401, 'Request had invalid authentication credentials.')
        requests = json.loads(body)['requests']
        for request in requests:
            for feature in request.get('features', []):
                if feature.get('type') not in ('TEXT_DETECTION', 'DOCUMENT_TEXT_DETECTION'):
                    return self.error(400, 'Invalid value at feature type: %s' % feature.get('type'))
        self.answer(200, {'responses': [read_text(request['image']['content']) for request in requests]})


HTTPServer(('127.0.0.1', 50080), Handler).serve_forever()
