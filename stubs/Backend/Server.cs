// Stand-in for the warehouse backend: the HTTP side. POST /api/virtual/{name} with the form-encoded
// body Data=<json>&Auth=<json> as WindowsPack's ApiRequest writes it; GET /images/... for cover images.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Backend
{
    public class Server
    {
        readonly Store store;
        readonly string privateKey;
        HttpListener listener;

        public Server(Store store, string privateKey)
        {
            this.store = store;
            this.privateKey = privateKey;
        }

        public void Start(int port)
        {
            store.BaseAddress = "http://127.0.0.1:" + port;
            listener = new HttpListener();
            listener.Prefixes.Add(store.BaseAddress + "/");
            listener.Start();
            listener.BeginGetContext(OnContext, null);
        }

        public void Stop()
        {
            listener.Close();
        }

        void OnContext(IAsyncResult ar)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(ar);
                listener.BeginGetContext(OnContext, null);
            }
            catch (Exception)
            {
                return; // stopped
            }
            try
            {
                Handle(context);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                context.Response.StatusCode = 500;
            }
            context.Response.Close();
        }

        void Handle(HttpListenerContext context)
        {
            var path = context.Request.Url.AbsolutePath;
            if (context.Request.HttpMethod == "GET" && path.StartsWith("/images/"))
            {
                var bytes = Picture(Path.GetFileNameWithoutExtension(path));
                context.Response.ContentType = "image/png";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                return;
            }
            const string prefix = "/api/virtual/";
            if (context.Request.HttpMethod != "POST" || !path.StartsWith(prefix))
            {
                context.Response.StatusCode = 404;
                return;
            }
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            var answer = Answer(path.Substring(prefix.Length), body);
            var output = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(output, 0, output.Length);
        }

        /// <summary>
        /// Checks the body's form and signature and the token, then runs the call.
        /// </summary>
        JObject Answer(string name, string body)
        {
            // An application/x-www-form-urlencoded body, decoded as a web server does.
            var form = new Dictionary<string, string>();
            foreach (var pair in body.Split('&').Select(p => p.Split(new[] { '=' }, 2)).Where(p => p.Length == 2))
            {
                form[WebUtility.UrlDecode(pair[0])] = WebUtility.UrlDecode(pair[1]);
            }
            if (!form.ContainsKey("Data") || !form.ContainsKey("Auth"))
            {
                return Error(400, "请求格式错误");
            }
            var dataText = form["Data"];
            var auth = JObject.Parse(form["Auth"]);
            var token = Uri.UnescapeDataString((string)auth["Token"] ?? "");
            var sign = Md5(dataText + auth["RandomKey"] + auth["AppId"] + auth["AppVersion"] + auth["OSVersion"] + token + privateKey);
            if (sign != (string)auth["Sign"])
            {
                return Error(401, "签名错误");
            }
            var data = dataText.Length > 0 ? JToken.Parse(dataText) as JObject : null;
            try
            {
                lock (store)
                {
                    if (name == "Login")
                    {
                        return Result(store.Login(data));
                    }
                    var user = store.UserOf(token);
                    if (user == null)
                    {
                        return Error(20, "未登录");
                    }
                    return Result(store.Call(name, data ?? new JObject(), user));
                }
            }
            catch (ApiException ex)
            {
                return Error(ex.Code, ex.Message);
            }
        }

        static JObject Result(JToken result)
        {
            return new JObject { ["Success"] = true, ["Result"] = result };
        }

        static JObject Error(int code, string message)
        {
            return new JObject { ["Success"] = false, ["Error"] = new JObject { ["Code"] = code, ["Message"] = message } };
        }

        static string Md5(string text)
        {
            using (var md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
            }
        }

        /// <summary>
        /// A cover picture: the product number on a coloured square.
        /// </summary>
        static byte[] Picture(string name)
        {
            using (var bitmap = new Bitmap(300, 300))
            using (var g = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 40))
            using (var stream = new MemoryStream())
            {
                g.Clear(Color.FromArgb(255, 200 + name.Length % 5 * 10, 150, 100));
                g.DrawString(name, font, Brushes.Black, new RectangleF(0, 0, 300, 300),
                    new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }
    }

    public class ApiException : Exception
    {
        public int Code { get; private set; }

        public ApiException(string message, int code = 500) : base(message)
        {
            Code = code;
        }
    }
}
