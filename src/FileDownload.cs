/*
 * Downloads a URL to a local file with a request timeout, using WebClient's GetWebRequest to
 * obtain a request whose Timeout can be set. The response is copied in 32 KB chunks, and both
 * streams are closed whether or not the copy succeeds.
 */
using System;
using System.IO;
using System.Net;

namespace DroppingOddsMonitor
{
    public class FileDownload : WebClient
    {
          public bool DownloadWithTimeout(string link, string targetFile)
        {
            Stream responseStream = null;
            FileStream targetStream = null;
            try
            {
                // GetWebRequest is protected in WebClient, so only a derived class can call it.
                WebRequest request = GetWebRequest(new Uri(link));
                // 10000 ms is ten seconds.
                request.Timeout = 10000;

                WebResponse response = request.GetResponse();
                responseStream = response.GetResponseStream();

                // FileMode.Create replaces an existing file; a failure after this point leaves the
                // bytes already written in it.
                targetStream = new FileStream(targetFile, FileMode.Create);

                byte[] buffer = new byte[32768];
                int read;
                while ((read = responseStream.Read(buffer, 0, buffer.Length)) != 0)
                {
                    targetStream.Write(buffer, 0, read);
                }

                return true;
            }
            catch (Exception)
            {
                // Every error, whether network or file, becomes false with no detail.
                return false;
            }
            finally
            {
                if (targetStream != null)
                {
                    targetStream.Close();
                }
                if (responseStream != null)
                {
                    responseStream.Close();
                }
            }
        }
    }
}
