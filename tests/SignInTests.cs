/*
 * Drives the running site over HTTP through Site to check sign-in: the login page and its language
 * choice, the refusal of a wrong password, the redirect of a visitor who has not signed in, and
 * the menu and access list an admin reaches after signing in.
 */
using System.Net;
using System.Threading.Tasks;

namespace WMSPDA.Tests
{
    public class SignInTests
    {
        [Fact]
        public async Task SignInReachesTheMenuOfTheUsersModules()
        {
            // A new Site has no session cookie, so the login page is fetched as an anonymous
            // visitor, and its form must carry zh-cn as the Lang value.
            using var visitor = new Site();
            Assert.Contains("name=\"Lang\" value=\"zh-cn\"", await visitor.Get("PDA/Login"));
            using var site = await Site.SignIn();
            // The admin menu page refers to GetJson/GetAccess, and that endpoint's answer has to
            // include the Inventory/LiKuList entry.
            Assert.Contains("GetJson/GetAccess", await site.Get("PDA/Main/admin"));
            var access = await site.Get("GetJson/GetAccess?UserNo=admin");
            Assert.Contains("success", access);
            Assert.Contains("/Inventory/LiKuList", access);
        }

        [Fact]
        public async Task LoginPageOffersAChoiceOnlyWhenThereAreSeveralLanguages()
        {
            // The inserted row adds a second language; the finally block deletes it by its fixed
            // id so that the row does not outlive the test, even when an assertion throws.
            Db.Exec("insert into dbo.sys_language (id, lang_type, code, text) values ('test-en', 2, 'en-us', 'English')");
            try
            {
                using var site = new Site();
                var page = await site.Get("PDA/Login");
                Assert.Contains("<option value=\"en-us\">English</option>", page);
                Assert.Contains("<option value=\"zh-cn\">", page);
            }
            finally
            {
                Db.Exec("delete from dbo.sys_language where id = 'test-en'");
            }
        }

        [Fact]
        public async Task WrongPasswordIsRefused()
        {
            using var site = new Site();
            Assert.Equal("用户名或密码不正确!", await site.Get("GetJson/Login?UserNo=admin&Pwd=wrong&Lang=zh-cn"));
        }

        [Fact]
        public async Task PagesSendAVisitorWithoutSignInToTheLoginPage()
        {
            using var site = new Site();
            // GetResponse is needed here because the redirect is not followed, which keeps the
            // status and the Location header visible.
            var response = await site.GetResponse("PDA/Main/admin");
            Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
            Assert.EndsWith("/PDA/Login", response.Headers.Location.ToString());
        }
    }
}
