// Stand-in for the web servers the program talks to: the stats server (report_*.php), the
// project site (versions.php and its files) and the map site. Reached through http_proxy, it
// tells them apart by the host of the URL. Usage: Web.exe PORT SITE_FOLDER MAP_FOLDER
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

class Web
{
	static Dictionary<string, List<string>> tables = new Dictionary<string, List<string>>();

	static void Main(string[] args)
	{
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://*:" + args[0] + "/");
		listener.Start();
		Console.WriteLine("web stand-in on port " + args[0]);
		while (true) {
			HttpListenerContext context = listener.GetContext();
			string path = context.Request.Url.AbsolutePath.TrimStart('/');
			byte[] answer = new byte[0];
			try {
				switch (context.Request.Url.Host) {
					case "stats-server.example":
						answer = Encoding.ASCII.GetBytes(Store(path, new StreamReader(context.Request.InputStream).ReadToEnd()));
						break;
					case "dotapubstats.example":
						if (path == "versions.php")
							answer = Encoding.ASCII.GetBytes(string.Concat(Directory.GetFiles(args[1]).Select(f => Path.GetFileName(f) + ":" + FileVersionInfo.GetVersionInfo(f).FileVersion + "\n")));
						else
							answer = File.ReadAllBytes(Path.Combine(args[1], path));
						Console.WriteLine("site: " + path);
						break;
					case "www.getdota.com":
						string newest = new DirectoryInfo(args[2]).GetFiles().OrderBy(f => f.LastWriteTime).Last().Name;
						answer = Encoding.UTF8.GetBytes("<input type=\"hidden\" name=\"file_name\" value=\"" + newest + "\">\n");
						Console.WriteLine("map site: newest map " + newest);
						break;
					default:
						context.Response.StatusCode = 404;
						break;
				}
			} catch (Exception e) {
				Console.WriteLine(e.Message);
				context.Response.StatusCode = 404;
			}
			context.Response.OutputStream.Write(answer, 0, answer.Length);
			context.Response.Close();
		}
	}

	/// <summary>
	/// Stores one row of report_game, report_player or report_event and answers its new id;
	/// an event for a game that is not held gets -1.
	/// </summary>
	static string Store(string script, string form)
	{
		Dictionary<string, string> fields = form.Split('&').Select(f => f.Split('=')).ToDictionary(f => f[0], f => WebUtility.UrlDecode(f[1]));
		fields.Remove("postsig");
		if (!tables.ContainsKey(script))
			tables[script] = new List<string>();
		if (script == "report_event.php") {
			int game = int.Parse(fields["gameid"]);
			if (!tables.ContainsKey("report_game.php") || game < 1 || game > tables["report_game.php"].Count)
				return "-1";
		}
		string row = string.Join(" ", fields.Select(f => f.Key + "=" + f.Value));
		tables[script].Add(row);
		Console.WriteLine(script + " row " + tables[script].Count + ": " + row);
		return tables[script].Count.ToString();
	}
}
