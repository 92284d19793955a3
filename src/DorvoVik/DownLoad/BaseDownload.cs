/*
 * Holds the state for one file download: source address, target path, expected length, timeout and
 * retry count, plus a busy flag and a completion callback. PreDownload must run before
 * DownloadFileAsync, which only checks that an address and path are set and creates the target
 * folder. SetBusy and CompleteAsync toggle the busy flag under a lock on the instance, so one
 * instance runs one download at a time.
 */
using System;
using System.IO;
using System.Net;
using System.ComponentModel;


namespace DorvoVik.DownLoad
{
    //文件下载线程
    public class BaseDownload : IDisposable
    {
        protected string _url;
        protected Uri _uri;
        public int tryTimes;

        public BaseDownload()
        {
            tryTimes = 1;
            _timeout = 60000;
            FileLen = 0;
            // -1 marks the total length as unknown until PreDownload supplies one.
            TotalLen = -1;
            _exitdownload = false;
        }
        public int _timeout { get; set; }
        public long FileLen { get; protected set; }
        public long TotalLen { get; protected set; }

        public Action<object, AsyncCompletedEventArgs> DownloadFileCompleted;

        private bool _exitdownload;
        public bool ExitDownload { get { return _exitdownload; } }


        private bool _isbusy;
        public bool IsBusy { get { return _isbusy; } }
        public string FilePath { get; private set; }

        public BackGroundDownload RootDown { get; set; }

        private void CheckBusy()
        {
            // SetBusy calls this inside its lock, so checking and setting the flag happen together
            // and a second start while busy throws.
            if (IsBusy)
                throw new NotSupportedException(
                    "WebClient does not support conccurent I/O operations.");
        }
        protected string GetTmpFileName(string fileName)
        {
            // For example, "a.zip" becomes "a.zip.tmp".
            return fileName + ".tmp";
        }
        protected void SetBusy()
        {
            lock (this)
            {
                CheckBusy();
                _isbusy = true;
            }
        }
        protected void CheckFileDirectory(string filePath)
        {
            FileInfo fi = new FileInfo(filePath);
            // Directory is the parent folder of the path, and Create also builds any missing
            // folders above it.
            if (!fi.Directory.Exists)
            {
                fi.Directory.Create();
            }
        }
        protected void OnDownloadFileCompleted(AsyncCompletedEventArgs e)
        {
            // The busy flag is cleared before the callback runs, so a handler can start another
            // download on this instance.
            CompleteAsync();
            if (DownloadFileCompleted != null)
            {
                DownloadFileCompleted(this, e);
            }
        }
        protected virtual void CompleteAsync()
        {
            lock (this)
            {
                _isbusy = false;
            }
        }

        public void PreDownload(string straddress, string filePath, long temlen = -1)
        {
            _url = straddress;
            _uri = new Uri(straddress);
            FilePath = filePath;
            TotalLen = temlen;
        }

        public void ExitDownLoad()
        {
            // This only sets the flag that ExitDownload exposes and stops no transfer in this
            // class.
            _exitdownload = true;
        }

        #region IDisposable

        public void Dispose()
        {
            DownloadFileCompleted = null;
            // With the callback removed, a later completion notifies no handler.
            _isstop = true;
            _isbusy = false;
        }

        #endregion

        protected bool _isstop;

        public virtual void DownloadFileAsync()
        {
            //常规Downladfile的入口
            if (_uri == null)
                throw new ArgumentNullException("address");
            if (FilePath == null)
                throw new ArgumentNullException("fileName");
            CheckFileDirectory(FilePath);
        }
        public class CacheFileException : Exception
        {
            public string fileName;
            public CacheFileException(string fileName, string message)
                : base(message)
            {
                this.fileName = fileName;
            }
        }
    }
}
