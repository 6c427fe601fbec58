/*
 * Checks whether the map file offered on a download page is already in the local map folder. It
 * reads the page line by line, takes the file name from the first line mentioning file_name, and
 * searches the folder and its subfolders for that name. If no copy is found, the user is asked
 * whether to open the page in the default browser.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

namespace DotaPubStats
{
    public class UpdateMap
    {
        public static void Check(string wc3_map_folder)
        {
            // Open a connection
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create("http://www.getdota.com");
            request.Method = "GET";

            // Request response:
            WebResponse response = request.GetResponse();

            // Open data stream:
            StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
            try
            {
                // Read the content:
                while (!reader.EndOfStream)
                {
                    string s = reader.ReadLine();
                    int index = s.IndexOf("file_name");
                    if (index > -1)
                    {
                        int index2 = s.IndexOf("value=", index);
                        // Skips the six characters of value= plus the opening quote, so the name
                        // runs up to the next quote.
                        index2 += 7;
                        int index3 = s.IndexOf('"', index2);
                        string filename = s.Substring(index2, index3 - index2);
                        // Found a filename, check if we have it already
                        string[] files = Directory.GetFiles(wc3_map_folder, filename, SearchOption.AllDirectories);
                        if (files.Length == 0)
                        {
                            DialogResult res = MessageBox.Show("There is a newer version of the map available at www.getdota.com.\nGo to downloadpage?", "New map available", MessageBoxButtons.YesNo);
                            if (res == DialogResult.Yes)
                            {
                                Process.Start("http://www.getdota.com");
                            }
                        }
                        // Only the first file_name line is checked, whether or not the map was
                        // found.
                        break;
                    }
                }
            }
            finally
            {
                // Cleanup:
                reader.Close();
                // The response is created before the try, so a failed request throws with nothing
                // to close.
                response.Close();
            }
        }
    }
}
