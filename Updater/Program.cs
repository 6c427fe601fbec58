using System;
using System.Diagnostics;
using System.IO;

namespace DotaPubStats
{
	/// <summary>
	/// Fetches every file of the program's folder that the site lists with another version, then
	/// starts the client.
	/// </summary>
	public class Program
	{
		// The project site that frmConfiguration.server names: the client is not loaded here, so
		// that its file can be replaced.
		static string server = "http://dotapubstats.example/";

		static void Main(string[] args)
		{
			// Check and Download take names relative to the program's folder.
			Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
			Update();
			Process.Start("DotaPubStats.exe");
		}

		public static void Update()
		{
			Updater updater = new Updater(server);
			foreach (string path in Directory.GetFiles(".")) {
				string file = Path.GetFileName(path);
				if (updater.Check(file) == 1) {
					Console.WriteLine("Updating " + file);
					updater.Download(file);
				}
			}
		}
	}
}
