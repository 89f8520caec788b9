# SMTP-Server der Tests mit Anmeldung (Debians aiosmtpd auf 127.0.0.1:25): erst STARTTLS, dann AUTH
# nur mit benutzer/kennwort, jede Mail ins Maildir argv[1]; Zertifikat und Schluessel aus tests/run.
import ssl, sys, time
from aiosmtpd.controller import Controller
from aiosmtpd.handlers import Mailbox
from aiosmtpd.smtp import AuthResult


def Anmeldung(server, session, envelope, mechanism, auth_data):
    return AuthResult(success=(auth_data.login, auth_data.password) == (b"benutzer", b"kennwort"))


tls = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
tls.load_cert_chain(sys.argv[2], sys.argv[3])
tls.set_ciphers("DEFAULT:@SECLEVEL=0")  # Monos TLS bietet nur aeltere Signaturverfahren an
Controller(Mailbox(sys.argv[1]), hostname="127.0.0.1", port=25, tls_context=tls, require_starttls=True,
           authenticator=Anmeldung, auth_required=True).start()
while True:
    time.sleep(3600)
