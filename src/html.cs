using System.IO;
using System.Net;
using System.Text;

namespace jdk
{
    /// <summary>
    /// 网页请求
    /// </summary>
    public class html
    {
        //POST表单，返回页面文本
        public string PostRequest(string data, string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            byte[] bytes = Encoding.UTF8.GetBytes(data);
            request.ContentLength = bytes.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(bytes, 0, bytes.Length);
            }
            return Read(request);
        }

        //GET页面文本
        public string WriteStream(string url)
        {
            return Read((HttpWebRequest)WebRequest.Create(url));
        }

        private static string Read(HttpWebRequest request)
        {
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
