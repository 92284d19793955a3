/*
 * Runs a list of HTTP file downloads and reports their progress on the main thread. AddList makes
 * one HttpDownload per file and adds its length to the progress totals. Begin starts workers
 * through StartNext, and Update calls StartNext again each frame as results come in. Each worker
 * queues its result into _listFinished from its own thread. Update empties that queue, counts each
 * file, and either logs a failure or reports the path. When every listed file is counted, the
 * complete callback gets true only if none failed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using UnityEngine;
using SLua;
using DorvoVik.Collections;

namespace DorvoVik.DownLoad
{
    /// <summary>
    /// Downloads a list of files in the background, one worker a file. The callbacks run on the
    /// main thread, from Update.
    /// </summary>
    [CustomLuaClass]
    public class BackGroundDownload : MonoBehaviour
    {
        public Action<DownLoadProgress> DownLoadProgressCallback;
        public Action<bool> DownLoadCompleteCallback;
        public Action<string> DownLoadStepCompleteCallback;
        // 0: 一个接一个下载，其他: 同时下载
        public int DownMethod = 0;

        private List<BaseDownload> _listDown = new List<BaseDownload>();
        // Filled from the worker threads, emptied in Update.
        private SafeList<KeyValuePair<BaseDownload, AsyncCompletedEventArgs>> _listFinished = new SafeList<KeyValuePair<BaseDownload, AsyncCompletedEventArgs>>();
        private DownLoadProgress _progress = new DownLoadProgress(0, 0, 0, 0);
        private int _next;
        private int _running;
        private bool _begin;
        private bool _failed;

        /// <summary>
        /// The completion handler only queues the result, because it runs on the worker's thread;
        /// every callback waits for Update.
        /// </summary>
        public void AddList(string url, string savePath, long len)
        {
            HttpDownload down = new HttpDownload();
            down.RootDown = this;
            down.PreDownload(url, savePath, len);
            down.DownloadFileCompleted = (sender, e) =>
            {
                _listFinished.Add(new KeyValuePair<BaseDownload, AsyncCompletedEventArgs>((BaseDownload)sender, e));
            };
            _listDown.Add(down);
            _progress.TotalLen += len;
            _progress.TotalNum++;
        }

        public void Begin()
        {
            _begin = true;
            StartNext();
        }

        private void StartNext()
        {
            // With DownMethod 0 a file starts only when none is running, so files go one by one;
            // any other value starts every remaining file at once.
            while (_next < _listDown.Count && (DownMethod != 0 || _running == 0))
            {
                _running++;
                _listDown[_next++].DownloadFileAsync();
            }
        }

        void Update()
        {
            if (!_begin) { return; }
            // Received bytes are summed over all downloads each frame, and the progress callback
            // fires only when that sum changes.
            long len = 0;
            foreach (BaseDownload down in _listDown)
            {
                len += down.FileLen;
            }
            if (len != _progress.FileLen)
            {
                _progress.FileLen = len;
                if (DownLoadProgressCallback != null) { DownLoadProgressCallback(_progress); }
            }
            while (_listFinished.Count > 0)
            {
                KeyValuePair<BaseDownload, AsyncCompletedEventArgs> finished = _listFinished[0];
                _listFinished.RemoveAt(0);
                // Each finished entry frees one running slot, which the StartNext below fills.
                _running--;
                _progress.FileNum++;
                if (finished.Value.Error != null || finished.Value.Cancelled)
                {
                    _failed = true;
                    CLog.LogError("download fail: " + finished.Key.FilePath + " " + finished.Value.Error);
                }
                else if (DownLoadStepCompleteCallback != null)
                {
                    DownLoadStepCompleteCallback(finished.Key.FilePath);
                }
            }
            StartNext();
            // With an empty list TotalNum is 0, so the first Update after Begin reports completion
            // with true. Clearing _begin stops any later reports.
            if (_progress.FileNum == _progress.TotalNum)
            {
                _begin = false;
                if (DownLoadCompleteCallback != null) { DownLoadCompleteCallback(!_failed); }
            }
        }

        /// <summary>
        /// Stops and disposes every worker, whether it was started or not.
        /// </summary>
        void OnDestroy()
        {
            foreach (BaseDownload down in _listDown)
            {
                down.ExitDownLoad();
                down.Dispose();
            }
        }
    }
}
