/*
 * Sends signed HTTP requests to the configured API and returns the response text. SignedRequest
 * builds the address from SysConfig's base Url, makes a batch number and a timestamp, and hashes
 * them into a signature. It then calls HttpRequestGet when there is no body and httpPost
 * otherwise. Each send method adds the token, batch number, timestamp, signature and operator
 * headers only when the token is non-empty, reads the response as UTF-8 and aborts the request in
 * finally. Failures are not thrown: httpPost and httpGet return null, and HttpRequestGet returns
 * an empty string.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using WordCard;

namespace CardMaking.Entity
{
    public class ApiHelp
    {
        /// <summary>
        /// The batch number has the form H-{storeSysCode}-{local time to milliseconds}-{random}-01,
        /// e.g. H-S01-&lt;17 time digits&gt;-4821-01. The random part runs from 1 to 99999 because
        /// Next's upper bound is exclusive. Seeding each Random from a new Guid's hash keeps two
        /// calls in the same tick from sharing a seed.
        /// </summary>
        public static string GetBatchNoByDateTime(ReturnData Data)
        {
            int randomNo = new Random(Guid.NewGuid().GetHashCode()).Next(1, 100000);
            return "H-" + Data.posStore.storeSysCode + "-" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + "-" + randomNo.ToString() + "-01";
        }

        /// <summary>
        /// 按登录信息签名后请求接口:body为null时GET,否则POST
        /// </summary>
        /// <param name="url">接口相对路径,参与签名</param>
        /// <param name="query">查询串,不参与签名</param>
        public static string SignedRequest(ReturnData Data, string url, string query, string body)
        {
            // The address is the base Url, then url, then query, joined with nothing in between,
            // so query must carry its own leading '?'.
            string fullUrl = SysConfig.GetInstance().Url + url + query;
            string batchNo = GetBatchNoByDateTime(Data);
            long timestamp = Utils.ConvertDataTimeToLong(DateTime.Now);
            string token = "Bearer " + Data.access_token;
            // The signature is the MD5 of the batch number, timestamp, full "Bearer ..." token,
            // relative url and fixed secret, joined with no separators. The batch number and
            // timestamp are also sent as headers, so both must come from this one computation.
            string datasignature = Utils.ToMD5String($"{batchNo}{timestamp}{token}{url}{"YOUR_SIGN_SECRET"}");
            // The two branches fail differently: GET gives an empty string and POST gives null, so
            // a string.IsNullOrEmpty test covers both.
            if (body == null)
            {
                return HttpRequestGet(fullUrl, token, batchNo, timestamp, datasignature, Data.sysUser.userName);
            }
            return httpPost(fullUrl, body, token, batchNo, timestamp, datasignature, Data.sysUser.userName);
        }

        /// <summary>
        /// ContentLength is set from the UTF-8 byte count, not the string length, so non-ASCII text
        /// is measured correctly. KeepAlive off with HTTP/1.0 sends Connection: close on every
        /// call.
        /// </summary>
        public static string httpPost(string url, string body, string token, string strJktranstionid, long timestamp, string datasignature, string operatorName)
        {
            HttpWebRequest request = null;
            try
            {
                System.GC.Collect();
                byte[] data = new UTF8Encoding().GetBytes(body);
                request = WebRequest.Create(url) as HttpWebRequest;
                request.KeepAlive = false;
                request.Method = "POST";
                request.ProtocolVersion = HttpVersion.Version10;
                request.ContentType = "application/json";
                request.ContentLength = data.Length;
                // With an empty token the request goes out without any of these headers, even
                // though their values were passed in.
                if (!string.IsNullOrEmpty(token))
                {
                    request.Headers.Add("Authorization", token);
                    request.Headers.Add("jktranstionid", strJktranstionid);
                    request.Headers.Add("time-stamp", timestamp.ToString());
                    request.Headers.Add("data-signature", datasignature);
                    request.Headers.Add("operator", operatorName);
                }
                // The body is written and its stream closed before GetResponse sends the request.
                Stream postData = request.GetRequestStream();
                postData.Write(data, 0, data.Length);
                postData.Flush();
                postData.Close();
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                string result = string.Empty;
                Encoding encoding = Encoding.GetEncoding("UTF-8");
                StreamReader reader = new StreamReader(response.GetResponseStream(), encoding);
                result = reader.ReadToEnd();
                reader.Close();
                response.Close();
                return result;
            }
            catch (Exception)
            {
                // A non-2xx status makes GetResponse throw a WebException, so it also ends here as
                // null and the server's error body is never read.
                return null;
            }
            finally
            {
                if (request != null)
                {
                    request.Abort();
                }
            }
        }

        /// <summary>
        /// httpGet请求
        /// </summary>
        public static string httpGet(string url, string token, string strJktranstionid, long timestamp, string datasignature, string operatorName)
        {
            // Follows the same steps as httpPost without a body, and also returns null on any
            // failure.
            HttpWebRequest request = null;
            try
            {
                System.GC.Collect();
                request = WebRequest.Create(url) as HttpWebRequest;
                request.KeepAlive = false;
                request.Method = "Get";
                request.ProtocolVersion = HttpVersion.Version10;
                request.ContentType = "application/json";
                if (!string.IsNullOrEmpty(token))
                {
                    request.Headers.Add("Authorization", token);
                    request.Headers.Add("jktranstionid", strJktranstionid);
                    request.Headers.Add("time-stamp", timestamp.ToString());
                    request.Headers.Add("data-signature", datasignature);
                    request.Headers.Add("operator", operatorName);
                }
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                string result = string.Empty;
                Encoding encoding = Encoding.GetEncoding("UTF-8");
                StreamReader reader = new StreamReader(response.GetResponseStream(), encoding);
                result = reader.ReadToEnd();
                reader.Close();
                response.Close();
                return result;
            }
            catch
            {
                return null;
            }
            finally
            {
                if (request != null)
                {
                    request.Abort();
                }
            }
        }

        /// <summary>
        /// This is the GET that SignedRequest uses; on failure it returns an empty string. The
        /// using blocks dispose the reader and response even if reading throws.
        /// </summary>
        public static string HttpRequestGet(string URL, string Token, string strJktranstionid, long timestamp, string datasignature, string operatorName)
        {
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            string result = "";
            try
            {
                request = (HttpWebRequest)WebRequest.Create(URL);
                request.Method = "Get";
                request.ContentType = "application/json;charset=UTF-8";
                request.KeepAlive = false;
                if (!string.IsNullOrEmpty(Token))
                {
                    request.Headers.Add("Authorization", Token);
                    request.Headers.Add("jktranstionid", strJktranstionid);
                    request.Headers.Add("time-stamp", timestamp.ToString());
                    request.Headers.Add("data-signature", datasignature);
                    request.Headers.Add("operator", operatorName);
                }
                using (response = (HttpWebResponse)request.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    {

                        result = reader.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                // For error statuses a WebException can carry the server's response. The reader
                // over it is closed without reading, so the error body is dropped and result stays
                // empty.
                WebException webException = ex as WebException;
                if (webException != null)
                {
                    response = (HttpWebResponse)webException.Response;
                    if (response != null)
                    {
                        using (StreamReader reader = new StreamReader(response.GetResponseStream(),
                                                                      Encoding.Default))
                        {
                            reader.Close();
                        }
                    }
                }
            }
            finally
            {
                if (request != null)
                {
                    request.Abort();
                }
            }
            return result;
        }
    }
}
