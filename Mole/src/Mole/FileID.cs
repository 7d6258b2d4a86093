/*
 * Identifies a file's type by running the file.exe tool from the Dependencies folder under the
 * application's startup path. It returns the tool's standard output as text. With -b the output
 * leaves out the file name. The magic database is resolved from the Dependencies working
 * directory.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Mole
{
    class FileID
    {
        public static string ScanFile(string filepath)
        {
            string strResult = String.Empty;
            try
            {
                string strPath = Application.StartupPath;
                ProcessStartInfo ExeInfo = new ProcessStartInfo();
                ExeInfo.FileName = strPath + @"\Dependencies\file.exe";
                ExeInfo.Arguments = string.Format("{0} \"{1}\"", "-b -N -m magic",filepath);
                ExeInfo.WorkingDirectory = strPath + @"\Dependencies";
                ExeInfo.RedirectStandardOutput = true;
                ExeInfo.WindowStyle = ProcessWindowStyle.Minimized;
                ExeInfo.CreateNoWindow = true;
                ExeInfo.UseShellExecute = false;
                ExeInfo.ErrorDialog = false;

                using (Process ExeProcess = new Process())
                {
                    ExeProcess.StartInfo = ExeInfo;
                    ExeProcess.Start();
                    // Reading all output before WaitForExit stops the child from blocking on a
                    // full output pipe while this thread waits for it to exit.
                    strResult = ExeProcess.StandardOutput.ReadToEnd();
                    ExeProcess.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                // A failure to start returns no output, as a detector that reports nothing does, so
                // callers never classify a file by the exception message.
                strResult = String.Empty;
            }
            return strResult;
        }

    }
}
