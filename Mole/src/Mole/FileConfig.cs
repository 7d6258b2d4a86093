using System;


namespace Mole
{
    public class FileConfig
    {
        public string Type { get; set; }
        public string Extension { get; set; }
        public string Query { get; set; }

        /// <summary>
        /// Type, extension and search query are stored exactly as passed, with no checks.
        /// </summary>
        public FileConfig(string type, string extension, string query)
        {
            this.Type = type;
            this.Extension = extension;         // FileExtension to look for
            this.Query = query;                 // Query to add to search engine.
        
        }

    }
}
