// On the device: create a money commitment and see who owes whom; and the settling rules it rests on.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Graphics;
using Device;
using MireZa.BL.Commitments;
using MireZa.BL.Contacts;
using MireZa.BL.Expenses;
using MireZa.BL.Session;
using Xunit;

namespace NorreNex.Tests
{
    /// <summary>
    /// Joins the "app" collection, so it shares one AppFixture server with the other device tests
    /// and runs one test at a time.
    /// </summary>
    [Collection("app")]
    public class CreateTests
    {
        readonly AppFixture app;

        /// <summary>
        /// xUnit passes in the collection's single AppFixture; the tests use it only for fresh data
        /// folders.
        /// </summary>
        public CreateTests(AppFixture app) { this.app = app; }

        [Fact]
        public void CreateMoneyCommitment()
        {
            // Bruno and Carla are in the app; Ana creates the commitment.
            Phone.Start("--data", app.NewDataFolder(), "--person", "100002");
            Phone.Start("--data", app.NewDataFolder(), "--person", "100003");
            Phone.Start("--data", app.NewDataFolder(), "--person", "100001");
            // Four taps of the tutorial's right button take Ana's first run to Home.
            for (int page = 0; page < 4; page++)
                Phone.Do("tap buttonRightTutorial");
            string friends = Phone.Do("menu action_new_event");
            // With no friend picked, Next raises an alert instead of moving on, and the dialog is
            // dismissed before picking.
            Assert.Contains("dialog: Alerta", Phone.Do("tap createCommitmentNextButton"));
            Phone.Do("dialog Ok");
            // Both rows are looked up in the same captured screen, so the second pick relies on
            // the list's row numbers staying put after the first one is tapped.
            Phone.Do(AppFixture.Row(friends, "createCommitmentUserSelectList", "Bruno Lima"));
            Phone.Do(AppFixture.Row(friends, "createCommitmentUserSelectList", "Carla Dias"));
            Phone.Do("tap createCommitmentNextButton");
            string form = Phone.Do("tap btPaymentCommitment");
            // An empty form is refused with a message dialog, which is dismissed so the form can
            // be filled.
            Assert.Contains("Por favor insira todos os dados!", Phone.Do("tap buttonSubmit"));
            Phone.Do("dialog Ok");

            // A blank 128x128 PNG in a fresh folder serves as the commitment photo.
            string photo = Path.Combine(app.NewDataFolder(), "photo.png");
            using (var file = File.Create(photo))
                Bitmap.CreateBitmap(128, 128, Bitmap.Config.Argb8888).Compress(Bitmap.CompressFormat.Png, 100, file);
            Phone.Do("tap commitmentImageViewChoice");
            Assert.Contains("commitmentImageViewChoice ImageView bitmap", Phone.Do("pick " + photo));
            Phone.Do("type edtEventName Jantar");
            Phone.Do("tap IndividualsRadioButton");

            // Ana paid 90, Bruno 30: each owes 40, so Bruno owes Ana 10 and Carla 40.
            Phone.Do(AppFixture.Row(form, "eventMembers", "Ana Souza"));
            Phone.Do("type expense_name Pizza");
            // Values are typed in cents: 9000 shows as 90.00 in the expense list.
            Phone.Do("type expense_value 9000");
            Assert.Contains("text_valor_despesa TextView \"90.00\"", Phone.Do("tap customExpenseListBtn"));
            Phone.Do("back");
            Phone.Do(AppFixture.Row(form, "eventMembers", "Bruno Lima"));
            Phone.Do("type expense_name Taxi");
            Phone.Do("type expense_value 3000");
            Phone.Do("tap customExpenseListBtn");
            // Back from Bruno's expense list shows his total, 3000 typed as $30.00, on his member
            // row.
            Assert.Contains("userSelectedCellValue TextView \"$30.00\"", Phone.Do("back"));

            string balance = Phone.Do("tap buttonSubmit");
            Assert.Contains("[Jantar]", balance);
            Assert.Contains("debtvalue TextView \"$ 10.00\"", balance);
            Assert.Contains("debtvalue TextView \"$ 40.00\"", balance);
            Assert.Contains("comitmentFriendName TextView \"Carla Dias\"", Phone.Do("back"));
        }

        /// <summary>Each member's settled payments (other member -> signed value) after doTheMath.</summary>
        static Dictionary<string, string>[] Settle(string admin, params float[] paid)
        {
            // Friends get ids f0, f1, ... in the order of the paid amounts, and each expense is
            // owned by the friend at the same index.
            var friends = paid.Select((value, i) => new UserFriend { id = "f" + i }).ToList();
            var commitment = new Commitment { Expenses = paid.Select((value, i) => new Expense { OwnerID = "f" + i, Value = value }).ToList() };
            // A null admin picks the even-split overload; otherwise the admin's id goes to the
            // admin overload.
            if (admin == null)
                UserSession.getUserSession().doTheMath(commitment, friends);
            else
                UserSession.getUserSession().doTheMath(commitment, friends, admin);
            // Payments are returned in friend order, so index i is fi's dictionary.
            return friends.Select(f => f.debtOrCredit.splitedPayment).ToArray();
        }

        [Fact]
        public void EvenSplitSharesTheTotal()
        {
            var payments = Settle(null, 3000, 1000);
            // Total 4000 gives shares of 2000: f0 is owed 1000 and f1 owes it, so a negative value
            // is money the member receives and a positive one money it pays.
            Assert.Equal(new Dictionary<string, string> { ["f1"] = "-1000" }, payments[0]);
            Assert.Equal(new Dictionary<string, string> { ["f0"] = "1000" }, payments[1]);
        }

        [Fact]
        public void AdminSplitPaysBackWhatEachPaid()
        {
            var payments = Settle("f0", 2000, 4500, 1234);
            // With f0 as admin nobody shares a total: f0 pays each other member exactly what they
            // paid, 4500 and 1234, and they record it as received.
            Assert.Equal(new Dictionary<string, string> { ["f1"] = "4500", ["f2"] = "1234" }, payments[0]);
            Assert.Equal(new Dictionary<string, string> { ["f0"] = "-4500" }, payments[1]);
            Assert.Equal(new Dictionary<string, string> { ["f0"] = "-1234" }, payments[2]);
        }

        [Fact]
        public void SettlesSeveralDebtorsLargestCreditorFirst()
        {
            // Shares of 2250: f0 is owed 3750, f1 750; f3 pays f0 in full, f2 pays f0 what is left and f1 the rest.
            var payments = Settle(null, 6000, 3000, 0, 0);
            Assert.Equal(new Dictionary<string, string> { ["f3"] = "-2250", ["f2"] = "-1500" }, payments[0]);
            Assert.Equal(new Dictionary<string, string> { ["f2"] = "-750" }, payments[1]);
            Assert.Equal(new Dictionary<string, string> { ["f0"] = "1500", ["f1"] = "750" }, payments[2]);
            Assert.Equal(new Dictionary<string, string> { ["f0"] = "2250" }, payments[3]);
        }
    }
}
