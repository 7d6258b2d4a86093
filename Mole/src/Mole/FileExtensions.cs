/*
 * Loads comma-separated file-type rules from a text file. It then checks a file's extension and a
 * detector's type description against those rules. The constructor fills FileCfg once, and isMatch
 * and ExtensionMisMatch only read it. ExtensionMisMatch combines three private scans of the same
 * list. Each rule's Query is tested as a substring of the supplied description.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Mole
{
    public class FileExtensions
    {
        public List<FileConfig> FileCfg = new List<FileConfig>();

        /// <summary>
        /// A missing file leaves FileCfg empty, so later checks return false. A line containing '#'
        /// anywhere is skipped, not only at its start. A non-empty line with fewer than two commas
        /// makes split[2] throw, which is rethrown and stops construction.
        /// </summary>
        public FileExtensions(string filepath)
        {
            try
            {
                if (File.Exists(filepath))
                {
                    foreach (string line in File.ReadAllLines(filepath))
                    {
                        if (!line.Contains('#') && !String.IsNullOrEmpty(line))
                        {
                            string[] split;
                            split = line.Split(',');
                            FileCfg.Add(new FileConfig(split[0],split[1],split[2]));
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Stops at the first rule that matches, in list order. A rule whose Query occurs in
        /// filequery decides by type alone: a type equal to filetype, ignoring case, matches; any
        /// other type skips the rule before its wildcard test. A "*" rule matches on extension:
        /// ".DOC" trims to "DOC", which equals "doc".
        /// </summary>
        public bool isMatch(string extension, string filetype, string filequery)
        {
            bool bResult = false;

            foreach (FileConfig fileConfig in FileCfg)
            {
                if (filequery.Contains(fileConfig.Query))
                {
                    if(!String.Equals(fileConfig.Type, filetype, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    bResult = true;
                    break;
                }
                if(fileConfig.Query.Equals("*"))
                {
                    if(String.Equals(extension.Trim('.'),fileConfig.Extension,StringComparison.OrdinalIgnoreCase))
                    {
                        bResult = true;
                        break;                        
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// Returns true only when no single rule pairs the extension with the description, yet some
        /// rule's Query occurs in the description and some rule's Extension equals the extension.
        /// These can be different rules: a description holding one rule's Query plus an extension
        /// listed by another rule gives true.
        /// </summary>
        public Boolean ExtensionMisMatch(string extension, string filetype)
        {
            try
            {
                Boolean bExact;
                Boolean bCompFileQuery = false;
                Boolean bCompFileTypes = false;

                bExact = FindExactMatch(extension, filetype);

                if (bExact) return false;

                if (FileTypeFound(filetype).Count() > 0) bCompFileQuery = true;

                if (ExtensionFound(extension).Count() > 0) bCompFileTypes = true;

                if (bCompFileQuery)
                {
                    if (bCompFileTypes)
                    {
                        return true;
                    }
                }

                return false;
            }
            catch
            {
                throw;
            }
        }

        private Boolean FindExactMatch(string extension, string filetype)
        {
            foreach (FileConfig fileConfig in FileCfg)
            {
                if(String.Equals(fileConfig.Extension,extension, StringComparison.OrdinalIgnoreCase))
                    if (filetype.Contains(fileConfig.Query))
                    {
                        return true;
                    }
            }
            return false;
        }

            /// <summary>
            /// Unlike isMatch, this compares the extension as passed, ignoring only case, with no
            /// dot trimming.
            /// </summary>
            private FileConfig[] ExtensionFound(string extension)
            {
                List<FileConfig> foundExt = new List<FileConfig>();

                foreach (FileConfig fileConfig in FileCfg)
                {
                    if (String.Equals(fileConfig.Extension, extension, StringComparison.OrdinalIgnoreCase))
                    {
                        foundExt.Add(fileConfig);
                    }
                }
                return foundExt.ToArray<FileConfig>();
            }

            private FileConfig[] FileTypeFound(string filetype)
            {
                List<FileConfig> foundFile = new List<FileConfig>();
                foreach (FileConfig fileConfig in FileCfg)
                {
                    if (filetype.Contains(fileConfig.Query))
                    {
                        foundFile.Add(fileConfig);
                    }
                }
                return foundFile.ToArray<FileConfig>();
            }
    }

}
