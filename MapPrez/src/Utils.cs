/*
 * Shared constants and static helpers: the map type labels, a browser user agent with a timeout
 * default, and a connectivity probe. The probe downloads one map tile URL, going through the
 * configured proxy when one is needed. Also here are a lookup of the add-in's first task pane that
 * hosts a GMapUserControl, and an MD5 digest of a string's UTF-8 bytes.
 */
using System.Text;
using System.Net;
using System.Windows.Forms;

namespace MapPrez
{
    public class Utils
    {
        #region GlobalVariablesAndConsts
        public const char CSVSeparatorChar = ',';
        public const char CSVSeparatorReplaceChar = '.';

        public static string[] MapTypes = new string[] { "map + labels", "satellite map only (no labels)", "labels + faint map outline", "texture map + labels", "satellite map + labels" };
        public static string DefaultUserAgentS = "Mozilla/5.0 (Windows; U; Windows NT 6.0; en-US; rv:1.9.1.7) Gecko/20091221 Firefox/3.5.7";
        /// <summary>
        /// Given in seconds; the probe multiplies it by 1000, so 6 becomes a 6000 ms request
        /// timeout and a 24000 ms read/write timeout.
        /// </summary>
        public static int DefaultTimeOut = 6;

        #endregion





        /// <summary>
        /// Returns true only if the whole response body was read without an exception. Any failure
        /// returns false and, by default, shows an error box.
        /// </summary>
        public static bool CheckInternetConnectionAvaible(bool ShowErrorMessageIfConnectionnotExist = true)
        {
            bool ret = false;
            try
            {
                string URL_2_TEST_INTERNET = @"http://mt3.google.com/vt/lyrs=m@160000000&hl=en&x=1&y=1&z=3&s=Gali";
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(URL_2_TEST_INTERNET);
                if (ActiveConnectionSettings.NeedSetProxy())
                {
                    // The proxy comes from ActiveConnectionSettings, and credentials are sent with
                    // the first request rather than after a challenge.
                    request.Proxy = ActiveConnectionSettings.GetWebProxy();
                    request.PreAuthenticate = true;
                }
                request.UserAgent = DefaultUserAgentS;
                request.Timeout = DefaultTimeOut * 1000;
                request.ReadWriteTimeout = request.Timeout * 4;

                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    using (System.IO.Stream rs = response.GetResponseStream())
                    {
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(rs))
                        {
                            // Reading the body to the end means a transfer that breaks partway
                            // counts as no connection.
                            sr.ReadToEnd();
                        }
                    }
                }
                ret = true;
            }
            catch
            {
                //ignore all errors

                if (ShowErrorMessageIfConnectionnotExist)
                {
                    MessageBox.Show("No internet connection avaible\n this software need a connection to internet", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                }
            }

            return ret;
        }

        /// <summary>
        /// Returns the first matching pane's control in collection order, or null if no pane hosts
        /// a GMapUserControl.
        /// </summary>
        public static GMapUserControl FindTaskPane_wtih_GMapUserControl()
        {
            GMapUserControl ret = null;
            //Find First TaskPane witch is GMapUserControl
            foreach (Microsoft.Office.Tools.CustomTaskPane ct in Globals.ThisAddIn.CustomTaskPanes)
            {
                if (ct.Control is GMapUserControl)
                {
                    ret = ct.Control as GMapUserControl;
                    break;
                }
            }

            return ret;
        }



        /// <summary>
        /// Encodes the string as UTF-8 and returns the 16-byte MD5 digest. A null argument makes
        /// GetBytes throw.
        /// </summary>
        public static byte[] GetHasheFromString(string String_to_get_Hash)
        {
            byte[] data = new System.Text.UTF8Encoding().GetBytes(String_to_get_Hash);
            System.Security.Cryptography.MD5 md = new System.Security.Cryptography.MD5CryptoServiceProvider();
            return md.ComputeHash(data);

        }

    }

}
