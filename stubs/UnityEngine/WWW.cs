// Stand-in for the Unity engine (written from the game's calls): WWW and WWWForm, real HTTP through
// System.Net.Http (file:// URLs read the local file). A request runs in the background from the
// constructor; a coroutine that yields the WWW resumes once it is done.
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW
    {
        static readonly HttpClient client = new HttpClient();
        volatile bool done;
        string mError;
        byte[] mBytes = new byte[0];

        public WWW(string url) : this(url, (byte[])null)
        {
        }

        public WWW(string url, WWWForm form) : this(url, form.data)
        {
        }

        // 有 postData 时 POST（表单编码），否则 GET
        public WWW(string url, byte[] postData)
        {
            Task.Run(() => Fetch(url, postData));
        }

        async Task Fetch(string url, byte[] postData)
        {
            try
            {
                if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                {
                    mBytes = File.ReadAllBytes(Uri.UnescapeDataString(url.Substring(7)));
                }
                else
                {
                    HttpResponseMessage response;
                    if (postData == null)
                    {
                        response = await client.GetAsync(url);
                    }
                    else
                    {
                        ByteArrayContent content = new ByteArrayContent(postData);
                        content.Headers.ContentType = new MediaTypeHeaderValue("application/x-www-form-urlencoded");
                        response = await client.PostAsync(url, content);
                    }
                    mBytes = await response.Content.ReadAsByteArrayAsync();
                    if (!response.IsSuccessStatusCode)
                    {
                        mError = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (Exception e)
            {
                mError = e.Message;
            }
            done = true;
        }

        internal bool isDone
        {
            get { return done; }
        }

        // 完成前为 null；成功为 null
        public string error
        {
            get { return done ? mError : null; }
        }

        public byte[] bytes
        {
            get { return done ? mBytes : new byte[0]; }
        }

        public string text
        {
            get { return Encoding.UTF8.GetString(bytes); }
        }

        // No image decoding here: the texture only has a size, read from the header when the bytes
        // are a PNG, else 8x8 like Unity's "not an image" texture.
        public Texture2D texture
        {
            get
            {
                byte[] b = bytes;
                bool png = b.Length >= 24 && b[0] == 0x89 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G';
                return png ? new Texture2D(BigEndian(b, 16), BigEndian(b, 20)) : new Texture2D(8, 8);
            }
        }

        static int BigEndian(byte[] b, int at)
        {
            return (b[at] << 24) | (b[at + 1] << 16) | (b[at + 2] << 8) | b[at + 3];
        }

        public static string UnEscapeURL(string s)
        {
            return WebUtility.UrlDecode(s);
        }
    }

    public class WWWForm
    {
        readonly StringBuilder fields = new StringBuilder();

        public void AddField(string fieldName, string value)
        {
            if (fields.Length > 0)
            {
                fields.Append('&');
            }
            fields.Append(WebUtility.UrlEncode(fieldName)).Append('=').Append(WebUtility.UrlEncode(value));
        }

        public void AddField(string fieldName, int i)
        {
            AddField(fieldName, i.ToString());
        }

        internal byte[] data
        {
            get { return Encoding.UTF8.GetBytes(fields.ToString()); }
        }
    }
}
