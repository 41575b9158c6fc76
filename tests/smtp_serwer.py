"""Local SMTP server for the mail tests (Debian's python3-aiosmtpd): 127.0.0.1:<port>, asks for
a login (user "poczta", password "tajne") and saves each message to <folder>/<n>.eml, the
envelope's recipients in its first line."""
import sys, os, itertools, threading
from aiosmtpd.controller import Controller
from aiosmtpd.smtp import AuthResult, LoginPassword

port, folder = int(sys.argv[1]), sys.argv[2]
licznik = itertools.count(1)


class Zapis:
    async def handle_DATA(self, server, session, envelope):
        with open(os.path.join(folder, '%d.eml' % next(licznik)), 'wb') as f:
            f.write(('Do: ' + ','.join(envelope.rcpt_tos) + '\r\n').encode())
            f.write(envelope.original_content)
        return '250 OK'


def logowanie(server, session, envelope, mechanism, auth_data):
    ok = isinstance(auth_data, LoginPassword) and auth_data.login == b'poczta' and auth_data.password == b'tajne'
    return AuthResult(success=ok)


c = Controller(Zapis(), hostname='127.0.0.1', port=port, authenticator=logowanie,
               auth_required=True, auth_require_tls=False)
c.start()
threading.Event().wait()
