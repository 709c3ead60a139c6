#!/usr/bin/env python3
"""Stand-ins, on this machine, for the two servers that the send chain calls and that can't be
had here:

  erp   the company ERP's SOAP web service (INSEREABORDS at <base>WSDLMZ002.apw). It answers
        <INSEREABORDSRESULT>true</INSEREABORDSRESULT> when the envelope parses, its _CUSERID and
        _CSENHA are the credentials given here and CODCLI is present, false otherwise, and appends
        each accepted ABORD record to FILE as one JSON line. Any other command (another path or
        SOAP action) gets the text "Web Services : UNKNOW COMMAND".
  relay the chat webhook relay: POST /webhook/<id> with a JSON body {"text": ...} appends id and
        text to FILE as one JSON line and answers 200.

Both listen on 127.0.0.1 only.
  python3 stubs/standins.py erp PORT FILE USERID PASSWORD [BASE]     (BASE defaults to /rest/)
  python3 stubs/standins.py relay PORT FILE
"""
import json
import sys
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

ENVELOPE = ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/">'
            '<soap:Body><INSEREABORDSRESPONSE><INSEREABORDSRESULT>%s</INSEREABORDSRESULT></INSEREABORDSRESPONSE>'
            '</soap:Body></soap:Envelope>')


def local(tag):
    return tag.rsplit('}', 1)[-1]


def append(path, record):
    with open(path, 'a', encoding='utf-8') as f:
        f.write(json.dumps(record, ensure_ascii=False) + '\n')


def inserts(body, userid, password):
    """The ABORD records of an accepted INSEREABORDS envelope, or None."""
    try:
        root = ET.fromstring(body)
    except ET.ParseError:
        return None
    fields = {local(e.tag): (e.text or '') for e in root.iter()}
    if fields.get('_CUSERID') != userid or fields.get('_CSENHA') != password:
        return None
    records = [{local(c.tag): (c.text or '') for c in e} for e in root.iter() if local(e.tag) == 'ABORD']
    if not records or any(not r.get('CODCLI', '').strip() for r in records):
        return None
    return records


class Handler(BaseHTTPRequestHandler):
    def reply(self, status, text, kind):
        data = text.encode('utf-8')
        self.send_response(status)
        self.send_header('Content-Type', kind + '; charset=utf-8')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get('Content-Length') or 0))
        if MODE == 'erp':
            action = (self.headers.get('soapAction') or '/INSEREABORDS').strip('"').rsplit('/', 1)[-1]
            if self.path != BASE + 'WSDLMZ002.apw' or action != 'INSEREABORDS':
                return self.reply(200, 'Web Services : UNKNOW COMMAND', 'text/plain')
            records = inserts(body, USERID, PASSWORD)
            for r in records or []:
                append(FILE, r)
            return self.reply(200, ENVELOPE % ('true' if records else 'false'), 'text/xml')
        if not self.path.startswith('/webhook/'):
            return self.reply(404, 'not found', 'text/plain')
        try:
            text = json.loads(body.decode('utf-8'))['text']
        except (ValueError, KeyError, TypeError):
            return self.reply(400, '{"ok":false}', 'application/json')
        append(FILE, {'id': self.path[len('/webhook/'):], 'text': text})
        return self.reply(200, '{"ok":true}', 'application/json')

    def log_message(self, *args):
        pass


if __name__ == '__main__':
    MODE, PORT, FILE = sys.argv[1], int(sys.argv[2]), sys.argv[3]
    if MODE == 'erp':
        USERID, PASSWORD = sys.argv[4], sys.argv[5]
        BASE = sys.argv[6] if len(sys.argv) > 6 else '/rest/'
    ThreadingHTTPServer(('127.0.0.1', PORT), Handler).serve_forever()
