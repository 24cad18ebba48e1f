"""Stand-in for the membership server that CardMaking talks to.

A small working replacement, not the real server: it keeps its data in memory, seeded from
data.json beside this file, and answers the paths the program calls with JSON whose field
names are those of src/Entity. Signatures are not checked.

Start: python3 stubs/api/server.py PORT   (listens on 127.0.0.1)
"""
import datetime
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse

with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "data.json"), encoding="utf-8") as f:
    DATA = json.load(f)


def page(records, size):
    """The page shape that the program reads: current, pages, records, searchCount, size, total."""
    shown = records[:size]
    return {"current": 1, "pages": 1 if shown else 0, "records": shown, "searchCount": True,
            "size": size, "total": len(records)}


def member(cust_id):
    return next((m for m in DATA["members"] if m["id"] == cust_id), None)


def answer(ok, msg):
    return {"code": "0" if ok else "1", "success": ok, "fail": not ok, "msg": msg}


def login(body):
    account = DATA["account"]
    if body.get("username") != account["userName"] or body.get("password") != account["password"]:
        return answer(False, "账号或密码错误")
    return dict(answer(True, "登录成功"), data=DATA["login"])


def cust_page(query):
    text = query.get("custParam", "")
    state = query.get("isOpenCard", "")
    found = [m for m in DATA["members"]
             if (text in m["custCode"] or text in m["custName"])
             and (state == "" or m["openCardStatus"] == state)]
    return page(found, int(query.get("pageSize") or 100))


def write_chip_code(body):
    cust = member(body.get("custId"))
    if cust is None:
        return answer(False, "会员不存在")
    cust.update(chipCode=body.get("chipCode") or "", openCardStatus="1", isChip="1")
    return answer(True, "制卡成功")


def add_member(body):
    codes = [m["custCode"] for m in DATA["members"]]
    code = body.get("custCode") or ""
    if code in codes:
        return answer(False, "会员卡号已存在")
    if code == "":
        code = str(max([int(c) for c in codes if c.isdigit()] + [10000]) + 1)
    grade = next((g for g in DATA["grades"] if g["id"] == body.get("gradeId")), {})
    cust = {k: v for k, v in body.items() if v is not None}
    cust.update(id=str(max(int(m["id"]) for m in DATA["members"]) + 1), custCode=code,
                gradeName=grade.get("gradeName"), openCardStatus="0", isChip="0", chipCode="",
                joinDate=datetime.date.today().isoformat())
    DATA["members"].append(cust)
    return answer(True, "新增会员成功")


def refund_cards(body):
    cust = member(body.get("custId"))
    if cust is None:
        return answer(False, "会员不存在")
    cust.update(openCardStatus="0", isChip="0", chipCode="")
    return answer(True, "退卡成功")


GETS = {
    "/custs/customer/custPage": cust_page,
    "/custs/custgrade/page": lambda q: page(DATA["grades"], int(q.get("pageSize") or 100)),
    "/base/pay/page": lambda q: page(DATA["pays"], int(q.get("pageSize") or 100)),
}
POSTS = {
    "/auth/login": login,
    "/custs/customer/doWriteCustsChipCode": write_chip_code,
    "/custs/customer/add": add_member,
    "/custs/customer/refundCards": refund_cards,
}


class Handler(BaseHTTPRequestHandler):
    def reply(self, status, result):
        data = json.dumps(result, ensure_ascii=False).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/json;charset=UTF-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        url = urlparse(self.path)
        handler = GETS.get(url.path)
        if handler is None:
            return self.reply(404, answer(False, "not found"))
        query = {k: v[0] for k, v in parse_qs(url.query, keep_blank_values=True).items()}
        self.reply(200, handler(query))

    # the program sends its GET requests with the method written "Get"
    do_Get = do_GET

    def do_POST(self):
        handler = POSTS.get(urlparse(self.path).path)
        if handler is None:
            return self.reply(404, answer(False, "not found"))
        length = int(self.headers.get("Content-Length") or 0)
        self.reply(200, handler(json.loads(self.rfile.read(length) or b"{}")))


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
