#!/usr/bin/env python3
"""Stand-in for the servers the program talks to, none of which can be reached here.

One process on localhost, answering from its own data files beside it:
  - the program maker's web service (SOAP 1.1, http://tempuri.org/): getKD1, getImg;
  - http://www.jdmohe.com/ranking/rank-search (rank of a SKU for a keyword);
  - https://item.jd.com/{sku}.html (product page) and its image host (a blank PNG);
  - https://wq.jd.com/commodity/comment/getcommentlist and getfoldcommentlist.
It is an HTTP proxy: the start and test commands point http_proxy at it. https hosts
come as CONNECT and get a certificate from a throwaway CA made at start with openssl,
written to DIR/ca.pem for the commands to trust.

Usage: server.py PORT DIR
"""
import json
import os
import ssl
import struct
import subprocess
import sys
import zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit
from xml.etree import ElementTree
from xml.sax.saxutils import escape

HERE = os.path.dirname(os.path.abspath(__file__))
TLS_HOSTS = ["wq.jd.com", "item.jd.com"]
IMAGE_HOST = "img14.360buyimg.com"
PAGE_SIZE = {"1": 30, "2": 10, "3": 10}  # PC, APP, 微信
TEMPURI = "http://tempuri.org/"


def load(name):
    with open(os.path.join(HERE, name), encoding="utf-8") as f:
        return json.load(f)


CATALOGUE = load("catalogue.json")
SHIPMENTS = load("shipments.json")
COMMENTS = load("comments.json")


def make_certificates(folder):
    """A throwaway CA and a certificate for TLS_HOSTS signed by it."""
    def run(*args):
        subprocess.run(["openssl", *args], cwd=folder, check=True, capture_output=True)
    run("req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "2", "-subj", "/CN=stand-in CA",
        "-keyout", "ca.key", "-out", "ca.pem")
    run("req", "-newkey", "rsa:2048", "-nodes", "-subj", "/CN=" + TLS_HOSTS[0],
        "-keyout", "host.key", "-out", "host.csr")
    with open(os.path.join(folder, "host.ext"), "w") as f:
        f.write("basicConstraints=CA:FALSE\nextendedKeyUsage=serverAuth\nsubjectAltName="
                + ",".join("DNS:" + h for h in TLS_HOSTS) + "\n")
    run("x509", "-req", "-days", "2", "-in", "host.csr", "-CA", "ca.pem", "-CAkey", "ca.key",
        "-CAcreateserial", "-extfile", "host.ext", "-out", "host.pem")
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(os.path.join(folder, "host.pem"), os.path.join(folder, "host.key"))
    return context


def blank_png(width, height):
    raw = b"".join(b"\0" + b"\xff" * (width * 3) for _ in range(height))

    def chunk(kind, data):
        return struct.pack(">I", len(data)) + kind + data + struct.pack(">I", zlib.crc32(kind + data))
    return (b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", width, height, 8, 2, 0, 0, 0))
            + chunk(b"IDAT", zlib.compress(raw)) + chunk(b"IEND", b""))


def rank_search(form):
    """Where the SKU stands among the products whose title holds every word of the keyword."""
    words = form.get("keyword", "").split()
    found = [p for p in CATALOGUE if words and all(w in p["title"] for w in words)]
    found.sort(key=lambda p: -p["sales"])
    size = PAGE_SIZE.get(form.get("entrance"), 30)
    first, last = int(form.get("page_start") or 1), int(form.get("page_end") or 1)
    for n, product in enumerate(found):
        page = n // size + 1
        if product["sku"] == form.get("sku") and first <= page <= last:
            return {"result": 1, "data": {"result": [
                {"page": page, "page_position": n % size + 1, "good_title": product["title"]}]}}
    return {"result": 0, "msg": "该关键词前%d页未找到此商品" % last}


def get_kd1(number):
    shipment = SHIPMENTS.get(number)
    if shipment is None:
        return {"Success": False, "LogisticCode": number, "ShipperCode": "", "State": "0",
                "Reason": "暂无轨迹信息", "Traces": []}
    return dict({"Success": True, "LogisticCode": number}, **shipment)


def get_img(url, sku):
    """The coupon-and-product link from the coupon link's key and roleId; None without them."""
    query = parse_qs(urlsplit(url or "").query)
    if not query.get("key") or not query.get("roleId") or not sku:
        return None
    return ("https://coupon.m.jd.com/coupons/show.action?key=%s&roleId=%s&to=item.m.jd.com/product/%s.html"
            % (query["key"][0], query["roleId"][0], sku))


