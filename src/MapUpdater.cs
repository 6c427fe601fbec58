/*
 * Checks whether the map file named on the download page is already in the local map folder. Check
 * reads the page line by line and takes the quoted value after the first file_name it finds. It
 * then searches the folder and its subfolders for that name, and if there is no match it offers to
 * open the page.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Text;

namespace DotaPubStats
{
	public class MapUpdater
	{
		public MapUpdater()
		{
		}
		public static void Check(String wc3_map_folder) {
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://www.getdota.com");
			request.Method = "GET";
			WebResponse response = request.GetResponse();
			StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
			try {
				while (!sr.EndOfStream) {
					String line = sr.ReadLine();
					int index = line.IndexOf("file_name");
					if (index > -1) {
						index = line.IndexOf("value=", index);
						// Moves past the six characters of value= plus the opening quote, so index
						// lands on the first character of the name.
						index += 7;
						int index2 = line.IndexOf('"', index);
						String filename = line.Substring(index, index2 - index);
					
							String[] files = Directory.GetFiles(wc3_map_folder, filename, SearchOption.AllDirectories);
						
							if (files.Length == 0) {
								if (MessageBox.Show(
									"There is a newer version of the map available at www.getdota.com.\nGo to downloadpage?",
									"New map available",
									MessageBoxButtons.YesNo) == DialogResult.Yes) {
									System.Diagnostics.Process.Start("http://www.getdota.com");
								}
							}
						
							break;
						
					}
				}
			} finally {
				sr.Close();
				response.Close();
			}
		}
	}
}
