/*
 * Looks up a fixed hash using the API key given as the first command-line argument, prints the
 * status, detection percentage and link, then waits for Enter.
 */
using System;

namespace TalteTec
{
    class Program
    {
        static void Main(string[] args)
        {
            string apikey = args[0];

            string hash = "1bd67eec42ef9d54b9d4db790841280d";

            var result = TalteTec.VirusTotalScan.MD5(apikey, hash);
            Console.WriteLine("{0} {1}% {2}", result.ResultStatus, result.MalwarePercent, result.PermaLink);

            Console.ReadLine();
        }
    }
}
