/*
 * Downloads one file on a background thread into a .tmp file, resuming from whatever bytes the
 * .tmp already holds. DownloadFileAsync starts the thread, and Run retries Transfer. Transfer
 * streams the response into the .tmp, counting bytes in FileLen for the progress reader, then
 * moves the .tmp onto FilePath. The outcome goes to OnDownloadFileCompleted with the last error
 * and whether ExitDownload was set.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Threading;

namespace DorvoVik.DownLoad
{
    // 单个文件的下载线程，支持断点续传
    public class HttpDownload : BaseDownload
    {
        public override void DownloadFileAsync()
        {
            base.DownloadFileAsync();
            SetBusy();
            Thread thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Tries up to tryTimes; a cache file that cannot be written ends the file at once.
        /// </summary>
        private void Run()
        {
            Exception error = null;
            // Math.Max gives at least one try even when tryTimes is 0, and setting ExitDownload
            // stops any further tries.
            for (int i = 0; i < Math.Max(tryTimes, 1) && !ExitDownload; ++i)
            {
                try
                {
                    error = null;
                    Transfer();
                    break;
                }
                catch (CacheFileException e)
                {
                    error = e;
                    break;
                }
                catch (Exception e)
                {
                    error = e;
                }
            }
            // Cancelled is ExitDownload, so an exit during the transfer reports as cancelled even
            // when there is no error.
            OnDownloadFileCompleted(new AsyncCompletedEventArgs(error, ExitDownload, FilePath));
        }

        /// <summary>
        /// A .tmp left by an earlier try is resumed with a Range request; the .tmp becomes the
        /// file once it is whole.
        /// </summary>
        private void Transfer()
        {
            string tmpFile = GetTmpFileName(FilePath);
            long have = File.Exists(tmpFile) ? new FileInfo(tmpFile).Length : 0;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_uri);
            request.Timeout = _timeout;
            request.ReadWriteTimeout = _timeout;
            if (have > 0)
            {
                // For example, a .tmp of 1000 bytes asks the server for the bytes from offset 1000
                // on.
                request.AddRange(have);
            }
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                // A server that ignores the range sends the whole file again.
                if (response.StatusCode != HttpStatusCode.PartialContent)
                {
                    have = 0;
                }
                if (TotalLen <= 0)
                {
                    // This only fills in an unknown length: with 1000 bytes kept and a partial
                    // response of 500, TotalLen becomes 1500.
                    TotalLen = have + response.ContentLength;
                }
                FileStream fs;
                try
                {
                    // Append keeps the bytes being resumed from, while Create truncates the .tmp
                    // when the whole file arrives again.
                    fs = new FileStream(tmpFile, have > 0 ? FileMode.Append : FileMode.Create);
                }
                catch (Exception e)
                {
                    throw new CacheFileException(tmpFile, e.Message);
                }
                // FileLen restarts at the kept size on each try, so progress does not count a
                // failed try's bytes twice.
                FileLen = have;
                using (fs)
                using (Stream stream = response.GetResponseStream())
                {
                    byte[] buffer = new byte[8192];
                    int read;
                    while (!ExitDownload && (read = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        try
                        {
                            fs.Write(buffer, 0, read);
                        }
                        catch (IOException e)
                        {
                            // A write failure becomes a CacheFileException so Run stops retrying;
                            // read errors from the network stay plain exceptions and are retried.
                            throw new CacheFileException(tmpFile, e.Message);
                        }
                        FileLen += read;
                    }
                }
            }
            // An exit leaves the .tmp in place so a later try can resume from it.
            if (ExitDownload) { return; }
            // Replaces any file already at FilePath.
            File.Move(tmpFile, FilePath, true);
        }
    }
}
