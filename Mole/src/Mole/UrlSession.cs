/*
 * Holds one scan session: the target URLs, the per-URL processing objects and the bindable lists
 * of finished URLs and found files, and saves or loads the whole object as XML with XmlSerializer.
 * Either SetUrlSession overload resets every collection, sets AppDir to the start-up folder and
 * SiteId to zero, and then fills UrlTargets. The Add and Clear helpers need SetUrlSession or
 * LoadXml to run first, because the default constructor leaves every list null. SaveXml and
 * LoadXml both dispose the stream they are given.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

namespace Mole
{
    [Serializable()]
    public class UrlSession
    {
        // get only the actual processed Urls completed
        public BindingList<UrlProcessed> UrlComplete { get; set; } 
        // get only files from UrlProcessed
        public BindingList<DirectoryList> DirectoryListUrl { get; set; }

        // get files from each Directory
        public BindingList<DirectoryList> DirectoryListAll { get; set; }
        public string ProjectName { get; set; }
        public List<string> UrlTargets { get; set; }
        /// <summary>
        /// Each UrlProcessing's FileExt is marked XmlIgnore, so items restored by LoadXml come back
        /// with FileExt null.
        /// </summary>
        public List<UrlProcessing> UrlProcessing { get; set; }
        public string AppDir { get; set; }
        public uint SiteId { get; set; }
        #region Serialization

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor; the collections stay null
        /// until SetUrlSession or deserialization fills them.
        /// </summary>
        public UrlSession() { }

        // Take the UrlCheck List from AddURLS.cs and set the Session
        public void SetUrlSession(string project, List<UrlCheck> urls)
        {
            UrlComplete = new BindingList<UrlProcessed>();
            DirectoryListUrl = new BindingList<DirectoryList>();
            DirectoryListAll = new BindingList<DirectoryList>();
            UrlProcessing = new List<UrlProcessing>();
            ProjectName = project;
            UrlTargets = new List<string>();
            AppDir = Application.StartupPath;
            SiteId = 0;

            // Calls the List<UrlCheck> overload, which keeps only each entry's Host value.
            SetUrlTargets(urls);
        }

        // Take a already proper formatted List from ScannerForm
        public void SetUrlSession(string project, string urls)
        {
            UrlComplete = new BindingList<UrlProcessed>();
            DirectoryListUrl = new BindingList<DirectoryList>();
            DirectoryListAll = new BindingList<DirectoryList>();
            UrlProcessing = new List<UrlProcessing>();
            ProjectName = project;
            UrlTargets = new List<string>();
            AppDir = Application.StartupPath;
            SiteId = 0;

            // Calls the string overload, which splits the text into lines.
            SetUrlTargets(urls);
        }

        public void AddUrlComplete(UrlProcessed url)
        {
            this.UrlComplete.Add(url);
        }

        public void ClearUrlComplete()
        {
            this.UrlComplete.Clear();
        }

        public void AddDirectoryListUrl(DirectoryList dir)
        {
            this.DirectoryListUrl.Add(dir);
        }

        public void ClearDirectoryListUrl()
        {
            this.DirectoryListUrl.Clear();
        }

        // Sets the Urls Target from the form
        private void SetUrlTargets(List<UrlCheck> urls)
        {
            List<string> tempUrls = new List<string>();

            foreach (UrlCheck u in urls)
            {
                tempUrls.Add(u.Host);
            }

            this.UrlTargets = tempUrls;
        }

        // Sets the Urls Targets from the txtbox
        private void SetUrlTargets(string urls)
        {
            List<string> tempUrls = new List<string>();

            // Trim below also removes the '\r' left by Windows line ends, and blank lines are
            // dropped; for example "a.com\r\n\r\nb.org" gives two targets, "a.com" and "b.org".
            string[] strSplit = urls.Split('\n');

            foreach (string s in strSplit)
            {
                string _url = s.Trim();

                if (!String.IsNullOrEmpty(_url))
                {
                    tempUrls.Add(_url);
                }
            }

            this.UrlTargets = tempUrls;
        }

        /// <summary>
        /// Saves the Session to XML
        /// </summary>
        /// <param name="file"></param>
        public void SaveXml(Stream file)
        {
            try
            {
                XmlSerializer x = new XmlSerializer(typeof(UrlSession));
                // The using block disposes the caller's stream once serialization finishes, so the
                // caller cannot keep using it.
                using (file)
                    x.Serialize(file, this);
            }
            catch (Exception ex)
            {
                throw;
            }

        }
        public static UrlSession LoadXml(Stream file)
        {
            try
            {
                UrlSession session;
                XmlSerializer x = new XmlSerializer(typeof(UrlSession));
                using (file)
                    session = (UrlSession)x.Deserialize(file);

                

                return session;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        #endregion

    }
}
