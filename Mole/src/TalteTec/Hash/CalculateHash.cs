/*
 * Returns the MD5 of a file's contents as 32 lowercase hex characters. Any failure, such as a
 * missing or locked file, returns exactly "ERROR" and does not throw.
 */
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace TalteTec.Hash
{
    static class CalculateHash
    {
        /// <summary>
        /// Get the Md5 Hash of a File
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string GetMD5HashFromFile(string fileName)
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                byte[] retVal;

                // FileMode.Open needs an existing file; otherwise the exception lands in the catch
                // below.
                using (FileStream file = new FileStream(fileName, System.IO.FileMode.Open))
                {
                    using (MD5 md5 = new MD5CryptoServiceProvider())
                    {
                        retVal = md5.ComputeHash(file);
                    }
                }

                for (int i = 0; i < retVal.Length; i++)
                {
                    // "x2" writes two lowercase digits per byte; for example, 10 becomes "0a".
                    sb.Append(retVal[i].ToString("x2"));
                }
            }
            catch
            {
                // Nothing has been appended yet at this point, so the result is just "ERROR".
                sb.Append("ERROR");
                // Error in the Hash... could be a Directory?
            }

            return sb.ToString();
        }
    }
}
