/*
 * Holds one file record as twelve settable properties: the site it belongs to, the file's name,
 * extension, path, type, size and MD5 text, plus an extension-mismatch flag, a malware flag and
 * the scanner's detection details. It is marked Serializable and does nothing beyond storing
 * values.
 */
using System;

namespace Mole
{
    /// <summary>
    /// One downloaded file of a site: where it came from, what it is and what the scanners said.
    /// </summary>
    [Serializable()]
    public class DirectoryList
    {
        public uint SiteId { get; set; }
        public string SiteUrl { get; set; }
        public string FileName { get; set; }
        public string FileExt { get; set; }
        public string FilePath { get; set; }
        public string FileType { get; set; }
        /// <summary>
        /// A long, so sizes above int.MaxValue bytes still fit.
        /// </summary>
        public long FileSize { get; set; }
        public string FileHashMD5 { get; set; }
        public bool ExtMismatch { get; set; }
        public bool Malware { get; set; }
        public string MalwareDetectedBy { get; set; }
        public string MalwareName { get; set; }

        /// <summary>
        /// Leaves every property at its default (null, 0 or false) so callers can fill them one by
        /// one.
        /// </summary>
        public DirectoryList() { }

        /// <summary>
        /// Copies each argument into the property of the same name, in parameter order, without
        /// checks; null strings are stored as given.
        /// </summary>
        public DirectoryList(uint siteId, string siteUrl, string fileName, string fileExt, string filePath, string fileType,
            long fileSize, string fileHashMD5, bool extMismatch, bool malware, string malwareDetectedBy, string malwareName)
        {
            this.SiteId = siteId;
            this.SiteUrl = siteUrl;
            this.FileName = fileName;
            this.FileExt = fileExt;
            this.FilePath = filePath;
            this.FileType = fileType;
            this.FileSize = fileSize;
            this.FileHashMD5 = fileHashMD5;
            this.ExtMismatch = extMismatch;
            this.Malware = malware;
            this.MalwareDetectedBy = malwareDetectedBy;
            this.MalwareName = malwareName;
        }
    }
}
