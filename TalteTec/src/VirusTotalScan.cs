/*
 * Queries VirusTotal over HTTP and turns its JSON reply into a VirusTotalResults object by
 * splitting strings by position rather than using a JSON parser. VirusTotalScan.MD5 posts a hash
 * lookup and Upload posts a file, both to endpoints under the configured base address, and both
 * hand the response body to the VirusTotalResults constructor. The constructor first classifies
 * the reply from its opening characters, then reads the response code. Only for report replies
 * does it go on to the date, link, per-engine verdicts and the derived detection count and
 * percentage. Parse failures are caught inside the parsers, which fall back to defaults and, for
 * most of them, mark ResultStatus as InternalError.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using System.Configuration;

namespace TalteTec
{
    public class VirusTotalResults
    {
        public VirusTotalResults() { }

        /// <summary>
        /// ResultStatus is assigned before the report fields so that an InternalError set by a
        /// later parser on failure is not overwritten. A Scan reply gets only its status and link,
        /// and an Unknown one only JSON, Type and status.
        /// </summary>
        public VirusTotalResults(string json)
        {
            try
            {
                this.JSON = json;
                this.Type = ParseResultsType(json);

                this.ResultStatus = ParseResultStatus(json, this.Type);

                if (Type == ResultType.Report)
                {
                    this.ReportDate = ParseReportDate(json);

                    this.PermaLink = ParsePermaLink(json, this.Type);

                    this.AntiVirus = ParseAntiVirus(json);

                    // Count the Matches
                    this.MalwarePercent = ParseMalwarePercent(ParseMalwareCount(this.AntiVirus), this.AntiVirus.Count());

                    // The count is computed twice from the same map. An empty verdict map gives a
                    // count of zero, so MalwareFound is false and MalwarePercent, whose divisor is
                    // then zero, falls back to 0.
                    this.MalwareFound = ParseMalwareFound(ParseMalwareCount(this.AntiVirus));
                }
                else if (Type == ResultType.Scan)
                {
                    this.PermaLink = ParsePermaLink(json, this.Type);
                }
            }
            catch { throw; }
        }

        public bool MalwareFound { get; set; }
        public enum ResultType
        {
            Scan,
            Report,
            Unknown
        }

        public ResultType Type { get; set; }

        public enum Status
        {
            Error = -1,
            Unknown = 0,
            Success = 1,
            InternalError = 99
        }

        public Status ResultStatus { get; set; }

        /// <summary>
        /// Holds DateTime.MinValue when the reply is not a report or its date could not be parsed.
        /// </summary>
        public DateTime ReportDate;

        public string PermaLink { get; set; }

        /// <summary>
        /// Maps each engine name to its verdict text as read from the reply; it is empty after a
        /// failed parse and null unless the reply is a report.
        /// </summary>
        public Dictionary<string, string> AntiVirus { get; set; }

        /// <summary>
        /// Whole-number share of engines with a non-empty verdict, truncated toward zero.
        /// </summary>
        public int MalwarePercent { get; set; }

        public string JSON { get; set; }

        /// <summary>
        /// The check is an exact prefix test, so leading whitespace or a different first key yields
        /// Unknown, which in turn makes ParseResultStatus return InternalError; a null reply also
        /// ends as Unknown with InternalError.
        /// </summary>
        private ResultType ParseResultsType(string json)
        {
            try
            {
                // Example JSON
                // {"report":...
                // {"scan_id":...

                if (json.StartsWith("{\"report\":"))
                {
                    return ResultType.Report;
                }
                else if (json.StartsWith("{\"scan_id\":"))
                {
                    return ResultType.Scan;
                }
                else
                {
                    return ResultType.Unknown;
                }
            }
            catch (Exception)
            {
                ResultStatus = Status.InternalError;
                return ResultType.Unknown;
            }
        }

        /// <summary>
        /// Cuts the response code out by position. In a report it takes the text after the first
        /// '}],', such as "k":"v","response_code":1}, and reads the number from its second comma
        /// field, giving 1. In a scan reply such as {"scan_id":"abc","response_code":1} the second
        /// comma field also gives 1. The number is cast to Status unchecked, so a code outside the
        /// enum keeps its raw value. Non-numeric text, too few separators or an Unknown type all
        /// return InternalError.
        /// </summary>
        private Status ParseResultStatus(string json, ResultType type)
        {
            Status output;

            try
            {
                if (type == ResultType.Report)
                {
                    // Report
                    // ..},"response_code":1}
                    string r = Regex.Split(json, "}],", RegexOptions.None)[1].Split(',')[1].Split('}')[0].Split(':')[1].Replace("\"", "").Trim();
                    int RespCode = Convert.ToInt32(r);
                    output = (Status)RespCode;
                }
                else if (type == ResultType.Scan)
                {
                    // Scan
                    // {"scan_id":"..","response_code":...
                    string r = json.Split(',')[1].Split(':')[1].Split('}')[0].Replace("\"", "").Trim();
                    int RespCode = Convert.ToInt32(r);
                    output = (Status)RespCode;
                }
                else
                {
                    throw new InvalidOperationException("Result type is unknown!");
                }
            }
            catch (Exception)
            {
                output = Status.InternalError;
            }

            return output;
        }

        /// <summary>
        /// For a report, the link is the value of the first field after '}],', e.g. "k":"v" gives
        /// v. For a scan, the scan_id value is appended to a fixed report address, so
        /// {"scan_id":"abc",... gives an address ending in id=abc. Any failure returns an empty
        /// string and sets InternalError.
        /// </summary>
        private string ParsePermaLink(string json, ResultType type)
        {
            string output;
            string link, id;

            try
            {
                if (type == ResultType.Report)
                {
                    // Report
                    //  "scan_id":"...","sha1":"...","verbose_msg":"..."
                    output = Regex.Split(json, "}],", RegexOptions.None)[1].Split(',')[0].Split('"')[3].Replace("\"", "").Trim();
                }
                else if (type == ResultType.Scan)
                {
                    // Scan
                    // {"scan_id":"..","response_code":...

                    link = "http://www.virustotal.com/file-scan/report.html?id=";
                    // Only the text between the first and second colon is kept, so the id ends at
                    // any colon inside it.
                    id = json.Split(',')[0].Split(':')[1].Replace("\"", "").Trim();

                    output = string.Format("{0}{1}", link, id);
                }
                else
                {
                    throw new InvalidOperationException("Result type is unknown!");
                }
            }
            catch
            {
                ResultStatus = Status.InternalError;
                output = string.Empty;
            }

            return output;
        }

        /// <summary>
        /// Takes the fourth quote-delimited piece of the text between the first and second '{',
        /// e.g. "report":["D", yields D. A missing or unparsable date sets InternalError and
        /// returns DateTime.MinValue.
        /// </summary>
        private DateTime ParseReportDate(string json)
        {
            string date;
            DateTime output;

            try
            {
                // "scan_date":"2011-03-24 13:23:26",
                date = json.Split('{')[1].Split('"')[3];

                output = DateTime.Parse(date);
            }
            catch
            {
                ResultStatus = Status.InternalError;
                output = DateTime.MinValue;
            }

            return output;
        }

        /// <summary>
        /// Reads the text between the second '{' and the next '}' as comma-separated
        /// "engine":"verdict" pairs, e.g. "A":"","B":"X" maps A to an empty verdict and B to X.
        /// Only the text between a pair's first and second colon becomes its value. A repeated
        /// engine name, a pair without a colon or too few braces throws, which is caught and
        /// returns an empty map with InternalError set.
        /// </summary>
        private Dictionary<string, string> ParseAntiVirus(string json)
        {
            Dictionary<string, string> DictionaryAV;
            string[] split;
            string key, val;
            Dictionary<string, string> tmp;

            try
            {
                DictionaryAV = new Dictionary<string, string>();
                /*
                 * "scans":{..},"scan_id":"..","sha1":"..","resource":"..","response_code":..
                 */
                //split split json with base string 
                //shift to expose anti-virus list
                split = json.Split('{')[2].Split('}')[0].Split(',');

                foreach (var item in split)
                {
                    key = item.Split(':')[0].Replace("\"", "").Trim();
                    val = item.Split(':')[1].Replace("\"", "").Trim();

                    DictionaryAV.Add(key, val);
                }

                tmp = DictionaryAV;
            }
            catch
            {
                ResultStatus = Status.InternalError;
                tmp = new Dictionary<string, string>();
            }

            return tmp;
        }

        /// <summary>
        /// An empty map, or one with only empty verdicts, gives 0.
        /// </summary>
        private int ParseMalwareCount(Dictionary<string, string> DictionaryAV)
        {
            int total;
            int detections;
            try
            {
                detections = 0;

                foreach (KeyValuePair<string, string> item in DictionaryAV)
                {
                    // Counts engines whose verdict text is non-empty; an empty verdict means no
                    // detection.
                    if (!string.IsNullOrEmpty(item.Value))
                    {
                        detections++;
                    }
                }

                total = detections;
            }
            catch
            {
                total = 0;
            }

            return total;
        }

        /// <summary>
        /// Uses integer arithmetic, so 3 detections out of 40 engines gives 300 / 40 = 7. A total
        /// of zero throws DivideByZeroException, which is caught to return 0.
        /// </summary>
        private int ParseMalwarePercent(long complete, long total)
        {
            int percentage;

            try
            {
                percentage = Convert.ToInt32((complete * 100) / total);
                return percentage;
            }
            catch
            {
                return 0;
            }
        }

        private bool ParseMalwareFound(int count)
        {
            if (count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Each method sends one request and parses the body it gets back; exceptions from file reading
    /// or the network reach the caller unchanged.
    /// </summary>
    public class VirusTotalScan
    {
        /// <summary>
        /// The service's base address, the VirusTotalUrl entry of the program's App.config.
        /// </summary>
        private static string BaseUrl
        {
            // Endpoint names are appended directly to this value, so the VirusTotalUrl setting
            // must be present and end with '/'.
            get { return ConfigurationManager.AppSettings["VirusTotalUrl"]; }
        }

        #region Submission

        // Upload a file
        public static VirusTotalResults Upload(string apikey, FileInfo uploadfile)
        {
            /*
            The multipart form body is built by hand so that the file is sent
            as if it were submitted from a form.
            */

            try
            {
                // Build List //
                List<byte> bytearray = new List<byte>();
                // The tick-based boundary is unlikely to occur inside the file bytes. It must
                // match the one named in ContentType and appear with a trailing '--' on the
                // closing line.
                string boundary = "----------" + DateTime.Now.Ticks.ToString();

                // The body has a text part named key holding the API key, then a part named file
                // whose raw bytes follow the blank line. ASCII encoding turns any non-ASCII
                // character in the key or file name into '?'.
                string header = "--" + boundary + "\r\nContent-Disposition: form-data; name=\"key\"\r\n\r\n" + apikey + "\r\n--" + boundary + "\r\nContent-Disposition: form-data; name=\"file\"; filename=\"" + uploadfile.Name + "\"\r\nContent-Type: application/octet-stream\r\n\r\n";

                byte[] headerbytes = Encoding.ASCII.GetBytes(header);
                byte[] filebytearray = File.ReadAllBytes(uploadfile.FullName);

                byte[] boundarybytes = Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");

                // Add Items to List //
                bytearray.AddRange(headerbytes);
                bytearray.AddRange(filebytearray);
                bytearray.AddRange(boundarybytes);

                byte[] byteArrayOut = bytearray.ToArray();

                // Connect //
                HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(BaseUrl + "scan_file.json");
                webrequest.Method = "POST";
                // HTTP/1.0 with KeepAlive off closes the connection after this one exchange.
                webrequest.ProtocolVersion = System.Net.HttpVersion.Version10;
                webrequest.ContentType = "multipart/form-data; boundary=" + boundary;
                // ContentLength must equal the assembled byte count, or writing the stream or
                // sending the request fails.
                webrequest.ContentLength = byteArrayOut.Length;
                webrequest.KeepAlive = false;

                // ServicePointManager settings are process-wide, so this turns off 100-Continue
                // for every later request and lets the body go out without waiting for an interim
                // reply.
                System.Net.ServicePointManager.Expect100Continue = false;

                // Stream //
                using (Stream stream = webrequest.GetRequestStream())
                {
                    stream.Write(byteArrayOut, 0, byteArrayOut.Length);
                }

                // Fetch Response //
                WebResponse response = webrequest.GetResponse();

                using (WebResponse reader = webrequest.GetResponse())
                {
                    using (Stream resStream = response.GetResponseStream())
                    {
                        // The whole body is read as text before parsing; an HTTP error status
                        // makes GetResponse throw a WebException before this point.
                        string responseString = new StreamReader(resStream).ReadToEnd();
                        return new VirusTotalResults(responseString);
                    }
                }
            }
            catch
            {
                throw;
            }
        }


        // Check for an existing file
        public static VirusTotalResults MD5(string apikey, string hash)
        {
            // POST a request to get_file_report.json at the configured address
            // Request the JSON response from VirusTotal

            try
            {
                // Create the body of the request with two key values
                string resourceLine = string.Format("resource={0}&key={1}", hash, apikey);

                // Encode this string as bytes we can write to the socket
                byte[] formBuffer = Encoding.UTF8.GetBytes(resourceLine);

                // Create the WebRequest and set its properties
                WebRequest webrequest = WebRequest.Create(BaseUrl + "get_file_report.json");
                // The form carries the hash as resource and the key as key, and ContentLength must
                // match the UTF-8 byte count of that text.
                webrequest.Method = "POST";
                webrequest.ContentType = "application/x-www-form-urlencoded";
                webrequest.ContentLength = formBuffer.Length;
                // Asking for identity encoding keeps the body uncompressed, since the response
                // stream is read directly as text.
                webrequest.Headers.Add("Accept-Encoding", "identity");

                System.Net.ServicePointManager.Expect100Continue = false;

                // Open the HTTP Stream
                using (Stream stream = webrequest.GetRequestStream())
                {
                    // Send our body
                    stream.Write(formBuffer, 0, formBuffer.Length);
                }

                // Send the request to virustotal
                WebResponse response = webrequest.GetResponse();

                // Fetch the response
                // using statement does a close() for us when it is finished with the Stream
                using (WebResponse reader = webrequest.GetResponse())
                {
                    // The reply text is parsed by the VirusTotalResults constructor, which records
                    // parse problems in ResultStatus rather than throwing.
                    using (Stream resStream = response.GetResponseStream())
                    {
                        // Read the response into a string
                        string responseString = new StreamReader(resStream).ReadToEnd();

                        // Return the JSON object
                        return new VirusTotalResults(responseString);
                    }
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion
    }
}
