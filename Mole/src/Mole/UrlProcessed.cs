using System;

namespace Mole
{
    /// <summary>
    /// One processed URL: its site id, when it was scanned and the folder its files went to.
    /// </summary>
    [Serializable()]
    public class UrlProcessed
    {
        public uint SiteId { get; set; }
        public bool Complete { get; set; }
        public string Url { get; set; }
        public DateTime ScanTime { get; set; }
        public string Directory { get; set; }

        public UrlProcessed() { }

        public UrlProcessed(uint siteId, bool complete, string url, DateTime scanTime, string directory)
        {
            this.SiteId = siteId;
            this.Complete = complete;
            this.Url = url;
            this.ScanTime = scanTime;
            this.Directory = directory;
        }
    }
}
