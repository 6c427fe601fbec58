/*
 * Sends game, player and event reports to a fixed stats server as URL-encoded form posts and
 * returns the server's reply. Each Report method encodes its fields and hands them to Post, which
 * appends a postsig field holding the MD5 hex digest of a fixed string, so every request carries
 * the same signature. TimeStamp formats a DateTime as year-month-day plus time text. Network and
 * HTTP errors are not handled here and reach the caller.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Security.Cryptography;

namespace DotaPubStats
{
    public class SQL_Loader
    {
        /// <summary>
        /// Post appends the script name directly to this base, so it must end with a slash.
        /// </summary>
        private static string server = "http://stats-server.example/";

        public static string GenerateSig()
        {
            return MD5("YOUR_APP_SIGNATURE");
        }

        /// <summary>
        /// Hashes the text's bytes in the system default encoding and writes each of the 16 digest
        /// bytes as two lowercase hex digits, giving 32 characters.
        /// </summary>
        public static string MD5(string text)
        {
            byte[] textbytes = Encoding.Default.GetBytes(text);
            MD5CryptoServiceProvider cryptHandler;
            byte[] hash;
            string ret;
            try
            {
                cryptHandler = new MD5CryptoServiceProvider();
                hash = cryptHandler.ComputeHash(textbytes);
                ret = "";
                foreach (byte a in hash)
                {
                    // ToString("x") drops leading zeros, so byte 10 would give just "a"; the
                    // padding makes it "0a".
                    if (a < 16)
                        ret += "0" + a.ToString("x");
                    else
                        ret += a.ToString("x");
                }
                return ret;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Month and day are not zero-padded, so month 3 and day 5 give "-3-5", and the time part
        /// follows the current culture's long time pattern.
        /// </summary>
        public static string TimeStamp(DateTime time)
        {
            return time.Year + "-" + time.Month + "-" + time.Day + " " + time.ToLongTimeString();
        }

        /// <summary>
        /// Every value is URL-encoded so characters like &amp; or = in a name cannot split the body
        /// into extra fields.
        /// </summary>
        public static string ReportGame(string gamename, string map, string realm, string reporter_name, string starttime, string endtime)
        {
            string data =
                "gamename=" + WebUtility.UrlEncode(gamename) +
                "&map=" + WebUtility.UrlEncode(map) +
                "&realm=" + WebUtility.UrlEncode(realm) +
                "&reporter=" + WebUtility.UrlEncode(reporter_name) +
                "&starttime=" + WebUtility.UrlEncode(starttime) +
                "&endtime=" + WebUtility.UrlEncode(endtime);
            return Post("report_game.php", data);
        }

        public static string ReportPlayer(string name, string realm)
        {
            string data = "name=" + WebUtility.UrlEncode(name) + "&realm=" + WebUtility.UrlEncode(realm);
            return Post("report_player.php", data);
        }

        public static string ReportEvent(string game_id, string type, string reported, string reporter, string timestamp)
        {
            string data =
                "gameid=" + WebUtility.UrlEncode(game_id) +
                "&type=" + WebUtility.UrlEncode(type) +
                "&reported=" + WebUtility.UrlEncode(reported) +
                "&reporter=" + WebUtility.UrlEncode(reporter) +
                "&time=" + WebUtility.UrlEncode(timestamp);
            return Post("report_event.php", data);
        }

        /// <summary>
        /// Posts the data plus the signature field to the named script and returns the response
        /// body.
        /// </summary>
        public static string Post(string file, string data)
        {
            string uri = server + file;
            string ret = null;
            try
            {
                // Create POST data and convert it to a byte array.
                byte[] dataBuffer = Encoding.ASCII.GetBytes(data);
                // ASCII suffices for bodies built by the Report methods, since URL-encoded text is
                // plain ASCII.
                byte[] sigBuffer = Encoding.ASCII.GetBytes("&postsig=" + GenerateSig());

                // ContentLength must equal both buffers' combined size because they are written
                // separately to one request stream.
                int length = dataBuffer.Length + sigBuffer.Length;

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = length;
                Stream requestData = request.GetRequestStream();
                requestData.Write(dataBuffer, 0, dataBuffer.Length);
                requestData.Write(sigBuffer, 0, sigBuffer.Length);
                requestData.Close();

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream responseStream = response.GetResponseStream();
                StreamReader reader = new StreamReader(responseStream);
                ret = reader.ReadToEnd();
                reader.Close();
                response.Close();
            }
            catch (Exception)
            {
                throw;
            }
            // A failure reaches the caller. The trimmed response is returned with exactly one
            // trailing newline.
            return (ret ?? "").Trim() + "\n";
        }
    }
}
