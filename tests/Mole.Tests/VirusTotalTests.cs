/*
 * Tests the VirusTotal client in three ways: by running the TalteTec program's entry point with
 * swapped console streams, by uploading a temporary file and then looking it up by MD5, and by
 * feeding literal JSON replies to the results parser. The upload test must run before its lookup,
 * because the report exists only after the upload.
 */
using System;
using System.IO;
using TalteTec;
using Xunit;

namespace Mole.Tests
{
    /// <summary>
    /// xUnit runs tests of one collection one after another, so console swaps and the shared port
    /// are not used by two tests at once.
    /// </summary>
    [Collection("StandIns")]
    public class VirusTotalTests
    {
        [Fact]
        public void TalteTecPrintsTheStatusOfItsFixedHashThenWaitsForEnter()
        {
            // Both console streams are saved so the finally block can restore them; otherwise
            // later tests would write into this StringWriter.
            TextReader input = Console.In;
            TextWriter output = Console.Out;
            StringWriter printed = new StringWriter();
            try
            {
                // The single newline answers the wait for Enter, so the entry point returns
                // instead of blocking.
                Console.SetIn(new StringReader("\n"));
                Console.SetOut(printed);
                // Main is static, so the target is null; the string array is wrapped in an object
                // array so it arrives as the one args parameter.
                typeof(VirusTotalScan).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "testkey" } });
            }
            finally
            {
                Console.SetIn(input);
                Console.SetOut(output);
            }
            // The stand-in has not seen the hash; its {"result": 0} is no report the parser can read.
            Assert.Equal("InternalError 0% " + Environment.NewLine, printed.ToString());
        }

        [Fact]
        public void UploadedFileIsFoundByItsMD5WithTheVerdictsOfTheChecks()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".com");
            // The standard antivirus test text plus a fresh GUID gives each run a file with a new
            // MD5.
            File.WriteAllText(path, @"X5O!P%@AP[4\PZX54(P^)7CC)7}$EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*" + Guid.NewGuid());
            // The hash is taken before uploading, so the report can be looked up by it afterwards.
            string md5 = TalteTec.Hash.CalculateHash.GetMD5HashFromFile(path);
            try
            {
                VirusTotalResults scan = VirusTotalScan.Upload("testkey", new FileInfo(path));
                Assert.Equal(VirusTotalResults.ResultType.Scan, scan.Type);
                Assert.Equal(VirusTotalResults.Status.Success, scan.ResultStatus);

                VirusTotalResults report = VirusTotalScan.MD5("testkey", md5);
                Assert.Equal(VirusTotalResults.Status.Success, report.ResultStatus);
                Assert.Equal("EICAR-Test-File", report.AntiVirus["EicarSignature"]);
                Assert.True(report.MalwareFound);
                Assert.Equal("http://127.0.0.1:" + StandIns.VirusTotalPort + "/file/" + md5, report.PermaLink);
                // Only the date part is compared, because the report time cannot be known exactly.
                Assert.Equal(DateTime.Now.Date, report.ReportDate.Date);
            }
            finally
            {
                // Deleting in finally removes the temporary file even when an assertion fails.
                File.Delete(path);
            }
        }

        [Fact]
        public void ParserReadsReportsScansAndUnknownReplies()
        {
            VirusTotalResults report = new VirusTotalResults("{\"report\": [\"2011-03-24 13:23:26\", {\"A\": \"Trojan.X\", \"B\": \"\", \"C\": \"Worm\", \"D\": \"\"}], \"permalink\": \"http://vt.test/file/abc\", \"result\": 1}");
            Assert.Equal(VirusTotalResults.ResultType.Report, report.Type);
            Assert.Equal(VirusTotalResults.Status.Success, report.ResultStatus);
            Assert.Equal(new DateTime(2011, 3, 24, 13, 23, 26), report.ReportDate);
            Assert.Equal("http://vt.test/file/abc", report.PermaLink);
            Assert.Equal(4, report.AntiVirus.Count);
            // Two of the four checks (A and C) name a threat, so 2 of 4 gives 50.
            Assert.Equal(50, report.MalwarePercent);
            Assert.True(report.MalwareFound);

            VirusTotalResults clean = new VirusTotalResults("{\"report\": [\"2011-03-24 13:23:26\", {\"A\": \"\", \"B\": \"\", \"C\": \"\"}], \"permalink\": \"http://vt.test/file/abc\", \"result\": 1}");
            // None of the three checks names a threat, so 0 of 3 gives 0.
            Assert.Equal(0, clean.MalwarePercent);
            Assert.False(clean.MalwareFound);

            // A scan reply has no report, so the permalink is built from the scan_id.
            VirusTotalResults scan = new VirusTotalResults("{\"scan_id\": \"abc-123\", \"result\": 1}");
            Assert.Equal(VirusTotalResults.ResultType.Scan, scan.Type);
            Assert.Equal(VirusTotalResults.Status.Success, scan.ResultStatus);
            Assert.Equal("http://www.virustotal.com/file-scan/report.html?id=abc-123", scan.PermaLink);

            VirusTotalResults unknown = new VirusTotalResults("{\"result\": 0}");
            Assert.Equal(VirusTotalResults.ResultType.Unknown, unknown.Type);
            Assert.Equal(VirusTotalResults.Status.InternalError, unknown.ResultStatus);
        }
    }
}
