using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Mole.Properties;
using TalteTec.Execute;
using TalteTec.Hash;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Mole
{
    /// <summary>
    /// UrlProcessing Class. Download URL from WGET, Gets Directory Listing, Creates Hash and ID's
    /// the filetypes.
    /// </summary>
    [Serializable()]
    public class UrlProcessing
    {
        // Lock on Processing in thread
        private object thisLock = new Object();

        // Variables
        private uint _siteId;
        private string _appDir = Application.StartupPath;
        private string _projectName;
        private string _url;
        private string _outputfilepath;
        /// <summary>
        /// Download time limit in milliseconds handed to the runner; 60000 is one minute.
        /// </summary>
        private double _msRuntime = 60000; // One Minute default
        private DateTime _StartTime;
        private DateTime _EndTime;
        private UrlProcessed _urlProcessed;
        private List<DirectoryList> _filesProcessed = new List<DirectoryList>();
        private FileExtensions _fileExt;
        //*****************************************
        // Properties
        //*****************************************

        // Site Lit Count
        public uint SiteId
        {
            get { return _siteId; }
            set { _siteId = value; }
        }

        // Application Dir
        public string ApplicationDirectory 
        {
            get { return _appDir; }
            set { _appDir = value; }        
        }

        // Project Name
        public string ProjectName
        {
            get { return _projectName; }
            set { _projectName = value; }
        }

        // Url To be Processed
        public string Url
        {
            get { return _url; }
            set 
            { 
                // Setting Url also rebuilds OutputFilePath, so ApplicationDirectory and
                // ProjectName must already be set before Url is assigned.
                _url = value;
                // Create the Output file path
                OutputFilePath = ParseURLDir(value);
            }
        }

        // Where it gets saved too
        public string OutputFilePath
        {
            get { return _outputfilepath; }
            set { _outputfilepath = value; }
        }

        // Change the Downloed Runtime (Default one minute)
        public double RuntimeMS
        {
            get { return _msRuntime; }
            set { _msRuntime = value; }
        }

        // When Processing was started
        public DateTime StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; }
        }

        // When Processing ended
        public DateTime EndTime
        {
            get { return _EndTime; }
            set { _EndTime = value; }
        }

        // urlProcessed Object
        public UrlProcessed UrlProcessed
        {
            get { return _urlProcessed; }
            set { _urlProcessed = value; }
        }

        // FilesProcessed Object
        public List<DirectoryList> FilesProcessed
        {
            get { return _filesProcessed; }
            set { _filesProcessed = value; }
        }

        // File Extensions, the rules of the scan and not session data
        [XmlIgnore]
        public FileExtensions FileExt
        {
            get { return _fileExt; }
            set { _fileExt = value; }
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        internal UrlProcessing() { }

        /// <summary>
        /// Constructor wth Project Name and targetUrl
        /// </summary>
        /// <param name="project"></param>
        /// <param name="targetUrl"></param>
        public UrlProcessing(string project, string targetUrl, uint siteCount, FileExtensions fileExt)
        {
            this.ProjectName = project;
            // Url is set after ProjectName because its setter builds the output path from the
            // project name.
            this.Url = targetUrl;

            // Unique identifier for each site
            this.SiteId = siteCount;

            this.FileExt = fileExt;
        }

        /// <summary>
        /// Start the Process
        /// </summary>
        public void Start()
        {
            this.StartBackground();
        }

        /// <summary>
        /// Lock on this, and when complete unlock.
        /// </summary>
        private void StartBackground()
        {
            // The lock keeps two Start calls on the same instance from running wget and appending
            // to FilesProcessed at the same time.
            lock (thisLock)
            {
                try
                {
                    this.StartTime = DateTime.Now;

                    // .Net only supports 248 character for a DIR name, Need to be smaller!!!
                    // Create the download Folder from the URL Name
                    if (CreateURLDir(this.OutputFilePath))
                    {
                        StartWGET();

                        // The folder is listed recursively after wget returns, so files left from
                        // an earlier run in the same folder are included too.
                        string[] files = Directory.GetFiles(this.OutputFilePath, "*.*", SearchOption.AllDirectories);
                        foreach (string sFileName in files)
                        {
                            // Go and get all the files located in the output directory
                            try
                            {
                                // A file that cannot be read is missing from FilesProcessed, and
                                // the catch raises an alert that names it.
                                FileInfo myFile = new FileInfo(sFileName);


                                // Ignore the url.txt that is outputted at the end
                                if (!String.Equals(myFile.Name, "URL.TXT", StringComparison.OrdinalIgnoreCase))
                                {

                                    // The hash reads as "ERROR" when the file cannot be opened,
                                    // rather than throwing.
                                    string hash = CalculateHash.GetMD5HashFromFile(myFile.FullName);

                                    // FileID match to File Extension Test
                                    string fileType = FileID.ScanFile(sFileName);

                                    // Check if the extensions match what the file says it is
                                    bool mismatch = this.FileExt.ExtensionMisMatch(myFile.Extension, fileType);

                                    // Create the DirectoryListing
                                    DirectoryList dir = new DirectoryList(
                                            SiteId,
                                            Url,
                                            myFile.Name,
                                            myFile.Extension,
                                            myFile.FullName, 
                                            fileType,
                                            myFile.Length,
                                            hash,
                                            mismatch,
                                            false,
                                            "","");

                                    // Add it to the FileProcessing
                                    this.FilesProcessed.Add(dir);
                                }
                            }
                            catch (Exception ex)
                            {
                                EventAlert.OnEventAlert(this, new EventAlertArgs(string.Format("{0}: {1}", sFileName, ex.Message), Url));
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    // UrlProcessed is still set in finally, so callers get a result record even
                    // when processing throws.
                    throw;
                }
                finally
                {
                    //*******************************
                    // End Processing Routine Here
                    //*******************************
                    this.EndTime = DateTime.Now;
                    // The second argument is always false here whatever happened during
                    // processing.
                    this.UrlProcessed = new UrlProcessed(this.SiteId, false, this.Url, DateTime.Now, this.OutputFilePath);
                }
            }

            }

        /// <summary>
        /// Create Url Dir
        /// </summary>
        /// <param name="Path"></param>
        private bool CreateURLDir(string Path)
        {
            // Returns true when the folder already exists or was just created.
            bool b = false;

            try
            {
                // Does the URL Dir exist
                if (!Directory.Exists(Path))
                {
                    DirectoryInfo di = Directory.CreateDirectory(Path);

                    // return true or false
                    b = di.Exists;                    
                }
                else
                {
                    // Oddly enough we need to set this
                    b = true; //(default)       
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }


            return b;
        }

        private string ParseURLDir(string URL)
            {
            string RetURLDir = string.Empty;

                try
                {

                    string _URL;

                    // Copy and Do it
                    _URL = URL;
                
                    // Windows Does not allow these characters
                    _URL = _URL.Replace('\\', '#');
                    // '"' is not replaced, so a URL holding a quote still yields an invalid folder
                    // name.
                    _URL = _URL.Replace('/', '#');

                    _URL = _URL.Replace(':', '#');
                    _URL = _URL.Replace('*', '#');
                    _URL = _URL.Replace('?', '#');
                    _URL = _URL.Replace('<', '#');
                    _URL = _URL.Replace('>', '#');
                    _URL = _URL.Replace('|', '#');
                    
			        // This will be the Dir Name Path
			        RetURLDir = String.Format("{0}\\{1}\\{2}", this.ApplicationDirectory, this.ProjectName, _URL);
                }
                catch (Exception ex)
                {
                    throw;
                }

			return RetURLDir;
            }

        private void StartWGET()
        {
            try
            {
                // wget must sit in the Dependencies folder under the application directory, or a
                // FileNotFoundException is thrown.
                string wgetPath = this.ApplicationDirectory + "\\Dependencies\\wget.exe";

                // Set some default WGET Flags
                string wgetFlags;

                try
                {
                    // The saved setting supplies the wget options; the literal below is used only
                    // when reading it throws.
                    wgetFlags = Settings.Default.WGET;

                }
                catch (Exception ex)
                {
                    // User Setting not saved...
                    wgetFlags = "-t 1 -T 10 -nc --no-check-certificate --recursive --level=1 -p";
                }

                // Let make sure it exists, and not overwrite Global Settings
                if (File.Exists(wgetPath))
                {
                    try
                    {

                        using (Execute execute = new Execute())
                        {
                            // Set the WGET Arguements, the Url is passed as a single quoted operand
                            string args = string.Format("{0} -- {1}", wgetFlags, QuoteArgument(this.Url));

                            // Execute the Call, and do not display the GUI
                            execute.RunWithTimer(wgetPath, args, OutputFilePath, WindowStyle.Hidden, RuntimeMS);

                        }


                    }
                    catch (Exception ex)
                    {
                        throw;
                    }
                }
                else
                {
                    // the file was not found...
                    throw new FileNotFoundException("WGET.EXE not found @ " + wgetPath);
                }

            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// Quote a value as a single command line argument
        /// </summary>
        /// <param name="arg"></param>
        private static string QuoteArgument(string arg)
        {
            // Quotes using the Windows command-line rules: backslashes count as escapes only
            // before a quote or the closing quote.
            StringBuilder sb = new StringBuilder("\"");
            int backslashes = 0;

            foreach (char c in arg ?? string.Empty)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }

                if (c == '"')
                {
                    // Backslashes before a quote are doubled and one more escapes the quote, so
                    // a\"b becomes a\\\"b inside the quotes.
                    sb.Append('\\', backslashes * 2 + 1);
                }
                else
                {
                    sb.Append('\\', backslashes);
                }

                sb.Append(c);
                backslashes = 0;
            }

            // Trailing backslashes are doubled so the closing quote is not escaped; C:\ becomes
            // "C:\\".
            sb.Append('\\', backslashes * 2);
            sb.Append('"');

            return sb.ToString();
        }

    }
}
