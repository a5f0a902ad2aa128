# Encrypts every plain table here (*.csv) into src/StreamingAssets/CSVTable/ as SecureXmlSerializer.DecryptEcbPkcs7 reads it: Base64(AES-ECB-PKCS7(UTF-8 text)).
# Usage: python3 tools/tables/encrypt.py [--check]   (--check only verifies that the encrypted files match these sources)
import base64
import glob
import os
import sys

from cryptography.hazmat.primitives import padding
from cryptography.hazmat.primitives.ciphers import Cipher, algorithms, modes

HERE = os.path.dirname(os.path.abspath(__file__))
OUT = os.path.join(HERE, "..", "..", "src", "StreamingAssets", "CSVTable")
# The key that SecureXmlSerializer.EncryptionKey holds (UTF-8 bytes of this text).
KEY = "REPLACE_WITH_32_BYTE_SECRET_KEY!".encode("utf-8")


def encrypt(text):
    padder = padding.PKCS7(128).padder()
    data = padder.update(text.encode("utf-8")) + padder.finalize()
    enc = Cipher(algorithms.AES(KEY), modes.ECB()).encryptor()
    return base64.b64encode(enc.update(data) + enc.finalize()).decode("ascii")


def decrypt(b64):
    dec = Cipher(algorithms.AES(KEY), modes.ECB()).decryptor()
    data = dec.update(base64.b64decode(b64)) + dec.finalize()
    unpadder = padding.PKCS7(128).unpadder()
    return (unpadder.update(data) + unpadder.finalize()).decode("utf-8")


def main():
    check = "--check" in sys.argv[1:]
    sources = sorted(glob.glob(os.path.join(HERE, "*.csv")))
    os.makedirs(OUT, exist_ok=True)
    bad = 0
    for src in sources:
        with open(src, encoding="utf-8") as f:
            text = f.read()
        dst = os.path.join(OUT, os.path.basename(src))
        if check:
            ok = os.path.exists(dst) and decrypt(open(dst, encoding="ascii").read()) == text
            if not ok:
                print("differs: " + os.path.basename(src))
                bad += 1
            continue
        with open(dst, "w", encoding="ascii", newline="") as f:
            f.write(encrypt(text))
    print("%d tables %s" % (len(sources), "checked" if check else "written to " + os.path.normpath(OUT)))
    return 1 if bad else 0


if __name__ == "__main__":
    sys.exit(main())
