/*
 * Builds a zip archive from a list of files. ZipInput pairs a file path with an entry comment and
 * a folder inside the archive, and ZipFiles.Create adds each one to a DotNetZip ZipFile and then
 * saves it. A file that fails to add is skipped, and its error message goes into the returned
 * string, one message per line. An empty return therefore means every file was added. A null array
 * still saves an archive with no entries, and a failure while saving is passed to the caller.
 */
using System;
using Ionic.Zip;

namespace Mole
{
    public class ZipInput
    {
        private string _filePath = "";
        /// <summary>
        /// The constructor never sets this, so every entry goes in with "." as its
        /// directory-in-archive argument unless ZipPath is changed afterwards.
        /// </summary>
        private string _zipPath = ".";
        private string _comment = "";
        public string FilePath {
            get { return _filePath; }
            set { _filePath = value; }
        }
        public string ZipPath {
            get { return _zipPath; }
            set { _zipPath = value; }
        }

        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }


        public ZipInput(string filePath, string comment) {
            // set Properties
            this.FilePath = filePath;
            this.Comment = comment;
        }

    }
    public static class ZipFiles
    {
        public static string Create(ZipInput[] files, string zipSavePath, string password)
        {
                string ret = "";

                try
                {
                    using (ZipFile zip = new ZipFile())
                    {
                        // An empty or null password leaves the archive unencrypted; a password
                        // encrypts each entry with AES-256.
                        if (!String.IsNullOrEmpty(password))
                        {
                            zip.Password = password;
                            zip.Encryption = EncryptionAlgorithm.WinZipAes256;
                        }

                        // A null array skips the loop; the archive is still written.
                        if (files != null)
                        {

                            // process each file
                            foreach (ZipInput zipFile in files)
                            {
                                try
                                {                                   
                                    // add it to Zip
                                    ZipEntry entry = zip.AddFile(zipFile.FilePath, zipFile.ZipPath);
                                    entry.Comment = zipFile.Comment;
                                }
                                catch (Exception ex)
                                {
                                    // Each failed entry adds its message followed by CRLF, so two
                                    // failures give two lines; the loop then carries on with the
                                    // next file.
                                    ret += ex.Message + "\r\n";
                                }

                                }
                        }

                        // Save to disk
                        zip.Save(zipSavePath);
                    }

                    // Empty when every file was added.
                    return ret;

                }
                catch (Exception ex)
                {
                    throw;
                }
        }

     }
}
