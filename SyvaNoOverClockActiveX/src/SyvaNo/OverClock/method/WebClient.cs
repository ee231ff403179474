/*
 * Base class for the feature clients: each subclass sets sAbsolutePath and a port, then calls
 * Connection_WebServer with a "?verb key value" query. The method sends an empty POST to
 * localhost, keeps the HTML-decoded reply in sResponseData and records the outcome in
 * sWebException, which bAnswered reads. Subclasses then parse sResponseData either as key=value
 * lines or, through JsonDeserialize, as a DataContract object. Every call overwrites
 * sResponseData, so each parse must follow its own request before the next request is sent.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Runtime.Serialization.Json;

namespace SyvaNo.OverClock.method
{
    public class WebClient
    {
        /// <summary>
        /// Read on every request, so a new value takes effect on the next call without rebuilding
        /// the client.
        /// </summary>
        public int iPortNumber { get; set; }
        public string sAbsolutePath { get; protected set; }
        /// <summary>
        /// sRequestData keeps the last URL built and sResponseData the last decoded reply; both are
        /// cleared at the start of each request.
        /// </summary>
        protected string sRequestData = "";
        protected string sResponseData = "";
        /// <summary>
        /// Holds "OK" after a full reply, the WebExceptionStatus name after a failed one, or an
        /// empty string before any request.
        /// </summary>
        private string sWebException = "";

        /// <summary>
        /// Whether the last request was answered by the service.
        /// </summary>
        protected bool bAnswered { get { return sWebException == "OK"; } }

        public WebClient()
        {
            sRequestData = "";
            sResponseData = "";
            sWebException = "";
            iPortNumber = 0;
        }

        /// <summary>
        /// Returns false on any WebException; sResponseData then stays empty, so callers' parsers
        /// find no keys and keep their previous values.
        /// </summary>
        protected bool Connection_WebServer(string sQuery)
        {
            // Both buffers are cleared first, so a failed request never leaves the previous reply
            // for the parsers.
            sRequestData = "";
            sResponseData = "";
            // Queries contain spaces, e.g. "?get optimize" becomes "%20" in the URL; the service
            // reads the command from the query text, so all of it after "?" is escaped as data.
            sRequestData = string.Format("http://localhost:{0}{1}{2}", iPortNumber.ToString(), sAbsolutePath, sQuery == "" ? "" : "?" + Uri.EscapeDataString(sQuery.Substring(1)));
            sWebException = "";
            WebResponse _WebResponse = null;

            try
            {
                //Create HttpWebRequest
                var _HttpWebRequest = WebRequest.Create(sRequestData);
                // A 500 ms limit keeps property getters, which each perform a request, from
                // stalling long when the service is down; running out of time lands in the catch
                // with status Timeout.
                _HttpWebRequest.Timeout = 500;
                _HttpWebRequest.Method = "POST";

                // The command travels in the query string; the body is empty, so ContentLength is
                // 0.
                string PostData = "";
                byte[] data = UTF8Encoding.UTF8.GetBytes(PostData);

                //Set HttpWebRequest Content Type
                _HttpWebRequest.ContentType = "application/x-www-form-urlencoded";

                //Set HttpWebRequest Content Length
                _HttpWebRequest.ContentLength = data.Length;

                //-------WriteProcess(POST)-------
                Stream stream = _HttpWebRequest.GetRequestStream();
                stream.Write(data, 0, data.Length);
                stream.Close();
                //-------WriteProcess(POST)-------

                //Get HttpWebResponse From HttpWebRequest Resopnse
                _WebResponse = _HttpWebRequest.GetResponse();
                stream = _WebResponse.GetResponseStream();

                //Read HttpWebResponse
                StreamReader sr = new StreamReader(stream);
                string Code = sr.ReadToEnd();
                sr.Close();
                stream.Close();
                _WebResponse.Close();
                // Replies are HTML-decoded before parsing, so entity-encoded text such as "&amp;"
                // reaches the parsers as plain characters.
                sResponseData = WebUtility.HtmlDecode(Code);
                // Set only after the whole body has been read and decoded, so bAnswered is true
                // only for a complete reply.
                sWebException = "OK";
                Code = "";
            }
            catch (WebException _WebException)
            {
                // An error response is closed here, and its body never reaches sResponseData.
                if (_WebException.Response != null) { _WebException.Response.Close(); }
                // Statuses are recorded by name. Even Success differs from "OK", so bAnswered is
                // false on every path through this catch. Only WebException is caught; any other
                // exception leaves the method.
                switch (_WebException.Status)
                {
                    case WebExceptionStatus.CacheEntryNotFound:
                        sWebException = "CacheEntryNotFound";
                        break;
                    case WebExceptionStatus.ConnectFailure:
                        sWebException = "ConnectFailure";
                        break;
                    case WebExceptionStatus.ConnectionClosed:
                        sWebException = "ConnectionClosed";
                        break;
                    case WebExceptionStatus.KeepAliveFailure:
                        sWebException = "KeepAliveFailure";
                        break;
                    case WebExceptionStatus.MessageLengthLimitExceeded:
                        sWebException = "MessageLengthLimitExceeded";
                        break;
                    case WebExceptionStatus.NameResolutionFailure:
                        sWebException = "NameResolutionFailure";
                        break;
                    case WebExceptionStatus.Pending:
                        sWebException = "Pending";
                        break;
                    case WebExceptionStatus.PipelineFailure:
                        sWebException = "PipelineFailure";
                        break;
                    case WebExceptionStatus.ProtocolError:
                        sWebException = "ProtocolError";
                        break;
                    case WebExceptionStatus.ProxyNameResolutionFailure:
                        sWebException = "ProxyNameResolutionFailure";
                        break;
                    case WebExceptionStatus.ReceiveFailure:
                        sWebException = "ReceiveFailure";
                        break;
                    case WebExceptionStatus.RequestCanceled:
                        sWebException = "RequestCanceled";
                        break;
                    case WebExceptionStatus.RequestProhibitedByCachePolicy:
                        sWebException = "RequestProhibitedByCachePolicy";
                        break;
                    case WebExceptionStatus.RequestProhibitedByProxy:
                        sWebException = "RequestProhibitedByProxy";
                        break;
                    case WebExceptionStatus.SecureChannelFailure:
                        sWebException = "SecureChannelFailure";
                        break;
                    case WebExceptionStatus.SendFailure:
                        sWebException = "SendFailure";
                        break;
                    case WebExceptionStatus.ServerProtocolViolation:
                        sWebException = "ServerProtocolViolation";
                        break;
                    case WebExceptionStatus.Success:
                        sWebException = "Success";
                        break;
                    case WebExceptionStatus.Timeout:
                        sWebException = "Timeout";
                        break;
                    case WebExceptionStatus.TrustFailure:
                        sWebException = "TrustFailure";
                        break;
                    case WebExceptionStatus.UnknownError:
                        sWebException = "UnknownError";
                        break;
                }
            }
            finally
            {
                if (_WebResponse != null) { _WebResponse.Close(); }
            }

            return bAnswered;
        }

        /// <summary>
        /// Writes t with DataContractJsonSerializer into memory and returns it as UTF-8 text;
        /// member names come from DataMember attributes on types such as CPU_info.
        /// </summary>
        protected static string JsonSerializer<T>(T t)
        {
            var serializer = new DataContractJsonSerializer(typeof(T));
            MemoryStream ms = new MemoryStream();
            serializer.WriteObject(ms, t);
            string sResponse = Encoding.UTF8.GetString(ms.ToArray());
            ms.Close();
            return sResponse;
        }

        /// <summary>
        /// Parses UTF-8 JSON into T. XCPU, XDebug and XDisk wrap this call in a catch for
        /// SerializationException and keep their earlier data when it throws.
        /// </summary>
        protected static T JsonDeserialize<T>(string jsonString)
        {
            DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(T));
            MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(jsonString));
            return (T)ser.ReadObject(stream);
        }

        protected static void LogWriter()
        {
        }
    }
}
