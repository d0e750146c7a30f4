// Stand-in for the company's CRM servers (sign-in, IP permission) and its update server, which
// can't be had here. It answers what FenlaFen's Form1 and AutoUpdateHelper send, on
// http://127.0.0.1:PORT/, with the users of users.txt and the files of crm/ beside it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace CrmServer
{
    public static class Program
    {
        static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
        static readonly Dictionary<string, string> Tokens = new Dictionary<string, string>();
        /// <summary>The IPs registered for each user.</summary>
        public static readonly Dictionary<string, string> RegisteredIps = new Dictionary<string, string>();

        static void Main(string[] args)
        {
            Start(args.Length > 0 ? int.Parse(args[0]) : 8090);
            Console.WriteLine("CRM stand-in listening; Ctrl+C stops it.");
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }

        public static HttpListener Start(int port)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
            listener.BeginGetContext(OnRequest, listener);
            return listener;
        }

        static void OnRequest(IAsyncResult result)
        {
            HttpListener listener = (HttpListener)result.AsyncState;
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(result);
                listener.BeginGetContext(OnRequest, listener);
            }
            catch (Exception)
            {
                return; // stopped
            }
            string path = context.Request.Url.AbsolutePath.TrimStart('/').Replace("//", "/");
            string body = new StreamReader(context.Request.InputStream).ReadToEnd();
            byte[] answer;
            try
            {
                answer = Encoding.UTF8.GetBytes(Answer(context.Request, path, body));
            }
            catch (Exception)
            {
                context.Response.StatusCode = 404;
                answer = new byte[0];
            }
            context.Response.OutputStream.Write(answer, 0, answer.Length);
            context.Response.Close();
        }

        static string Answer(HttpListenerRequest request, string path, string body)
        {
            if (path == "ip")
                return request.RemoteEndPoint.Address.ToString();
            if (path == "Main/Gateway")
            {
                string uid;
                bool known;
                lock (Tokens) known = Tokens.TryGetValue(request.QueryString["token"] ?? "", out uid);
                return known
                    ? "<html><head><meta charset=\"utf-8\"></head><body><h1>CRM</h1><p>欢迎 " + uid + "</p></body></html>" : "<html><body>token无效</body></html>";
            }
            if (path.StartsWith("crm/") && !path.Contains(".."))
                return File.ReadAllText(Path.Combine(Folder, path));
            string content = JsonConvert.DeserializeAnonymousType(body, new { content = "" }).content;
            if (path == "api/receive/ChkIPPower")
            {
                string[] user = User(content);
                return user != null && user[2] == "1" ? Json(new { Code = 1, Msg = "有IP认证权限" }) : Json(new { Code = 0, Msg = "无IP认证权限" });
            }
            if (path == "api/receive/chkandaddv1" || path == "api/receive/chkandadd")
            {
                Dictionary<string, string> query = DesDecrypt(content).Split('&').Select(p => p.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : "");
                string[] user = User(query["uid"]);
                if (user == null)
                    return Json(new { IsPass = false, Msg = "用户不存在" });
                if (Md5(user[1]) != query["pwd"])
                    return Json(new { IsPass = false, Msg = "密码错误" });
                string action;
                if (query.TryGetValue("Action", out action) && action == "1")
                {
                    string token = Guid.NewGuid().ToString("N");
                    lock (Tokens) Tokens[token] = user[0];
                    return Json(new { IsPass = true, Msg = "token=" + token });
                }
                lock (RegisteredIps) RegisteredIps[user[0]] = query["ip"];
                return Json(new { IsPass = true, Msg = "IP已登记" });
            }
            throw new FileNotFoundException(path);
        }

        /// <summary>The line of users.txt for uid (uid, password, may register IPs), or null.</summary>
        static string[] User(string uid)
        {
            return File.ReadAllLines(Path.Combine(Folder, "users.txt")).Where(l => !l.StartsWith("#"))
                .Select(l => l.Split(',')).FirstOrDefault(u => u.Length == 3 && u[0] == uid);
        }

        static string Json(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLower();
        }

        /// <summary>DES-CBC with key and IV "CHANGEME", Base64 in, as the client encrypts.</summary>
        static string DesDecrypt(string text)
        {
            byte[] key = Encoding.ASCII.GetBytes("CHANGEME");
            byte[] data = Convert.FromBase64String(text);
            using (DES des = DES.Create())
                return Encoding.UTF8.GetString(des.CreateDecryptor(key, key).TransformFinalBlock(data, 0, data.Length));
        }
    }
}
