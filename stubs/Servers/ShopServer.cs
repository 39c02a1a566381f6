// Stand-in for the merchant shop server: the version file of a line, the merchant API
// (manage/shop.php: login, checkcoupon, usecoupon) and the pay pages, with its merchant and
// coupons in memory; a coupon's icon is a blank picture that the server serves itself.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace BraveRix.Servers
{
    public class ShopServer
    {
        public class Coupon
        {
            public string Id, Name, Note, Icon = "";
            public bool Used;
        }

        public string LoginName = "shop01", Password = "123456";
        public string Token = "token01", UserCode = "10001", ChildCode = "child01", ShopName = "Demo Shop";
        public Dictionary<string, Coupon> Coupons = new Dictionary<string, Coupon>
        {
            { "CODE123", new Coupon { Id = "1", Name = "10元代金券", Note = "满50元可用", Icon = "icons/1.png" } },
            { "CODE456", new Coupon { Id = "2", Name = "免费饮料", Note = "每桌限一张" } },
        };
        /// <summary>
        /// The fields of the version file, all strings; Start fills the ones not set yet.
        /// </summary>
        public Dictionary<string, string> Version = new Dictionary<string, string>();
        public string PayValidateState = "1";

        public string Url { get; private set; }

        HttpListener m_listener;
        static readonly JsonSerializerOptions s_json = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        /// <summary>
        /// Port 0 picks a free port.
        /// </summary>
        public void Start(int port = 0)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Url = "http://127.0.0.1:" + port;
            string[,] defaults = {
                { "VerCode", "1" }, { "VerName", "1.0.0" }, { "SysMaintenance", "" }, { "DownloadURL", "" },
                { "DownloadName", "" }, { "SharingLinks", "" }, { "PayValidate", Url + "/pay/validate" }, { "PayURL", Url + "/pay" },
                { "EnableShop", "0" }, { "EnablePoint", "0" }, { "EnableAds", "0" }, { "EnableShare", "0" },
                { "ShareType", "0" }, { "EnableNews", "0" }, { "EnableLobby", "0" }, { "EnableAppStore", "0" },
                { "SDKIdentifier", "0" }, { "AdAgency", "0" }, { "AdType", "0" }, { "GameAssets", "" },
                { "GameID", "1" }, { "GameName", "Fishing3D" }, { "EnableLog", "1" }, { "ShopServerURL", Url } };
            for (int i = 0; i < defaults.GetLength(0); i++)
                Version.TryAdd(defaults[i, 0], defaults[i, 1]);
            m_listener = new HttpListener();
            m_listener.Prefixes.Add(Url + "/");
            m_listener.Start();
            Task.Run(Serve);
        }

        public void Stop()
        {
            m_listener.Close();
        }

        async Task Serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await m_listener.GetContextAsync(); }
                catch (Exception) { return; }
                string type = "application/json", body;
                try { body = Answer(context.Request, ref type); }
                catch (Exception e) { body = Json("state", "0", "msg", e.Message); }
                byte[] bytes = type == "image/png" ? new UnityEngine.Texture2D(64, 32).EncodeToPNG() : Encoding.UTF8.GetBytes(body ?? "");
                context.Response.StatusCode = body == null ? 404 : 200;
                context.Response.ContentType = type + "; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        string Answer(HttpListenerRequest request, ref string type)
        {
            string path = request.Url.AbsolutePath;
            if (Regex.IsMatch(path, @"^/lightgame/app/config/version\w+\.json$"))
            {
                var file = new Dictionary<string, object>();
                foreach (var pair in Version)
                    file[pair.Key] = pair.Value;
                file["AdOptions"] = new object[0];
                return JsonSerializer.Serialize(file, s_json);
            }
            if (path.EndsWith("/webserver.json"))
                return "(the encrypted profile is not part of this source)";
            if (path.StartsWith("/icons/"))
            {
                type = "image/png";
                return "";
            }
            if (path == "/pay/validate")
                return Json("state", PayValidateState);
            if (path == "/pay")
            {
                type = "text/html";
                return "<html><body>pay " + WebUtility.HtmlEncode(ReadForm(request).GetValueOrDefault("total_fee")) + "</body></html>";
            }
            if (path != "/manage/shop.php")
                return null;
            Dictionary<string, string> form = ReadForm(request);
            string action = form.GetValueOrDefault("action");
            if (action == "login")
            {
                if (form.GetValueOrDefault("loginname") != LoginName || form.GetValueOrDefault("passwd") != Password)
                    return Json("state", "0", "msg", "账号或密码错误");
                return JsonSerializer.Serialize(new Dictionary<string, object> {
                    { "state", "1" }, { "msg", "登录成功" }, { "ischild", "0" }, { "loginname", LoginName },
                    { "playerinfo", new Dictionary<string, string> { { "token", Token }, { "usercode", UserCode }, { "playername", ShopName },
                        { "nickname", ShopName }, { "city", "" }, { "phonenumber", "" }, { "selfnote", "" } } },
                    { "shopchild", new Dictionary<string, string> { { "childcode", ChildCode }, { "loginname", LoginName },
                        { "name", ShopName }, { "childright", "" } } } }, s_json);
            }
            if (action != "checkcoupon" && action != "usecoupon")
                return Json("state", "0", "msg", "未知操作");
            if (form.GetValueOrDefault("token") != Token || form.GetValueOrDefault("usercode") != UserCode)
                return Json("state", "0", "msg", "登录已失效");
            string code = form.GetValueOrDefault("couponcode") ?? "";
            Coupon coupon;
            if (!Coupons.TryGetValue(code, out coupon))
                return Json("state", "0", "msg", "优惠码不存在");
            if (coupon.Used)
                return Json("state", "0", "msg", "优惠码已使用");
            if (action == "usecoupon")
            {
                coupon.Used = true;
                return Json("state", "1", "msg", "核销成功");
            }
            return JsonSerializer.Serialize(new Dictionary<string, object> {
                { "state", "1" }, { "msg", "" }, { "couponcode", code },
                { "receiveinfo", new Dictionary<string, string> { { "couponreceiveid", coupon.Id }, { "couponid", coupon.Id },
                    { "usercode", UserCode }, { "couponcode", code }, { "usestate", "0" }, { "fromshopid", ChildCode } } },
                { "couponinfo", new Dictionary<string, string> { { "couponid", coupon.Id }, { "words", "" }, { "name", coupon.Name },
                    { "icon", coupon.Icon == "" ? "" : Url + "/" + coupon.Icon }, { "coupontype", "" }, { "start_time", "" }, { "end_time", "" }, { "note", coupon.Note },
                    { "condition", "" }, { "couponstate", "0" } } } }, s_json);
        }

        static string Json(params string[] pairs)
        {
            var reply = new Dictionary<string, string>();
            for (int i = 0; i + 1 < pairs.Length; i += 2)
                reply[pairs[i]] = pairs[i + 1];
            return JsonSerializer.Serialize(reply, s_json);
        }

        /// <summary>
        /// The query string and a url-encoded body, the body winning.
        /// </summary>
        static Dictionary<string, string> ReadForm(HttpListenerRequest request)
        {
            var form = new Dictionary<string, string>();
            string text = request.Url.Query.TrimStart('?');
            if (request.HasEntityBody)
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    text += "&" + reader.ReadToEnd();
            foreach (string pair in text.Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                string key = WebUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq));
                form[key] = eq < 0 ? "" : WebUtility.UrlDecode(pair.Substring(eq + 1));
            }
            return form;
        }
    }
}
