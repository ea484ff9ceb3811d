// On the device: edit a money commitment (rename, change an expense, add a member, take one off).
using Device;
using Xunit;

namespace NorreNex.Tests
{
    [Collection("app")]
    public class EditTests
    {
        readonly AppFixture app;

        public EditTests(AppFixture app) { this.app = app; }

        [Fact]
        public void EditMoneyCommitment()
        {
            foreach (string friend in new[] { "100002", "100003" })
                app.FirstRun(friend);
            app.FirstRun("100001");
            AppFixture.NewCommitmentWith("Bruno Lima");
            foreach (string step in new[] { "tap btPaymentCommitment", "type edtEventName Cinema", "row eventMembers 1", "type expense_name Ingressos",
                "type expense_value 5000", "tap customExpenseListBtn", "back", "tap buttonSubmit" })
                Phone.Do(step);
            Assert.Contains("menu action_edit_event", Phone.Do("show"));

            Phone.Do("menu action_edit_event");
            Phone.Do("type edtEventName Cinema e pipoca");
            Assert.Contains("text_nome_despesa TextView \"Ingressos\"", Phone.Do("row eventMembers 0"));
            Phone.Do("tap btn_excluir_usuario_despesa");
            Phone.Do("type expense_name Ingressos VIP");
            Phone.Do("type expense_value 9000");
            Phone.Do("tap customExpenseListBtn");
            Assert.Contains("userSelectedCellValue TextView \"$90.00\"", Phone.Do("back"));
            Phone.Do("row createCommitmentUserSelectList " + AppFixture.Row(Phone.Do("tap edit_button"), "Carla Dias"));
            Assert.Contains("userSelectedCellName TextView \"Carla Dias\"", Phone.Do("tap createCommitmentNextButton"));

            string balance = Phone.Do("tap nextStep_Editcommitment");
            Assert.Contains("[Cinema e pipoca]", balance);
            Assert.Contains("commitment_balance_value TextView \"$90.00\"", balance);

            // A second edit, a rename, keeps the amounts; the edit after it opens one form, on the commitment as saved.
            Phone.Do("menu action_edit_event");
            Phone.Do("type edtEventName Cinema");
            Assert.Contains("commitment_balance_value TextView \"$90.00\"", Phone.Do("tap nextStep_Editcommitment"));

            string form = Phone.Do("menu action_edit_event");
            Assert.Contains("userSelectedCellValue TextView \"$90.00\"", form);
            Assert.StartsWith("[Cinema]", Phone.Do("back"));

            // Bruno's expense in an edit left with Back is not in the next edit; there, taken off with his expense, he leaves Ana's 90.
            string[] brunoPays = { AppFixture.Row(form, "eventMembers", "Bruno Lima"), "type expense_name Pipoca", "type expense_value 2000", "tap customExpenseListBtn", "back" };
            Phone.Do("menu action_edit_event");
            foreach (string step in brunoPays)
                Phone.Do(step);
            Phone.Do("back");
            Assert.DoesNotContain("$20.00", Phone.Do("menu action_edit_event"));
            foreach (string step in brunoPays)
                Phone.Do(step);
            Phone.Do("row createCommitmentUserSelectList " + AppFixture.Row(Phone.Do("tap edit_button"), "Bruno Lima"));
            Phone.Do("tap createCommitmentNextButton");
            Assert.Contains("commitment_balance_value TextView \"$90.00\"", Phone.Do("tap nextStep_Editcommitment"));

            // Home re-creates the screens it pops; none of them leaves an edit handler behind.
            Phone.Do("back");
            Phone.Do(AppFixture.Row(Phone.Do("drawer 3"), "equilibrarcontaindividualList", "Cinema"));
            Phone.Do("menu action_edit_event");
            Assert.StartsWith("[Cinema]", Phone.Do("back"));
        }
    }
}
