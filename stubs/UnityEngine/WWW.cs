// Stand-in for UnityEngine.WWW and WWWForm: an HTTP request that runs in the background; the
// caller polls isDone from its frames.
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        internal readonly Dictionary<string, string> fields = new Dictionary<string, string>();

        public void AddField(string fieldName, string value)
        {
            this.fields[fieldName] = value;
        }
    }

    public class WWW
    {
        private static readonly HttpClient client = new HttpClient();
        private readonly Task<string> request;

        /// <summary>Posts the form to the URL.</summary>
        public WWW(string url, WWWForm form)
        {
            this.request = Post(url, form);
        }

        private static async Task<string> Post(string url, WWWForm form)
        {
            HttpResponseMessage response = await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsStringAsync();
        }

        public bool isDone
        {
            get { return this.request.IsCompleted; }
        }

        /// <summary>Null when the answer came; the reason otherwise.</summary>
        public string error
        {
            get { return this.request.IsFaulted ? this.request.Exception.InnerException.Message : null; }
        }

        public string text
        {
            get { return this.request.IsCompletedSuccessfully ? this.request.Result : string.Empty; }
        }
    }
}
