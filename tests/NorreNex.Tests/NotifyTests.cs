// On the device: notifications (from a person who joined after the receiver signed in) and push; settings, invite and logout.
using System;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using Device;
using MireZa;
using MireZa.BL.Session;
using Newtonsoft.Json.Linq;
using Xunit;

namespace NorreNex.Tests
{
    [Collection("app")]
    public class NotifyTests
    {
        readonly AppFixture app;

        public NotifyTests(AppFixture app) { this.app = app; }

        [Fact]
        public void NotificationsAndPush()
        {
            // The device id the push service gave at start goes with Bruno's login; Ana in the app, he starts on Home.
            app.FirstRun("100007");
            app.FirstRun("100001");
            app.FirstRun("100002");
            Assert.NotNull(PushHandlerService.RegistrationID);
            Assert.Equal(PushHandlerService.RegistrationID, UserSession.getUserSession().IdDevice);

            // Fabio joins after Bruno signed in: on his own phone, his first run adds Bruno and Gabriela, each paying 30, to a commitment.
            var fabio = Process.Start(new ProcessStartInfo("dotnet")
            {
                ArgumentList = { typeof(Phone).Assembly.Location, "--server", Constants.BASE_URL, "--data", app.NewDataFolder(), "--person", "100006" },
                RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true
            });
            fabio.StandardError.ReadToEndAsync();
            string pays(int row) => "row eventMembers " + row + "\ntype expense_name Carne\ntype expense_value 3000\ntap customExpenseListBtn\nback\n";
            fabio.StandardInput.Write(string.Concat(Enumerable.Repeat("tap buttonRightTutorial\n", 4)) + "menu action_new_event\nrow createCommitmentUserSelectList 0\n"
                + "row createCommitmentUserSelectList 1\ntap createCommitmentNextButton\ntap btPaymentCommitment\ntype edtEventName Churrasco\n" + pays(0) + pays(1) + "tap buttonSubmit\nquit\n");
            Assert.Contains("[Churrasco]", fabio.StandardOutput.ReadToEnd());

            // Bruno's phone, still open, names him: the notification opens the commitment, which names Gabriela too, and is then viewed;
            // deleting it takes it off the list.
            string text = "Fabio Reis te adicionou em Churrasco";
            Assert.StartsWith("[Churrasco]", Phone.Do("tap notification_desc " + AppFixture.Row(Phone.Do("drawer 2"), text)));
            Assert.Contains("NameFriendProfile TextView \"Gabriela Melo\"", Phone.Do("tap btn_itens"));
            var user = UserSession.getUserSession().GetUserData();
            var http = new HttpClient();
            http.DefaultRequestHeaders.Add("X-Auth-Token", user.DMauthToken);
            var stored = JObject.Parse(http.GetStringAsync(Constants.REST_BASE + "/notifications?userId=" + user.user.id).Result)["notifications"];
            Assert.Equal(1, (int)stored.Single(n => (string)n["data"]["commitmentName"] == "Churrasco")["data"]["status"]);
            Assert.DoesNotContain(text, Phone.Do("tap notification_delete " + AppFixture.Row(Phone.Do("back"), text)));
            Assert.DoesNotContain(text, Phone.Do("drawer 2"));
        }

        [Fact]
        public void PushMessage()
        {
            Phone.Start("--data", app.NewDataFolder());
            Assert.Contains("notification: Ana: te enviou um meme", Phone.Do("push Ana|te enviou um meme"));
            Assert.Contains("notification: Memery: Lembrete", Phone.Do("push Lembrete"));
            Assert.DoesNotContain("Outro", Phone.Do("push Outro|"));
        }

        [Fact]
        public void SettingsInviteAndLogout()
        {
            // Elisa has no friends in the app: the invite screen's button leads to the invitation.
            app.FirstRun("100005");
            Phone.Do("tap inviteLandingButton");
            Assert.Contains("share: Convidar Amigos | Você foi convidado a participar do Memery - Social Events.\n" + LanguageConstants.getDictionary("LinkInvite"),
                Phone.Do("tap btninviteid"));

            // English relabels the settings and the drawer; privacy and invite open their screens.
            Phone.Do("drawer 7");
            Assert.Contains("settings_invite_button Button \"Invite friends\"", Phone.Do("tap button_languageEnglish"));
            Assert.Contains("side_ItemTextView TextView \"Notifications\"", Phone.Do("drawer"));
            Phone.Do("back");
            Assert.StartsWith("[Privacy policy]", Phone.Do("tap settings_privacy_button"));
            Phone.Do("back");
            Assert.Contains("btninviteid Button \"Invite Friends\"", Phone.Do("tap settings_invite_button"));
            Phone.Do("back");

            // Logging out returns to landing; the next sign-in is Carla's, and the drawer shows her.
            Assert.Contains("dialog: Are you sure you want to log out of Memery?", Phone.Do("tap button_settings_logout"));
            Assert.Contains("btnLogin Button", Phone.Do("dialog Yes"));
            Phone.Do("signin 100003");
            Phone.Do("tap btnLogin");
            Assert.Contains("side_header_textView TextView \"Carla Dias\"", Phone.Do("drawer"));
        }
    }
}
