/*
 * Sends every request through one shared HttpClient to BaseAddress joined with a relative path. It
 * reads the whole reply as a JSON object, then either throws ApiException or converts the reply to
 * the caller's type. GetAsync, PostAsync and UploadAsync only build the request content; SendAsync
 * does the rest. BaseAddress must be set before the first call. It can change later, because each
 * request builds its own absolute Uri.
 */
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Callevex.Services
{
    /// <summary>
    /// The insurer's API. Every call goes to BaseAddress; a reply that holds an ErrorObj entry
    /// throws ApiException with that entry's ErrorMessage.
    /// </summary>
    public static class ApiService
    {
        private static readonly HttpClient client = new HttpClient();

        public static string BaseAddress { get; set; }

        public static Task<T> GetAsync<T>(string path)
        {
            return SendAsync<T>(HttpMethod.Get, path, null);
        }

        public static Task<T> PostAsync<T>(string path, object body)
        {
            return SendAsync<T>(HttpMethod.Post, path, new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json"));
        }

        public static Task<T> UploadAsync<T>(string path, string policyNo, Stream file, string fileName)
        {
            var content = new MultipartFormDataContent
            {
                { new StringContent(policyNo), "Policy_No" },
                { new StreamContent(file), "file", fileName }
            };
            return SendAsync<T>(HttpMethod.Post, path, content);
        }

        private static async Task<T> SendAsync<T>(HttpMethod method, string path, HttpContent content)
        {
            using var request = new HttpRequestMessage(method, new Uri(new Uri(BaseAddress), path)) { Content = content };
            using var response = await client.SendAsync(request);
            // The body is parsed whatever the status code, so an error reply is recognized only by
            // its ErrorObj array.
            var reply = JObject.Parse(await response.Content.ReadAsStringAsync());
            // Only the first entry's message is raised. An empty or absent ErrorObj array counts
            // as success.
            if (reply["ErrorObj"] is JArray errors && errors.Count > 0)
                throw new ApiException((string)errors[0]["ErrorMessage"]);
            return reply.ToObject<T>();
        }
    }

    /// <summary>
    /// The server refused a call; Message is its ErrorMessage.
    /// </summary>
    public class ApiException : Exception
    {
        public ApiException(string message) : base(message)
        {
        }
    }
}
