// Stand-in for the game's score server (a game's server is not rebuilt): HTTP on 127.0.0.1 only, scores kept in
// memory, answering the three URLs that GlobalHighScoreDataScript calls in the forms that its parser reads. It also
// keeps the scores that the Facebook stand-in posts for each phone's user, so that phones see each other as friends.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Web;

namespace ScoreServer
{
	public static class Server
	{
		class Entry { public string Name, Uid; public int Score; }

		static readonly Dictionary<string, Entry> scores = new Dictionary<string, Entry>(), friends = new Dictionary<string, Entry>();
		static HttpListener listener;

		// Starts listening on 127.0.0.1 (port 0: any free port) and returns the port.
		public static int Start(int port)
		{
			if (port == 0)
			{
				var probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
			}
			listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			listener.BeginGetContext(OnRequest, listener);
			return port;
		}

		public static void Stop()
		{
			listener?.Close();
			listener = null;
			lock (scores) { scores.Clear(); friends.Clear(); }
		}

		static void OnRequest(IAsyncResult ar)
		{
			var current = (HttpListener)ar.AsyncState;
			HttpListenerContext context;
			try { context = current.EndGetContext(ar); current.BeginGetContext(OnRequest, current); }
			catch (Exception) { return; }
			string body = new StreamReader(context.Request.InputStream).ReadToEnd();
			var form = HttpUtility.ParseQueryString(body);
			byte[] reply = Encoding.UTF8.GetBytes(Answer(Path.GetFileName(context.Request.Url.AbsolutePath), form));
			context.Response.OutputStream.Write(reply, 0, reply.Length);
			context.Response.Close();
		}

		static string Answer(string page, System.Collections.Specialized.NameValueCollection form)
		{
			lock (scores)
			{
				switch (page)
				{
					case "postScore.php":
						string uid = form["uid"] ?? "";
						if (!scores.TryGetValue(uid, out var entry))
							scores[uid] = entry = new Entry { Uid = uid, Score = int.MinValue };
						entry.Name = form["name"] ?? "";
						entry.Score = Math.Max(entry.Score, int.Parse(form["score"] ?? "0"));
						return "done";
					case "cronHighscores.php":
						return "done";
					case "getnewrecord.php":
						// The top five; a player outside it gets their own row, with their rank, as the fifth line.
						var ranked = scores.Values.OrderByDescending(e => e.Score).ToList();
						var best = ranked.Take(5).ToList();
						int own = ranked.FindIndex(e => e.Uid == form["uid"]);
						if (own >= 5) best[4] = ranked[own];
						return string.Join("\n", best.Select(e => e.Name + "$" + e.Score + "$" + (ranked.IndexOf(e) + 1) + "$" + e.Uid));
					case "scores":
						// The Facebook stand-in's "me/scores": a form with a uid posts that user's score (it replaces the
						// last one, as a posted score does); every answer lists the posted scores best first.
						if (form["uid"] != null)
							friends[form["uid"]] = new Entry { Uid = form["uid"], Name = form["name"] ?? "", Score = int.Parse(form["score"] ?? "0") };
						return string.Join("\n", friends.Values.OrderByDescending(e => e.Score).Select(e => e.Uid + "$" + e.Name + "$" + e.Score));
					default:
						return "";
				}
			}
		}
	}
}
