// Stand-in for the Twitter service, bound to 127.0.0.1 (usage: twitter-service.exe PORT). It issues
// request tokens and prints each one's PIN on its console (there is no browser here), exchanges a
// request token and its PIN for an access token, and accepts statuses/update.xml posts that carry
// a known access token, printing each status it receives.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

static class Program
{
    static Dictionary<string, string> myPins = new Dictionary<string, string>();
    static HashSet<string> myAccess = new HashSet<string>();
    static Random myRandom = new Random();
    static int myStatusId = 0;

    static void Main(string[] _args)
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + (_args.Length > 0 ? _args[0] : "8790") + "/");
        listener.Start();
        Console.WriteLine("twitter-service: listening on " + string.Join(" ", new List<string>(listener.Prefixes).ToArray()));
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            int code = 200;
            string answer;
            try
            {
                answer = Answer(context.Request, ref code);
            }
            catch (Exception e)
            {
                code = 500;
                answer = e.Message;
            }
            byte[] body = Encoding.UTF8.GetBytes(answer);
            context.Response.StatusCode = code;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }

    static string Answer(HttpListenerRequest _request, ref int _code)
    {
        // Unlike Twitter, which checks each request's oauth_signature against the consumer and
        // token secrets, this stub never verifies the signature, timestamp, nonce or consumer key;
        // the token alone decides.
        Dictionary<string, string> oauth = OAuthValues(_request.Headers["Authorization"]);
        string token = oauth.ContainsKey("oauth_token") ? oauth["oauth_token"] : "";
        switch (_request.Url.AbsolutePath)
        {
        case "/oauth/request_token":
            string request = NewToken();
            string pin = myRandom.Next(1000000, 10000000).ToString();
            myPins[request] = pin;
            Console.WriteLine("PIN for request token " + request + ": " + pin);
            return "oauth_token=" + request + "&oauth_token_secret=" + NewToken() + "&oauth_callback_confirmed=true";
        case "/oauth/authorize":
            string shown = _request.QueryString["oauth_token"] ?? "";
            // Twitter's authorize page asks the user to sign in and approve the application before
            // it shows a PIN; this stub shows the PIN for any known request token at once.
            return myPins.ContainsKey(shown) ? "<html><body>PIN: " + myPins[shown] + "</body></html>" : "<html><body>unknown token</body></html>";
        case "/oauth/access_token":
            string verifier = oauth.ContainsKey("oauth_verifier") ? oauth["oauth_verifier"] : "";
            if (!myPins.ContainsKey(token) || myPins[token] != verifier)
            {
                _code = 401;
                return "wrong PIN";
            }
            myPins.Remove(token);
            string access = NewToken();
            myAccess.Add(access);
            Console.WriteLine("access token issued: " + access);
            return "oauth_token=" + access + "&oauth_token_secret=" + NewToken() + "&screen_name=recorder";
        case "/statuses/update.xml":
            if (!myAccess.Contains(token))
            {
                _code = 401;
                return "unknown access token";
            }
            string form = new StreamReader(_request.InputStream, Encoding.ASCII).ReadToEnd();
            string status = HttpUtility.ParseQueryString(form, Encoding.UTF8)["status"] ?? "";
            myStatusId++;
            Console.WriteLine("status: " + status);
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?><status><id>" + myStatusId + "</id><text>" + System.Security.SecurityElement.Escape(status) + "</text></status>";
        }
        _code = 404;
        return "not found";
    }

    static string NewToken()
    {
        return Guid.NewGuid().ToString("N");
    }

    /// <summary>Reads the values of an "OAuth k=\"v\", ..." header.</summary>
    static Dictionary<string, string> OAuthValues(string _header)
    {
        Dictionary<string, string> values = new Dictionary<string, string>();
        if (_header == null || !_header.StartsWith("OAuth ")) { return values; }
        foreach (string item in _header.Substring(6).Split(','))
        {
            int eq = item.IndexOf('=');
            if (eq < 0) { continue; }
            values[Uri.UnescapeDataString(item.Substring(0, eq).Trim())] = Uri.UnescapeDataString(item.Substring(eq + 1).Trim().Trim('"'));
        }
        return values;
    }
}
