using System;
using System.IO;
using System.Net;

namespace CommTool.WebImage
{
    /// <summary>
    /// Reads pictures and other files from the platform's web folder.
    /// </summary>
    public class WebImage
    {
        /// <summary>
        /// Downloads the url and returns its bytes as a readable stream, or null when it cannot be had.
        /// </summary>
        public static Stream getUrlImageStream(string url)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    return new MemoryStream(client.DownloadData(url));
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
