// On the device: start the app and sign in; Back from the first screens after it.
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
            // Ana signs in on her phone, so Bruno has a friend in the app.
            Phone.Start("--data", app.NewDataFolder(), "--person", "100001");
            string data = app.NewDataFolder();

            // Nobody is signed in on the sign-in page: the automatic try comes back to the landing screen.
            Assert.Contains("btnLogin Button", Phone.Start("--data", data));

            // First run: the tutorial, whose Back closes the app; the next start shows it again, then Home.
            Phone.Do("signin 100002");
            Assert.Contains("imageViewTutorial ImageView @drawable/tutorial_1", Phone.Do("tap btnLogin"));
            Phone.Do("tap buttonRightTutorial");
            Assert.Contains("(the app has closed)", Phone.Do("back"));
            Assert.Contains("imageViewTutorial ImageView @drawable/tutorial_1", Phone.Start("--data", data));
            for (int page = 1; page < 4; page++)
                Phone.Do("tap buttonRightTutorial");
            Assert.Contains("userList ListView", Phone.Do("tap buttonRightTutorial"));
            Assert.Contains("side_header_textView TextView \"Bruno Lima\"", Phone.Do("drawer"));

            // A second start with the same data folder signs Bruno in by itself and skips the tutorial.
            string home = Phone.Start("--data", data);
            Assert.Contains("userList ListView", home);
            Assert.DoesNotContain("imageViewTutorial", home);
            Assert.Contains("side_header_textView TextView \"Bruno Lima\"", Phone.Do("drawer"));

            // Back from the choice of kind shows the friend picker, without Home's "Novo"; going on from there creates the commitment.
            Phone.Do("back");
            AppFixture.NewCommitmentWith("Ana Souza");
            Assert.DoesNotContain("action_new_event", Phone.Do("back"));
            foreach (string step in new[] { "tap createCommitmentNextButton", "tap btPaymentCommitment", "type edtEventName Museu" })
                Phone.Do(step);
            string balance = Phone.Do("tap buttonSubmit");
            Assert.StartsWith("[Museu]", balance);
            Assert.DoesNotContain("dialog:", balance);

            // Elisa has no friends in the app: Back from the invite prompt closes the app.
            app.FirstRun("100005");
            Assert.Contains("(the app has closed)", Phone.Do("back"));
        }
    }
}
