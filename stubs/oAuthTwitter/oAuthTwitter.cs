// Replacement for the outside OAuth 1.0a client library, written from its callers: HMAC-SHA1
// signed requests over HTTP. The environment variable TWITTER_SERVICE_URL (for example
// http://127.0.0.1:8790) sends every request to that address instead of the address in the URL.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace CodingTheTweet
{
    public class oAuthTwitter
    {
        public enum Method { GET, POST };

        const string URL_BASE = "https://api.twitter.com";

        public string ConsumerKey = "";
        public string ConsumerSecret = "";
        public string Token = "";
        public string TokenSecret = "";
        public string PIN = "";

        /// <summary>Gets a request token and returns the address of the page that shows the PIN.</summary>
        public string AuthorizationLinkGet()
        {
            Token = "";
            TokenSecret = "";
            ReadToken(Request(Method.POST, URL_BASE + "/oauth/request_token", "", "oauth_callback=oob"));
            return Address(URL_BASE + "/oauth/authorize") + "?oauth_token=" + Encode(Token);
        }

        /// <summary>Exchanges the request token and the PIN for the access token.</summary>
        public void AccessTokenGet(string _pin)
        {
            ReadToken(Request(Method.POST, URL_BASE + "/oauth/access_token", "", "oauth_verifier=" + Encode(_pin)));
            PIN = _pin;
        }

        /// <summary>Sends a signed request with the access token and returns the response text.</summary>
        public string oAuthWebRequest(Method _method, string _url, string _postData)
        {
            return Request(_method, _url, _postData, "");
        }

        private void ReadToken(string _response)
        {
            Dictionary<string, string> values = Parse(_response);
            if (!values.ContainsKey("oauth_token") || !values.ContainsKey("oauth_token_secret"))
            {
                throw new WebException("no token in the answer: " + _response);
            }
            Token = values["oauth_token"];
            TokenSecret = values["oauth_token_secret"];
        }

        private static string Address(string _url)
        {
            string service = Environment.GetEnvironmentVariable("TWITTER_SERVICE_URL");
            if (string.IsNullOrEmpty(service)) { return _url; }
            Uri uri = new Uri(_url);
            return service.TrimEnd('/') + uri.PathAndQuery;
        }

        private string Request(Method _method, string _url, string _postData, string _oauthExtra)
        {
            string url = Address(_url);
            SortedDictionary<string, string> oauth = new SortedDictionary<string, string>(StringComparer.Ordinal);
            oauth["oauth_consumer_key"] = ConsumerKey;
            oauth["oauth_nonce"] = Guid.NewGuid().ToString("N");
            oauth["oauth_signature_method"] = "HMAC-SHA1";
            oauth["oauth_timestamp"] = ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).ToString();
            oauth["oauth_version"] = "1.0";
            if (Token != "") { oauth["oauth_token"] = Token; }
            foreach (KeyValuePair<string, string> pair in Parse(_oauthExtra)) { oauth[pair.Key] = pair.Value; }

            // The signature covers the oauth values and the form values, sorted and encoded.
            List<string> all = new List<string>();
            foreach (KeyValuePair<string, string> pair in oauth) { all.Add(Encode(pair.Key) + "=" + Encode(pair.Value)); }
            foreach (KeyValuePair<string, string> pair in Parse(_postData)) { all.Add(Encode(pair.Key) + "=" + Encode(pair.Value)); }
            all.Sort(StringComparer.Ordinal);
            string baseString = _method.ToString() + "&" + Encode(url.Split('?')[0]) + "&" + Encode(string.Join("&", all.ToArray()));
            using (HMACSHA1 hmac = new HMACSHA1(Encoding.ASCII.GetBytes(Encode(ConsumerSecret) + "&" + Encode(TokenSecret))))
            {
                oauth["oauth_signature"] = Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(baseString)));
            }

            List<string> header = new List<string>();
            foreach (KeyValuePair<string, string> pair in oauth) { header.Add(Encode(pair.Key) + "=\"" + Encode(pair.Value) + "\""); }
            string authorization = "OAuth " + string.Join(",", header.ToArray());

            // Plain http goes over a blocking socket: Mono's HttpWebRequest now and then misses the
            // end of an answer that arrives with the closing of the connection, and then waits
            // until its time-out.
            Uri uri = new Uri(url);
            if (uri.Scheme == "http")
            {
                byte[] form = Encoding.ASCII.GetBytes(_method == Method.POST ? _postData : "");
                byte[] head = Encoding.ASCII.GetBytes(_method + " " + uri.PathAndQuery + " HTTP/1.0\r\nHost: " + uri.Authority
                    + "\r\nAuthorization: " + authorization
                    + "\r\nContent-Type: application/x-www-form-urlencoded\r\nContent-Length: " + form.Length + "\r\n\r\n");
                using (TcpClient tcp = new TcpClient(uri.Host, uri.Port))
                using (NetworkStream net = tcp.GetStream())
                using (StreamReader reader = new StreamReader(net, Encoding.UTF8))
                {
                    net.Write(head, 0, head.Length);
                    net.Write(form, 0, form.Length);
                    string answer = reader.ReadToEnd();
                    int split = answer.IndexOf("\r\n\r\n");
                    string status = answer.Split('\r')[0];
                    if (split < 0 || int.Parse(status.Split(' ')[1]) >= 400) { throw new WebException("the service answered " + status); }
                    return answer.Substring(split + 4);
                }
            }
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = _method.ToString();
            request.Headers.Add("Authorization", authorization);
            if (_method == Method.POST)
            {
                byte[] body = Encoding.ASCII.GetBytes(_postData);
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = body.Length;
                using (Stream stream = request.GetRequestStream()) { stream.Write(body, 0, body.Length); }
            }
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        private static Dictionary<string, string> Parse(string _form)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string item in _form.Split('&'))
            {
                if (item == "") { continue; }
                int eq = item.IndexOf('=');
                string key = eq < 0 ? item : item.Substring(0, eq);
                values[HttpUtility.UrlDecode(key)] = eq < 0 ? "" : HttpUtility.UrlDecode(item.Substring(eq + 1));
            }
            return values;
        }

        /// <summary>Percent-encoding as OAuth signs it: everything but unreserved characters, upper-case hex.</summary>
        private static string Encode(string _value)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in Encoding.UTF8.GetBytes(_value))
            {
                char c = (char)b;
                if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || c == '-' || c == '.' || c == '_' || c == '~')
                    sb.Append(c);
                else
                    sb.Append('%').Append(((int)b).ToString("X2"));
            }
            return sb.ToString();
        }
    }
}
