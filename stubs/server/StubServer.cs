// Stand-in for the rental server, following shared/api.md (the client <-> server protocol).
// The real server can't be had: this one keeps members, machines, grants, codes and picture streams in memory,
// seeded from data.json beside the assembly, and computes every answer from that state and the request.
// API calls: POST {apiPrefix}api/{Name}, JSON body, header Token; reply {"Code","Message","Data"}.
// Update files: GET {updatePrefix}{file} serves update/{file}.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RentalServer
{
    public sealed class StubServer : IDisposable
    {
        public const string DefaultApiPrefix = "http://127.0.0.1:50001/";
        public const string DefaultUpdatePrefix = "http://127.0.0.1:50002/";
        const string Relogin = "登录已失效，请重新登录", Fmt = "yyyy-MM-dd HH:mm:ss";
        static readonly string[] NoToken = { "Login", "SendCode", "Reg", "GetPublicIP" };
        static readonly UTF8Encoding Utf8 = new UTF8Encoding(false);

        readonly object gate = new object(), printGate = new object();
        readonly Dictionary<string, Func<Call, object>> calls;
        readonly List<Member> members;
        readonly List<Machine> machines;
        readonly List<Grant> grants = new List<Grant>();
        readonly Dictionary<string, string> tokens = new Dictionary<string, string>();      // token -> phone
        readonly Dictionary<string, SmsCode> codes = new Dictionary<string, SmsCode>();     // phone|type -> code
        readonly Dictionary<string, PicStream> pics = new Dictionary<string, PicStream>();  // phone|CompID -> stream
        readonly Random rnd = new Random();
        int nextGrantId = 1;
        volatile bool disposed;
        HttpListener apiListener, updateListener;

        public string ApiPrefix { get; }
        public string UpdatePrefix { get; }
        /// <summary>Directory holding data.json and update/.</summary>
        public string DataDirectory { get; }
        /// <summary>The time the seed's hours count from.</summary>
        public DateTime StartTime { get; }
        /// <summary>Where SMS codes, scan URLs and log records are printed; null means Console.Out.</summary>
        public TextWriter Output { get; set; }

        public StubServer(string apiPrefix, string updatePrefix) : this(apiPrefix, updatePrefix, null) { }

        public StubServer(string apiPrefix, string updatePrefix, string dataDirectory)
        {
            ApiPrefix = Slash(apiPrefix ?? DefaultApiPrefix);
            UpdatePrefix = Slash(updatePrefix ?? DefaultUpdatePrefix);
            DataDirectory = dataDirectory ?? AppDomain.CurrentDomain.BaseDirectory;
            StartTime = Sec(DateTime.Now);
            var seed = JsonConvert.DeserializeObject<Seed>(File.ReadAllText(Path.Combine(DataDirectory, "data.json"), Encoding.UTF8));
            members = seed.Members ?? new List<Member>();
            machines = seed.Machines ?? new List<Machine>();
            foreach (var c in machines)
            {
                c.Begin = Sec(StartTime.AddHours(c.BeginHours));
                c.End = Sec(StartTime.AddHours(c.EndHours));
                if (!string.IsNullOrEmpty(c.Remark)) c.Remarks[c.Owner] = c.Remark;
            }
            calls = new Dictionary<string, Func<Call, object>>(StringComparer.OrdinalIgnoreCase)
            {
                { "Login", Login }, { "GetVIPInfo", GetVIPInfo }, { "ModifyVIPInfo", ModifyVIPInfo },
                { "SendCode", SendCode }, { "Reg", Reg }, { "GetCertInfo", c => new { c.M.CertName, c.M.CertNo } },
                { "Certify", Certify }, { "CertifyQuery", CertifyQuery }, { "GetOrder", GetOrder }, { "GetOrderLimit", GetOrder },
                { "Power", Power }, { "ModifyRemark", ModifyRemark }, { "CompAuthAdd", CompAuthAdd },
                { "GetCompAuth", GetCompAuth }, { "CompAuthDel", CompAuthDel }, { "OpenMachinePic", OpenMachinePic },
                { "GetMachinePic", GetMachinePic }, { "InsertLog", InsertLog }, { "GetPublicIP", GetPublicIP },
            };
        }

        public void Start()
        {
            apiListener = Listen(ApiPrefix, ServeApi);
            try { updateListener = Listen(UpdatePrefix, ServeUpdate); }
            catch { Dispose(); throw; }
        }

        public void Dispose()
        {
            disposed = true;
            foreach (var l in new[] { apiListener, updateListener })
                if (l != null) try { l.Stop(); l.Close(); } catch { }
        }

        public void Print(string line)
        {
            lock (printGate) { var w = Output ?? Console.Out; w.WriteLine(line); w.Flush(); }
        }

        // ---------- HTTP plumbing ----------
        HttpListener Listen(string prefix, Action<HttpListenerContext> handler)
        {
            var l = new HttpListener();
            l.Prefixes.Add(prefix);
            l.Start();
            new Thread(() =>
            {
                while (!disposed && l.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = l.GetContext(); } catch { continue; }
                    ThreadPool.QueueUserWorkItem(_ =>
                    {
                        try { handler(ctx); }
                        catch (Exception e) { try { Send(ctx, 500, "text/plain", Utf8.GetBytes("error: " + e.Message)); } catch { } }
                    });
                }
            }) { IsBackground = true, Name = "listen " + prefix }.Start();
            return l;
        }

        static void Send(HttpListenerContext ctx, int status, string type, byte[] body)
        {
            var r = ctx.Response;
            r.StatusCode = status;
            r.ContentType = type + "; charset=utf-8";
            r.ContentLength64 = body.Length;
            if (ctx.Request.HttpMethod != "HEAD") r.OutputStream.Write(body, 0, body.Length);
            r.Close();
        }

        static string Slash(string p) { return p.EndsWith("/") ? p : p + "/"; }
        static DateTime Sec(DateTime t) { return new DateTime(t.Ticks - t.Ticks % TimeSpan.TicksPerSecond, t.Kind); }
        static string T(DateTime t) { return t.ToString(Fmt, CultureInfo.InvariantCulture); }

        // Path part of a prefix ("/" or "/x/").
        static string BasePath(string prefix)
        {
            int s = prefix.IndexOf("://", StringComparison.Ordinal) + 3;
            return prefix.Substring(prefix.IndexOf('/', s));
        }

        void ServeUpdate(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath, bp = BasePath(UpdatePrefix);
            string name = path.StartsWith(bp, StringComparison.Ordinal) ? Uri.UnescapeDataString(path.Substring(bp.Length)) : "";
            string file = Path.Combine(DataDirectory, "update", name);
            if (name == "" || name.IndexOfAny(new[] { '/', '\\' }) >= 0 || name.Contains("..") || !File.Exists(file))
            { Send(ctx, 404, "text/plain", Utf8.GetBytes("not found: " + path)); return; }
            if (ctx.Request.HttpMethod != "GET" && ctx.Request.HttpMethod != "HEAD")
            { Send(ctx, 405, "text/plain", Utf8.GetBytes("GET only")); return; }
            var body = File.ReadAllBytes(file);
            string ext = Path.GetExtension(name).ToLowerInvariant();
            if (ext == ".xml")
                body = Utf8.GetBytes(File.ReadAllText(file, Encoding.UTF8).Replace(DefaultUpdatePrefix, UpdatePrefix));
            Send(ctx, 200, ext == ".xml" ? "text/xml" : ext == ".txt" ? "text/plain" : "application/octet-stream", body);
        }

        void ServeApi(HttpListenerContext ctx)
        {
            if (ApiName(ctx.Request).Equals("CertifyScan", StringComparison.OrdinalIgnoreCase)) { CertifyScan(ctx); return; }
            object reply;
            try { reply = new { Code = 0, Message = "成功", Data = Dispatch(ctx) }; }
            catch (ApiError e) { reply = new { Code = e.Code, Message = e.Message, Data = (object)null }; }
            catch (Exception e) when (e is JsonException || e is FormatException || e is InvalidCastException || e is ArgumentException || e is OverflowException)
            { reply = new { Code = 400, Message = "请求参数错误：" + e.Message, Data = (object)null }; }
            catch (Exception e) { reply = new { Code = 500, Message = "服务器内部错误：" + e.Message, Data = (object)null }; }
            Send(ctx, 200, "application/json", Utf8.GetBytes(JsonConvert.SerializeObject(reply)));
        }

        string ApiName(HttpListenerRequest req)
        {
            string path = req.Url.AbsolutePath, bp = BasePath(ApiPrefix) + "api/";
            return path.StartsWith(bp, StringComparison.OrdinalIgnoreCase) ? path.Substring(bp.Length).Trim('/') : "";
        }

        object Dispatch(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            string name = ApiName(req);
            Func<Call, object> f;
            if (!calls.TryGetValue(name, out f)) throw new ApiError(404, "接口不存在：" + req.Url.AbsolutePath);
            if (req.HttpMethod != "POST") throw new ApiError(405, "请用 POST 调用 " + name);
            string text;
            using (var sr = new StreamReader(req.InputStream, Encoding.UTF8)) text = sr.ReadToEnd();
            JToken body;
            try { body = string.IsNullOrWhiteSpace(text) ? new JObject() : JToken.Parse(text); }
            catch (JsonException) { throw new ApiError(400, "请求格式错误：正文不是 JSON"); }
            if (body.Type == JTokenType.Null) body = new JObject();
            if (!(body is JObject)) throw new ApiError(400, "请求格式错误：正文应为 JSON 对象");
            lock (gate)
            {
                var call = new Call { Body = (JObject)body, Req = req };
                if (!NoToken.Contains(name, StringComparer.OrdinalIgnoreCase))
                {
                    string phone, token = req.Headers["Token"];
                    if (token == null || !tokens.TryGetValue(token, out phone)) throw new ApiError(401, Relogin);
                    call.M = members.First(m => m.Phone == phone);
                }
                return f(call);
            }
        }

        // ---------- request fields ----------
        static JToken J(Call c, string n)
        {
            var t = c.Body.GetValue(n, StringComparison.OrdinalIgnoreCase);
            return t == null || t.Type == JTokenType.Null || t.Type == JTokenType.Undefined ? null : t;
        }
        static string S(Call c, string n)
        {
            var t = J(c, n);
            if (t == null) return null;
            if (t is JValue) return t.Type == JTokenType.String ? (string)t : Convert.ToString(((JValue)t).Value, CultureInfo.InvariantCulture);
            throw new ApiError(400, "参数 " + n + " 应为字符串");
        }
        static T Val<T>(Call c, string n, T def)
        {
            var t = J(c, n);
            if (t == null || (t.Type == JTokenType.String && (string)t == "")) return def;
            try { return t.ToObject<T>(); } catch (Exception) { throw new ApiError(400, "参数 " + n + " 格式错误"); }
        }
        static string[] Ids(Call c, string n)
        {
            var t = J(c, n);
            if (t == null) return new string[0];
            if (t.Type == JTokenType.String) return new[] { (string)t };
            return Val<string[]>(c, n, new string[0]).Where(x => !string.IsNullOrEmpty(x)).Distinct().ToArray();
        }
        static bool Empty(string s) { return string.IsNullOrWhiteSpace(s); }

        // ---------- state helpers ----------
        Member FindMember(string phone) { return members.FirstOrDefault(m => m.Phone == phone); }
        bool Granted(Machine c, Member m) { return grants.Any(g => g.CompID == c.CompID && g.VIP == m.Phone); }
        List<Machine> ListOf(Member m) { return machines.Where(c => c.Owner == m.Phone || Granted(c, m)).ToList(); }
        Machine InList(Member m, string id)
        {
            var c = ListOf(m).FirstOrDefault(x => x.CompID == id);
            if (c == null) throw new ApiError(1, "机器不存在");
            return c;
        }
        static string State(Machine c)
        {
            if (c.PowerAt.HasValue && (DateTime.Now - c.PowerAt.Value).TotalSeconds < 10) return c.PowerType == 0 ? "开机中" : "重启中";
            return c.Online ? "在线" : "离线";
        }

        // ---------- calls ----------
        object Login(Call c)
        {
            var m = FindMember(S(c, "UserName"));
            if (m == null || m.Password != S(c, "Password")) throw new ApiError(1, "账号或密码错误");
            string token = Guid.NewGuid().ToString("N");
            tokens[token] = m.Phone;
            return new { Token = token };
        }

        object GetVIPInfo(Call c)
        {
            var m = c.M;
            return new { VIP = m.Phone, m.UserName, m.Status, Phone = m.Phone, m.QQ, m.WeChat, m.AliNick, m.VIPType };
        }

        object ModifyVIPInfo(Call c)
        {
            string qq = S(c, "QQ"), wx = S(c, "WeChat"), ali = S(c, "AliNick");
            if (Empty(qq) && Empty(wx) && Empty(ali)) throw new ApiError(1, "请至少填写一种联系方式");
            c.M.QQ = (qq ?? "").Trim(); c.M.WeChat = (wx ?? "").Trim(); c.M.AliNick = (ali ?? "").Trim();
            return null;
        }

        object SendCode(Call c)
        {
            string phone = (S(c, "Phone") ?? "").Trim();
            int type = Val(c, "Type", 0);
            if (type == 1 && FindMember(phone) != null) throw new ApiError(1, "该手机号已注册");
            string code = rnd.Next(0, 1000000).ToString("D6");
            codes[phone + "|" + type] = new SmsCode { Value = code, Expires = DateTime.Now.AddMinutes(5) };
            Print("短信 " + phone + " " + code);
            return null;
        }

        object Reg(Call c)
        {
            string phone = (S(c, "Phone") ?? "").Trim(), pwd = S(c, "Password"), code = (S(c, "Code") ?? "").Trim();
            SmsCode sent;
            if (!codes.TryGetValue(phone + "|1", out sent) || sent.Value != code || sent.Expires < DateTime.Now)
                throw new ApiError(1, "验证码错误");
            if (FindMember(phone) != null) throw new ApiError(1, "该手机号已注册");
            members.Add(new Member { Phone = phone, Password = pwd, UserName = phone, QQ = "", WeChat = "", AliNick = "" });
            Print("注册 " + phone);
            return null;
        }

        object Certify(Call c)
        {
            string name = S(c, "CertName"), no = S(c, "CertNo");
            var m = c.M;
            m.CertName = name; m.CertNo = no; m.CertId = Guid.NewGuid().ToString("N"); m.CertPassed = false;
            string url = "/api/CertifyScan?id=" + m.CertId;
            Print("认证 " + m.Phone + " 扫码地址 " + ApiPrefix.TrimEnd('/') + url);
            return new { Url = url };
        }

        void CertifyScan(HttpListenerContext ctx)
        {
            string id = ctx.Request.QueryString["id"], page;
            int status = 200;
            lock (gate)
            {
                var m = string.IsNullOrEmpty(id) ? null : members.FirstOrDefault(x => x.CertId == id);
                if (m == null) { status = 404; page = "认证链接无效或已过期。"; }
                else
                {
                    m.CertPassed = true;
                    page = "实名认证已通过：" + m.CertName + "。请回到客户端继续。";
                    Print("认证 " + m.Phone + " 已扫码通过");
                }
            }
            Send(ctx, status, "text/plain", Utf8.GetBytes(page + "\n"));
        }

        object CertifyQuery(Call c)
        {
            bool passed = c.M.CertId != null && c.M.CertPassed;
            if (passed) c.M.VIPType = 1;
            return new { Passed = passed };
        }

        object GetOrder(Call c)
        {
            var m = c.M;
            var now = DateTime.Now;
            return ListOf(m).Select(x =>
            {
                string remark;
                x.Remarks.TryGetValue(m.Phone, out remark);
                return new
                {
                    x.CompID, CustomerRemark = remark ?? "", OnlineStateName = State(x),
                    Auth = x.Owner != m.Phone ? "被授权" : grants.Any(g => g.CompID == x.CompID) ? "已授权" : "未授权",
                    x.SystemOS, x.ConfigName, x.ConfigDescribe, BeginTime = T(x.Begin), EndTime = T(x.End),
                    ResidueTime = (int)Math.Floor((x.End - now).TotalMinutes),
                    x.RadminDomain, x.RadminPort, x.RadminID, x.RadminPwd, x.OrayID, x.OrayPwd
                };
            }).ToList();
        }

        object Power(Call c)
        {
            var ids = Ids(c, "CompIDs");
            int type = Val(c, "Type", 0);
            var list = ids.Select(id => InList(c.M, id)).ToList();
            foreach (var x in list) { x.PowerAt = DateTime.Now; x.PowerType = type; x.Online = true; }
            Print((type == 0 ? "开机 " : "重启 ") + c.M.Phone + " " + string.Join(",", ids));
            return null;
        }

        object ModifyRemark(Call c)
        {
            InList(c.M, S(c, "CompID")).Remarks[c.M.Phone] = S(c, "Remark") ?? "";
            return null;
        }

        object CompAuthAdd(Call c)
        {
            var ids = Ids(c, "CompIDs");
            string vip = (S(c, "VIP") ?? "").Trim();
            if (FindMember(vip) == null) throw new ApiError(1, "会员不存在");
            if (vip == c.M.Phone) throw new ApiError(1, "不能授权给自己");
            var list = ids.Select(id => InList(c.M, id)).ToList();
            if (list.Any(x => x.Owner != c.M.Phone)) throw new ApiError(1, "被授权机器不能再次授权");
            foreach (var x in list)
                if (!grants.Any(g => g.CompID == x.CompID && g.VIP == vip))
                    grants.Add(new Grant { ID = nextGrantId++, CompID = x.CompID, Owner = c.M.Phone, VIP = vip, CreateTime = Sec(DateTime.Now) });
            return null;
        }

        object GetCompAuth(Call c)
        {
            return grants.Where(g => g.Owner == c.M.Phone).Select(g => new { g.ID, g.CompID, g.VIP, CreateTime = T(g.CreateTime) }).ToList();
        }

        object CompAuthDel(Call c)
        {
            var ids = Val(c, "IDs", new int[0]);
            grants.RemoveAll(g => g.Owner == c.M.Phone && ids.Contains(g.ID));
            return null;
        }

        object OpenMachinePic(Call c)
        {
            var m = c.M;
            var ids = Ids(c, "CompIDs");
            bool all = ids.Length == 0;
            if (all) ids = ListOf(m).Select(x => x.CompID).ToArray();
            if (Val(c, "Close", false))
            {
                foreach (var k in pics.Keys.Where(k => k.StartsWith(m.Phone + "|") && (all || ids.Contains(k.Substring(m.Phone.Length + 1)))).ToList())
                    pics.Remove(k);
                return null;
            }
            var ps = new PicStream { Width = Val(c, "Width", 0), Height = Val(c, "Height", 0), Quality = Val(c, "Quality", 75), Interval = Val(c, "Interval", 1) };
            foreach (var id in ids) InList(m, id);
            foreach (var id in ids) pics[m.Phone + "|" + id] = ps;
            return null;
        }

        object GetMachinePic(Call c)
        {
            var m = c.M;
            var list = ListOf(m);
            var ids = Ids(c, "CompIDs");
            if (ids.Length == 0) ids = list.Select(x => x.CompID).ToArray();
            return ids.Select(id =>
            {
                PicStream ps;
                bool open = pics.TryGetValue(m.Phone + "|" + id, out ps) && list.Any(x => x.CompID == id);
                return new { CompID = id, Picture = open ? Draw(id, ps) : "" };
            }).ToList();
        }

        static string Draw(string id, PicStream ps)
        {
            using (var bmp = new Bitmap(ps.Width, ps.Height, PixelFormat.Format24bppRgb))
            {
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.FromArgb(24, 60, 96));
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    float size = Math.Max(6f, Math.Min(ps.Height / 6f, ps.Width / 12f));
                    using (var font = new Font(FontFamily.GenericSansSerif, size, GraphicsUnit.Pixel))
                    using (var fmt = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                        g.DrawString(id + "\n" + T(DateTime.Now), font, Brushes.White, new RectangleF(0, 0, ps.Width, ps.Height), fmt);
                }
                var jpeg = ImageCodecInfo.GetImageEncoders().First(e => e.FormatID == ImageFormat.Jpeg.Guid);
                using (var ep = new EncoderParameters(1))
                using (var ms = new MemoryStream())
                {
                    ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)ps.Quality);
                    bmp.Save(ms, jpeg, ep);
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        object InsertLog(Call c)
        {
            string line = "日志 " + c.M.Phone + " " + T(DateTime.Now) + " Type=" + S(c, "Type") + " CompID=" + S(c, "CompID")
                + " PublicIP=" + S(c, "PublicIP") + " Content=" + S(c, "Content");
            Print(line);
            return null;
        }

        object GetPublicIP(Call c)
        {
            var a = c.Req.RemoteEndPoint?.Address;
            if (a == null) return "";
            return (a.IsIPv4MappedToIPv6 ? a.MapToIPv4() : a).ToString();
        }

        // ---------- model (fields filled from data.json) ----------
#pragma warning disable CS0649
        sealed class Call { public JObject Body; public Member M; public HttpListenerRequest Req; }
        sealed class ApiError : Exception { public readonly int Code; public ApiError(int code, string msg) : base(msg) { Code = code; } }
        sealed class Seed { public List<Member> Members; public List<Machine> Machines; }
        sealed class SmsCode { public string Value; public DateTime Expires; }
        sealed class PicStream { public int Width, Height, Quality, Interval; }
        sealed class Grant { public int ID; public string CompID, Owner, VIP; public DateTime CreateTime; }
        sealed class Member
        {
            public string Phone, Password, UserName, QQ = "", WeChat = "", AliNick = "";
            public int Status, VIPType;
            [JsonIgnore] public string CertName, CertNo, CertId;
            [JsonIgnore] public bool CertPassed;
        }
        sealed class Machine
        {
            public string CompID, Owner, Remark, SystemOS, ConfigName, ConfigDescribe, RadminDomain, RadminID, RadminPwd, OrayID, OrayPwd;
            public int RadminPort;
            public bool Online;
            public double BeginHours, EndHours;
            [JsonIgnore] public DateTime Begin, End;
            [JsonIgnore] public DateTime? PowerAt;
            [JsonIgnore] public int PowerType;
            [JsonIgnore] public readonly Dictionary<string, string> Remarks = new Dictionary<string, string>();
        }
    }
}