def comment_page(query, folded_only):
    sku = query.get("sku", [""])[0]
    page = int(query.get("page", ["1"])[0])
    size = int(query.get("pagesize", ["10"])[0])
    chosen = [c for c in COMMENTS if c["sku"] == sku and (c["folded"] or not folded_only)]
    chosen.sort(key=lambda c: c["creationTime"], reverse=True)
    keys = ("nickname", "userLevelName", "content", "referenceTime", "creationTime")
    comments = [{k: c[k] for k in keys} for c in chosen[(page - 1) * size:page * size]]
    return {"result": {"comments": comments}}


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    tls = None

    def log_message(self, format, *args):
        pass

    def answer(self, body, kind="text/plain; charset=utf-8", status=200):
        if isinstance(body, str):
            body = body.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_CONNECT(self):
        self.send_response(200, "Connection Established")
        self.end_headers()
        self.wfile.flush()
        connection = self.tls.wrap_socket(self.connection, server_side=True)
        self.connection = connection
        self.rfile = connection.makefile("rb")
        self.wfile = connection.makefile("wb")
        self.close_connection = False
        while not self.close_connection:
            self.handle_one_request()
            self.wfile.flush()
        self.close_connection = True

    def do_GET(self):
        self.route(b"")

    def do_POST(self):
        self.route(self.rfile.read(int(self.headers.get("Content-Length") or 0)))

    def route(self, body):
        url = urlsplit(self.path)
        host = (url.hostname or self.headers.get("Host", "")).split(":")[0]
        query = parse_qs(url.query)
        if url.path.endswith("Service.asmx"):
            self.soap(body)
        elif host == "www.jdmohe.com" and url.path == "/ranking/rank-search":
            form = {k: v[0] for k, v in parse_qs(body.decode("utf-8")).items()}
            self.answer(json.dumps(rank_search(form), ensure_ascii=False), "application/json; charset=utf-8")
        elif host == "item.jd.com" and url.path.endswith(".html"):
            self.product(url.path[1:-5])
        elif host == IMAGE_HOST:
            self.answer(blank_png(350, 350), "image/png")
        elif host == "wq.jd.com" and url.path.startswith("/commodity/comment/get"):
            data = comment_page(query, url.path.endswith("getfoldcommentlist"))
            callback = query.get("callback", ["callback"])[0]
            self.answer("%s(%s)" % (callback, json.dumps(data, ensure_ascii=False)), "text/javascript; charset=utf-8")
        else:
            self.answer("not found", status=404)

    def product(self, sku):
        product = next((p for p in CATALOGUE if p["sku"] == sku), None)
        if product is None:
            self.answer("<html><body>该商品已下柜</body></html>", "text/html; charset=utf-8")
            return
        self.answer('<html><head><title>%s</title></head><body><div id="preview">'
                    '<img id="spec-img" width="350" data-origin="//%s/n1/jfs/%s.jpg" alt="%s"/>'
                    '</div></body></html>' % (escape(product["title"]), IMAGE_HOST, sku, escape(product["title"])),
                    "text/html; charset=utf-8")

    def soap(self, body):
        call = ElementTree.fromstring(body).find("{http://schemas.xmlsoap.org/soap/envelope/}Body")[0]
        name = call.tag.split("}")[1]
        args = {child.tag.split("}")[1]: child.text or "" for child in call}
        if name == "getKD1":
            result = args.get("index", "") + "|" + json.dumps(get_kd1(args.get("number", "")), ensure_ascii=False)
        elif name == "getImg":
            result = get_img(args.get("url"), args.get("sku"))
        else:
            self.answer("unknown method", status=500)
            return
        value = "" if result is None else "<%sResult>%s</%sResult>" % (name, escape(result), name)
        self.answer('<?xml version="1.0" encoding="utf-8"?>'
                    '<soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/"><soap:Body>'
                    '<%sResponse xmlns="%s">%s</%sResponse></soap:Body></soap:Envelope>'
                    % (name, TEMPURI, value, name), "text/xml; charset=utf-8")


def main():
    port, folder = int(sys.argv[1]), sys.argv[2]
    Handler.tls = make_certificates(folder)
    server = ThreadingHTTPServer(("localhost", port), Handler)
    server.daemon_threads = True
    print("ready", flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
