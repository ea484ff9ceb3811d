// On the device: lend an item to a friend, then edit and delete the loan.
using Device;
using Xunit;

namespace NorreNex.Tests
{
    [Collection("app")]
    public class ItemsTests
    {
        readonly AppFixture app;

        public ItemsTests(AppFixture app) { this.app = app; }

        [Fact]
        public void LendEditAndDeleteAnItem()
        {
            Phone.Start("--data", app.NewDataFolder(), "--person", "100004");
            Phone.Start("--data", app.NewDataFolder(), "--person", "100003");
            for (int page = 0; page < 4; page++)
                Phone.Do("tap buttonRightTutorial");

            AppFixture.NewCommitmentWith("Diego Rocha");
            Phone.Do("tap btItemCommitment");
            // Diego taken off the borrowers shows among the lenders at once; taken off there, he goes back.
            string moved = Phone.Do("tap remove_friend_buttom 1");
            Assert.Contains("Diego Rocha", moved.Substring(0, moved.IndexOf("listview_right")));
            Phone.Do("tap remove_friend_buttom 1");
            Phone.Do("type edittext_nome_compromisso Tenda");
            Phone.Do("tap edittext_data_compromisso");
            Phone.Do("date cancel");
            Phone.Do("tap edittext_data_compromisso");
            Phone.Do("date 2030-05-10");
            string loan = Phone.Do("tap text_view_cabec_compromisso");
            Assert.Contains("tvDate TextView \"10/05/2030\"", loan);
            Assert.Contains("item_view_add_friends_friend_name TextView \"Diego Rocha\"", loan);

            Phone.Do("tap btnEdit");
            Phone.Do("tap createCommitmentNextButton");
            Phone.Do("type edittext_nome_compromisso Tenda grande");
            Assert.Contains("tvTextNameUser TextView \"Tenda grande\"", Phone.Do("tap text_view_cabec_compromisso"));

            Assert.Contains("Compromisso apagado com sucesso!", Phone.Do("tap btnDelete"));
            // Back in the creation flow, not on Home: the new-commitment action stays hidden.
            Assert.DoesNotContain("action_new_event", Phone.Do("dialog Ok"));
        }
    }
}
