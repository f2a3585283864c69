using System.Net;

namespace ALVEZO.Classes
{
    /// <summary>
    /// Fetches a page. On failure ResponseBody starts with "No Server Response".
    /// </summary>
    public class HTTPGet
    {
        public string ResponseBody { get; private set; }

        public void Request(string Url)
        {
            try
            {
                using (WebClient client = new WebClient())
                    ResponseBody = client.DownloadString(Url);
            }
            catch (WebException e)
            {
                ResponseBody = "No Server Response: " + e.Message;
            }
        }
    }
}
