/*
 * Sends one POST whose body is encoded with the given encoding and that carries a "sign" header,
 * then returns the response text decoded with the same encoding.
 */
using System.IO;
using System.Net;
using System.Text;

namespace FenlaFen
{
    /// <summary>
    /// HTTP请求
    /// </summary>
    public class HttpHelper
    {
        /// <summary>
        /// POST数据并返回应答内容，请求失败时抛出异常
        /// </summary>
        public string PostHtmlStr(string url, string postData, Encoding encoding, bool isForm, string sign)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            // No charset is added to the content type, so the server has to assume the same
            // encoding the caller chose.
            request.ContentType = isForm ? "application/x-www-form-urlencoded" : "application/json";
            request.Headers.Add("sign", sign);
            byte[] data = encoding.GetBytes(postData);
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
            // GetResponse throws WebException for error statuses and network failures, so only
            // successful bodies are returned and failures reach the caller as exceptions.
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
