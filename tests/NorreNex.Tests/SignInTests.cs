// Job 1 on the device: start the app and sign in.
using Device;
using Xunit;

namespace NorreNex.Tests
{
    [Collection("app")]
    public class SignInTests
    {
        readonly AppFixture app;

        public SignInTests(AppFixture app) { this.app = app; }

        [Fact]
        public void StartAndSignIn()
        {
            string data = app.NewDataFolder();

            // Nobody is signed in on the sign-in page: the automatic try comes back to the landing screen.
            Assert.Contains("btnLogin Button", Phone.Start("--data", data));

            // First run: the tutorial; Bruno has no friend in the app yet, so the invite screen follows it.
            Phone.Do("signin 100002");
            Assert.Contains("imageViewTutorial ImageView @drawable/tutorial_1", Phone.Do("tap btnLogin"));
            for (int page = 1; page < 4; page++)
                Phone.Do("tap buttonRightTutorial");
            Assert.Contains("inviteLandingButton Button", Phone.Do("tap buttonRightTutorial"));
            Assert.Contains("side_header_textView TextView \"Bruno Lima\"", Phone.Do("drawer"));

            // A second start with the same data folder signs in by itself (Ana, a friend of Bruno's) and skips the tutorial.
            string home = Phone.Start("--data", data, "--person", "100001");
            Assert.Contains("userList ListView", home);
            Assert.DoesNotContain("imageViewTutorial", home);
            Assert.Contains("side_header_textView TextView \"Ana Souza\"", Phone.Do("drawer"));
        }
    }
}
