/*
 * Downloads a URL to a local file using a request built by the WebClient base, so its settings
 * apply to the request. The response is copied in 32 KB chunks; any exception yields false, and
 * both streams close in finally.
 */
using System;
using System.Net;

namespace DroppingOddsMonitor
{
    public class FileDownload : WebClient
    {
        public bool DownloadWithTimeout(string link, string targetFile)
        {
            System.IO.Stream stream = null;
            System.IO.FileStream target = null;
            try
            {
                var request = GetWebRequest(new Uri(link));

                // The 10000 ms limit covers getting the response; an expired wait throws and
                // returns false.
                request.Timeout = 10000;
                stream = request.GetResponse().GetResponseStream();
                // FileMode.Create overwrites an existing file, so a failure after this point can
                // leave a partial file behind.
                target = new System.IO.FileStream(targetFile, System.IO.FileMode.Create);
                byte[] buffer = new byte[32768];
                int bytesRead;

                //the download process
                while ((bytesRead = stream.Read(buffer, 0, buffer.Length)) != 0)
                {
                    target.Write(buffer, 0, bytesRead);
                }

                //no errors
                return true;
            }
            catch(Exception ee)
            {
                return false;
            }
            finally
            {
                if (target != null) target.Close();
                if (stream != null) stream.Close();
            }
        }
    }
}
