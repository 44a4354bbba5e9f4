/*
 * Wraps one HttpClient per instance, each with its own cookie container, so a sign-in made through
 * GetJson/Login keeps its session cookie for the later requests of that same instance only. Tests
 * create a Site directly for anonymous calls, or through SignIn for calls made as a user.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace WMSPDA.Tests
{
    /// <summary>A browser-like client of the running site: keeps cookies, signs in as a user.</summary>
    public class Site : IDisposable
    {
        public static readonly string Url = Environment.GetEnvironmentVariable("WMSPDA_URL") ?? "http://127.0.0.1:8080/";
        private readonly HttpClient client;

        public Site()
        {
            // Redirects are not followed, so GetResponse callers see the redirect status itself
            // rather than the page it points to.
            client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false })
            {
                BaseAddress = new Uri(Url),
                Timeout = TimeSpan.FromMinutes(3)
            };
        }

        public async Task<string> Get(string path)
        {
            // The body is returned whatever the status code is, so tests assert on the answer text
            // rather than on exceptions.
            var response = await client.GetAsync(path);
            return await response.Content.ReadAsStringAsync();
        }

        public async Task<string> Post(string path, HttpContent form)
        {
            var response = await client.PostAsync(path, form);
            return await response.Content.ReadAsStringAsync();
        }

        public Task<HttpResponseMessage> GetResponse(string path) => client.GetAsync(path);

        public static async Task<Site> SignIn(string user = "admin", string password = "admin")
        {
            var site = new Site();
            // The whole body must be exactly OK; any other answer, such as the wrong-password
            // message, fails the assertion before a Site is returned.
            Assert.Equal("OK", await site.Get($"GetJson/Login?UserNo={user}&Pwd={password}&Lang=zh-cn"));
            return site;
        }

        public void Dispose() => client.Dispose();
    }
}
