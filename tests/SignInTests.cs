using System.Net;
using System.Threading.Tasks;

namespace WMSPDA.Tests
{
    public class SignInTests
    {
        [Fact]
        public async Task SignInReachesTheMenuOfTheUsersModules()
        {
            using var site = await Site.SignIn();
            Assert.Contains("GetJson/GetAccess", await site.Get("PDA/Main/admin"));
            var access = await site.Get("GetJson/GetAccess?UserNo=admin");
            Assert.Contains("success", access);
            Assert.Contains("/Inventory/LiKuList", access);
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
            var response = await site.GetResponse("PDA/Main/admin");
            Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
            Assert.EndsWith("/PDA/Login", response.Headers.Location.ToString());
        }
    }
}
