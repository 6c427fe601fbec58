using System;
using System.Net;
using System.IO;
using System.Diagnostics;

namespace DotaPubStats
{
	public class Updater
	{
		string server;
		public string[] versions = null;
		
		public Updater(String server_url)
		{
			server = server_url;
			HttpWebRequest versions_req = (HttpWebRequest)WebRequest.Create(server+"versions.php");
			HttpWebResponse versions_response = (HttpWebResponse)versions_req.GetResponse();
			Stream versions_stream = versions_response.GetResponseStream();
			StreamReader versions_reader = new StreamReader(versions_stream);
			String versions_string = versions_reader.ReadToEnd();
			
			// Each line is read as path:version, for example Updater.exe:1.2.3; Check matches on
			// the part before the colon.
			versions = versions_string.Split('\n');
			
			versions_reader.Close();
		}

		/// <summary>
		/// evaluate file-versioninfo
		/// </summary>
		/// <param name="file">path to requested file</param>
		/// <returns>returns -1 if file hasn't been checked for newer version, 0 if file is up to date, 1 if new file must be downloaded</returns>
		public int Check(String file) {
			FileVersionInfo currentVersion = FileVersionInfo.GetVersionInfo(file);

			String currentVersionString = currentVersion.FileVersion;
			
			foreach (String versionstring in versions) {
				String[] file_versions = versionstring.Split(':');
				// The path must match the server's text exactly as passed in, and the first
				// matching line decides.
				if (file_versions[0] == file) {
					String[] newVersion = file_versions[1].Split('.');
					String[] currentVersionParts = currentVersionString.Split('.');
					if (newVersion[0] == currentVersionParts[0] && newVersion[1] == currentVersionParts[1] && newVersion[2] == currentVersionParts[2]) {
						return 0;
					} else {
						return 1;
					}
				}
			}

			return -1;
		}

		/// <summary>
		/// Download file and overwrite it if available
		/// </summary>
		/// <param name="file">requested file</param>
		public void Download(String file) {
			WebClient wc = new WebClient();
			// Saves under the same relative path it was requested by, replacing any existing file.
			wc.DownloadFile(server+file, file);
		}
	}
}
