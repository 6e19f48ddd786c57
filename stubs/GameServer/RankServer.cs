// Stand-in for the game's ranking server, which is not part of these scripts.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using Best = (int Score, float Time);

namespace GameServer
{
    public class RankServer
    {
        private readonly object sync = new object();
        private readonly Dictionary<(string Level, string Device), Best> bests = new Dictionary<(string Level, string Device), Best>();
        private readonly Dictionary<(string Level, string Device), int> lastRanks = new Dictionary<(string Level, string Device), int>();
        private HttpListener listener;

        public RankServer(int port)
        {
            Port = port;
        }

        public int Port { get; }

        public Action<string> Log { get; set; }

        public void Start()
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            listener.Start();
            Task.Run(Serve);
        }

        public void Stop()
        {
            listener.Close();
        }

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                try
                {
                    HttpListenerContext context = await listener.GetContextAsync();
                    context.Response.StatusCode = 404;
                    string body = "not found";
                    if (context.Request.Url.AbsolutePath == "/upload" && context.Request.HttpMethod == "POST")
                    {
                        NameValueCollection form = HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd());
                        context.Response.StatusCode = 400;
                        body = "bad upload";
                        if (!string.IsNullOrEmpty(form["device"]) && !string.IsNullOrEmpty(form["level"]) && int.TryParse(form["score"], NumberStyles.Integer, CultureInfo.InvariantCulture, out int score)
                            && float.TryParse(form["time"], NumberStyles.Float, CultureInfo.InvariantCulture, out float time) && float.IsFinite(time))
                        {
                            context.Response.StatusCode = 200;
                            body = Upload(form["device"], form["level"], score, time);
                            Log?.Invoke("upload device=" + form["device"] + " level=" + form["level"] + " score=" + score + " time=" + time.ToString(CultureInfo.InvariantCulture) + " " + body);
                        }
                    }
                    context.Response.ContentType = "text/plain";
                    context.Response.Close(Encoding.UTF8.GetBytes(body), false);
                }
                catch (Exception)
                {
                    // Listener stopped or client went away; the loop ends once the listener is closed.
                }
            }
        }

        // Keeps the device's best for the level; the old rank is the one answered to its last upload of the level.
        private string Upload(string device, string level, int score, float time)
        {
            lock (sync)
            {
                bool had = bests.TryGetValue((level, device), out Best old);
                string rankOld = lastRanks.TryGetValue((level, device), out int last) ? last.ToString(CultureInfo.InvariantCulture) : "";
                Best best = !had || IsBetter((score, time), old) ? (score, time) : old;
                bests[(level, device)] = best;
                lastRanks[(level, device)] = Rank(level, best);
                return "rankOld=" + rankOld + "&rankNew=" + lastRanks[(level, device)].ToString(CultureInfo.InvariantCulture);
            }
        }

        private static bool IsBetter(Best a, Best b) => a.Score > b.Score || (a.Score == b.Score && a.Time < b.Time);

        // 1-based position among the level's bests (equal results share a rank).
        private int Rank(string level, Best result) => 1 + bests.Count(pair => pair.Key.Level == level && IsBetter(pair.Value, result));
    }
}
