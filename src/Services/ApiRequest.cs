/*
 * Sends named calls to a remote API as form-encoded POSTs and parses the JSON reply into a generic
 * result envelope. The static constructor reads the app id, API address and Baishi flag from the
 * application settings. It also fills a shared device description that every request copies.
 * SetToken stores the session token in a static field. Each request then builds a fresh signed
 * auth record from its JSON payload, so a token set once applies to all later calls; before that,
 * an empty token is sent and signed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.Net;
using System.IO;
using System.Diagnostics;
using System.Configuration;

namespace WindowsPack.Services
{
    public class ApiRequest
    {
        /// <summary>
        /// Appended last to the string hashed into Sign; it is never sent by itself.
        /// </summary>
        const string PRIVATE_KEY = "YOUR_PRIVATE_KEY";

        /// <summary>
        /// Template of fixed device and app fields; NewAuth copies it into a new record for each
        /// request.
        /// </summary>
        static AuthInfo _AuthInfo;
        static string _Token;
        public static ConfigInfo _ConfigInfo;

        /// <summary>
        /// Reply envelope: callers check Success first, then Error when it is false.
        /// </summary>
        public class ResultInfo<T>
        {
            public bool Success { get; set; }
            public T Result { get; set; }
            public ResultErrorInfo Error { get; set; }
        }
        public class ResultErrorInfo
        {
            public int Code { get; set; }
            public string Message { get; set; }
            public string Details { get; set; }
            public List<ResultValidationError> ValidationErrors { get; set; }
        }
        public class ResultValidationError
        {
            public string Message { get; set; }
            public List<string> Members { get; set; }
        }

        public class AuthInfo
        {
            public string RandomKey { get; set; }
            public string AppId { get; set; }
            public string AppVersion { get; set; }
            public string OSVersion { get; set; }
            public string Token { get; set; }
            public string Sign { get; set; }
            public string DeviceId { get; set; }
            public string OSName { get; set; }
        }

        public class ConfigInfo
        {
            public string AppId { get; set; }
            public string ApiAdderss { get; set; }
            public bool BaishiEnabled { get; set; }
        }

        /// <summary>
        /// Runs once, before the first use of ApiRequest, so the settings are read only at that
        /// point.
        /// </summary>
        static ApiRequest()
        {
            _ConfigInfo = new ConfigInfo();
            _ConfigInfo.AppId = ConfigurationManager.AppSettings["AppId"];
            _ConfigInfo.ApiAdderss = ConfigurationManager.AppSettings["ApiAdderss"];
            bool baishiEnabled;
            // A missing or unparsable setting leaves BaishiEnabled false.
            if (bool.TryParse(ConfigurationManager.AppSettings["BaishiEnabled"], out baishiEnabled))
            {
                _ConfigInfo.BaishiEnabled = baishiEnabled;
            }

            _AuthInfo = new AuthInfo();
            _AuthInfo.AppId = _ConfigInfo.AppId;
            _AuthInfo.AppVersion = UtilityHelper.GetAssemblyVersion();
            _AuthInfo.OSVersion = Environment.OSVersion.Version.ToString();
            _AuthInfo.OSName = Environment.OSVersion.VersionString
                + (Environment.Is64BitOperatingSystem ? "(x64)" : "(x86)");
            _AuthInfo.DeviceId = "Mac:" + UtilityHelper.GetFirstMacAddress();

            UtilityHelper.Log("Config:" + UtilityHelper.ToJson(_ConfigInfo));
        }


        public static void SetToken(string token)
        {
            _Token = token;
        }


        /// <summary>
        /// Makes a new record per request. The new GUID gives each request a different RandomKey
        /// and therefore a different Sign. Token is URL-escaped in the record, but the raw token
        /// goes into the signed string.
        /// </summary>
        public AuthInfo NewAuth(string dataJsonText)
        {
            var auth = new AuthInfo();
            auth.AppId = _AuthInfo.AppId;
            auth.AppVersion = _AuthInfo.AppVersion;
            auth.OSVersion = _AuthInfo.OSVersion;
            auth.OSName = _AuthInfo.OSName;
            auth.DeviceId = _AuthInfo.DeviceId;

            auth.RandomKey = Guid.NewGuid().ToString();
            auth.Token = Uri.EscapeDataString(GetToken());

            // The signed string is data JSON, RandomKey, AppId, AppVersion, OSVersion, token and
            // key, in that order. OSName and DeviceId are not signed. Changing the order or the
            // fields changes every signature.
            string sign = dataJsonText + auth.RandomKey + auth.AppId + auth.AppVersion + auth.OSVersion + GetToken() + PRIVATE_KEY;
            auth.Sign = UtilityHelper.ToMd5(sign);

            return auth;
        }
        public string GetToken()
        {
            // Never null, so concatenation and escaping always get a string.
            return _Token ?? String.Empty;
        }
        public async Task<ResultInfo<T>> RequestResult<T>(string name, object input)
        {
            // The call name becomes the last path segment; for example, "GetUserInfo" gives a path
            // ending in /api/virtual/GetUserInfo.
            string address = String.Format("{0}/api/virtual/{1}", _ConfigInfo.ApiAdderss, name);
            // A null input sends an empty Data value and signs an empty string.
            string dataJsonText = input != null ? UtilityHelper.ToJson(input) : String.Empty;
            string authText = UtilityHelper.ToJson(NewAuth(dataJsonText));

            // The body is the form pair Data=<json>&Auth=<json>, each value URL-encoded.
            string data = "Data=" + WebUtility.UrlEncode(dataJsonText)
                + "&Auth=" + WebUtility.UrlEncode(authText);

            // Times the whole round trip for the response log line.
            Stopwatch sw = Stopwatch.StartNew();
            UtilityHelper.Log($"api request [{name}]{dataJsonText}\r\n");

            byte[] bytes = Encoding.UTF8.GetBytes(data);

            var req = WebRequest.Create(address) as HttpWebRequest;
            req.Timeout = 25000;
            req.Method = "POST";
            req.ContentType = "application/x-www-form-urlencoded";

            using (var requestStream = await req.GetRequestStreamAsync())
            {
                requestStream.Write(bytes, 0, bytes.Length);
            }

            string result;
            // A non-success HTTP status makes GetResponseAsync throw WebException, which
            // propagates to the caller.
            using (var response = await req.GetResponseAsync() as HttpWebResponse)
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                result = reader.ReadToEnd();
            }

            UtilityHelper.Log($"api response({sw.ElapsedMilliseconds}ms) [{name}]{result}\r\n");

            return UtilityHelper.FromJson<ResultInfo<T>>(result);
        }
    }
}
