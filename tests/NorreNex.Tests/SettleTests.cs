// On the device: settle a money commitment (mark paid, confirm), find it among the closed ones and delete it.
using System.Linq;
using System.Net.Http;
using Device;
using MireZa;
using MireZa.BL.Session;
using Xunit;

namespace NorreNex.Tests
{
    [Collection("app")]
    public class SettleTests
    {
        readonly AppFixture app;

        public SettleTests(AppFixture app) { this.app = app; }

        [Fact]
        public void SettleCloseAndDelete()
        {
            string ana = app.NewDataFolder(), bruno = app.NewDataFolder();
            AppFixture.SignIn(bruno, "100002");

            // Ana paid 40 for both: Bruno owes her 20.
            AppFixture.SignIn(ana, "100001");
            AppFixture.NewCommitmentWith("Bruno Lima");
            string form = Phone.Do("tap btPaymentCommitment");
            Phone.Do("type edtEventName Acerto");
            Phone.Do("tap IndividualsRadioButton");
            Phone.Do(AppFixture.Row(form, "eventMembers", "Ana Souza"));
            Phone.Do("type expense_name Cinema");
            Phone.Do("type expense_value 4000");
            Phone.Do("tap customExpenseListBtn");
            Phone.Do("back");
            Assert.Contains("DebtState TextView \"Pendente\"", Phone.Do("tap buttonSubmit"));

            // Bruno marks it paid; it waits for Ana.
            Open(AppFixture.SignIn(bruno, "100002"), "Ana Souza");
            Assert.Contains("\"Confirme o pagamento\"", Phone.Do("row commitment_payments 0"));
            Phone.Do("tap SubmitPaymentConfirmation");
            Phone.Do("dialog Ok");
            Assert.Contains("DebtState TextView \"Aguardando\"", Phone.Do("back"));

            // Ana confirms it: the commitment closes.
            Open(AppFixture.SignIn(ana, "100001"), "Bruno Lima");
            Assert.Contains("\"Confirmar pagamento já efetuado\"", Phone.Do("row commitment_payments 0"));
            Phone.Do("tap SubmitPaymentConfirmation");
            Phone.Do("dialog Ok");
            string balance = Phone.Do("back");
            Assert.Contains("DebtState TextView \"Pago\"", balance);
            Assert.DoesNotContain("commitment_create_meme_button", balance);

            // It is listed under "Encerrados"; the admin opens it from there and deletes it.
            string closed = Phone.Do("drawer 4");
            Assert.Contains("[Acerto]", Phone.Do(AppFixture.Row(closed, "individualCommitmentsList", "Acerto")));
            Phone.Do("tap commitment_delete_button");
            Assert.Contains("userList ListView", Phone.Do("dialog Sim"));
            Assert.DoesNotContain("Acerto", Phone.Do("drawer 4"));
        }

        [Fact]
        public void DeletedWhileListed()
        {
            // Ana's Compromissos list still shows "Sumiu" when it is deleted on her other phone: opening it says so, and the
            // busy mark goes with the dialog.
            app.FirstRun("100002");
            app.FirstRun("100001");
            AppFixture.NewCommitmentWith("Bruno Lima");
            Phone.Do("tap btPaymentCommitment");
            Phone.Do("type edtEventName Sumiu");
            Phone.Do("tap buttonSubmit");
            string list = Phone.Do("drawer 3");
            var session = UserSession.getUserSession();
            var http = new HttpClient();
            http.DefaultRequestHeaders.Add("X-Auth-Token", session.GetUserData().DMauthToken);
            Assert.True(http.DeleteAsync(Constants.REST_BASE + Constants.DELETE_COMMITMENT.Replace("{urlParameter}", session.returnedCommitmentToProceed.id)).Result.IsSuccessStatusCode);
            string gone = Phone.Do(AppFixture.Row(list, "equilibrarcontaindividualList", "Sumiu"));
            Assert.Contains("Este compromisso não existe ou foi deletado", gone);
            Assert.DoesNotContain("busy", gone);
        }

        /// <summary>Opens "Acerto" from the friend's profile.</summary>
        static void Open(string home, string friend) =>
            Phone.Do(AppFixture.Row(Phone.Do(AppFixture.Row(home, "userList", friend)), "friendCommiList", "Acerto"));

    }
}
