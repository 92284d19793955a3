using SLua;

namespace DorvoVik.DownLoad
{
    /// <summary>
    /// Progress of a download list: bytes received over the whole list against the sum of the
    /// listed lengths, and files finished against files listed.
    /// </summary>
    [CustomLuaClass]
    public class DownLoadProgress
    {
        public long FileLen { get; set; }
        public long TotalLen { get; set; }
        public int FileNum { get; set; }
        public int TotalNum { get; set; }

        public DownLoadProgress(long fileLen, long totalLen, int fileNum, int totalNum)
        {
            FileLen = fileLen;
            TotalLen = totalLen;
            FileNum = fileNum;
            TotalNum = totalNum;
        }
    }
}
