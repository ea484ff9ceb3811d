// On the device: Home, a friend's profile, the open commitments list; and the rules of the state machine and texts they rest on.
using System.Collections.Generic;
using Device;
using MireZa;
using Xunit;

namespace NorreNex.Tests
{
    [Collection("app")]
    public class HomelistsTests
    {
        readonly AppFixture app;

        public HomelistsTests(AppFixture app) { this.app = app; }

        /// <summary>From Home, a new commitment with Bruno through the creation screens; ends on its balance screen.</summary>
        static void Create(params string[] steps)
        {
            Phone.Do("drawer 1");
            AppFixture.NewCommitmentWith("Bruno Lima");
            foreach (var step in steps)
                Phone.Do(step);
        }

        static void Money(string name) => Create("tap btPaymentCommitment", "type edtEventName " + name, "tap buttonSubmit");

        static void Loan(string name) => Create("tap btItemCommitment", "type edittext_nome_compromisso " + name,
            "tap edittext_data_compromisso", "date 2030-05-10", "tap text_view_cabec_compromisso");

        [Fact]
        public void HomeAndFriendProfile()
        {
            // Elisa has nobody: her Home lists no one.
            app.FirstRun("100005");
            Assert.DoesNotContain("comitmentFriendName", Phone.Do("drawer 1"));

            string bruno = app.FirstRun("100002");
            app.FirstRun("100001");
            Money("Jantar de sexta");
            Loan("Bicicleta azul");

            // Bruno's Home lists Ana; her profile shows the dinner, and behind "Sem valor" the loan; each opens its balance.
            string profile = Phone.Do("row userList " + AppFixture.Row(Phone.Start("--data", bruno, "--person", "100002"), "Ana Souza"));
            Assert.Contains("nameFriendProfile TextView \"Ana Souza\"", profile);
            string loans = Phone.Do("tap withoutValueCommit");
            Assert.DoesNotContain("\"Jantar de sexta\"", loans);
            Assert.Contains("tvTextNameUser TextView \"Bicicleta azul\"", Phone.Do("row friendCommiNoValList " + AppFixture.Row(loans, "Bicicleta azul")));
            Assert.StartsWith("[Jantar de sexta]", Phone.Do("row friendCommiList " + AppFixture.Row(Phone.Do("back"), "Jantar de sexta")));
        }

        [Fact]
        public void OpenCommitments()
        {
            app.FirstRun("100002");
            app.FirstRun("100001");
            Money("Teatro fechado");
            Phone.Do("tap commitment_finish_button");
            Money("Cinema aberto");
            Loan("Livro de receitas");

            Phone.Do("drawer 1");
            string list = Phone.Do("drawer 3");
            Assert.Contains("COM_name TextView \"Cinema aberto\"", list);
            Assert.DoesNotContain("\"Teatro fechado\"", list);
            Assert.DoesNotContain("\"Livro de receitas\"", list);
            string loans = Phone.Do("tap withoutValueCommit");
            Assert.DoesNotContain("\"Cinema aberto\"", loans);
            Assert.Contains("tvTextNameUser TextView \"Livro de receitas\"", Phone.Do("row novalue_list " + AppFixture.Row(loans, "Livro de receitas")));

            // Back and drawer rows keep the state machine (the Home menu shows only in HOME) and the screen in step.
            Assert.StartsWith("[Cinema aberto]", Phone.Do("row equilibrarcontaindividualList " + AppFixture.Row(Phone.Do("back"), "Cinema aberto")));
            Assert.StartsWith("[Compromissos]", Phone.Do("back"));
            Phone.Do("drawer 2");
            Assert.StartsWith("[Compromissos]", Phone.Do("back"));
            Assert.StartsWith("[Memery]  menu action_new_event", Phone.Do("back"));
        }

        [Fact]
        public void ListsWithoutNetwork()
        {
            // Ana's Home lists Bruno; then the network goes. Her friend's profile, Compromissos, Encerrados, Memes and Home
            // come up empty, with no error and no busy mark left.
            app.FirstRun("100002");
            app.FirstRun("100001");
            Money("Sem rede");
            string home = Phone.Do("drawer 1");
            AppFixture.Offline = true;
            try
            {
                foreach (string step in new[] { "row userList " + AppFixture.Row(home, "Bruno Lima"), "back", "drawer 3", "drawer 4", "drawer 5", "drawer 1" })
                {
                    string screen = Phone.Do(step);
                    Assert.DoesNotContain("error:", screen);
                    Assert.DoesNotContain("busy", screen);
                }
            }
            finally
            {
                AppFixture.Offline = false;
            }
        }

        [Fact]
        public void StateMachineRules()
        {
            var calls = new List<string>();
            FiniteStateMachine<MainStates> fsm = null;
            fsm = new FiniteStateMachine<MainStates>(() => calls.Add("back to " + fsm.GetState()));
            fsm.AddTransition(MainStates.HOME, MainStates.GROUPCOMMIT, () => calls.Add("first"));
            fsm.AddTransition(MainStates.HOME, MainStates.GROUPCOMMIT, () => calls.Add("in " + fsm.GetState()));
            fsm.Initialise(MainStates.HOME);

            // Only a registered pair moves; the later registration wins and runs once the state is set.
            fsm.Advance(MainStates.SETTINGS);
            Assert.Equal(MainStates.HOME, fsm.GetState());
            fsm.Advance(MainStates.GROUPCOMMIT);
            fsm.AdvanceTo(MainStates.SETTINGS, null);
            Assert.Equal(MainStates.GROUPCOMMIT, fsm.GetPrevState());

            // Back returns step by step, calling the back callback once each time.
            fsm.Back();
            fsm.Back();
            Assert.Equal(new[] { "in GROUPCOMMIT", "back to GROUPCOMMIT", "back to HOME" }, calls);
        }

        [Fact]
        public void Texts()
        {
            LanguageConstants.startDictionaries();
            try
            {
                LanguageConstants.setCurrentLanguage("ENG");
                Assert.Equal("Commitments", LanguageConstants.getDictionary("Compromissos"));
                Assert.Equal("05/10/2030", LanguageConstants.getDateConvertLang("10/05/2030"));
            }
            finally
            {
                LanguageConstants.setCurrentLanguage("PT");
            }
            Assert.Equal("Compromissos", LanguageConstants.getDictionary("Compromissos"));
            Assert.Equal("10/05/2030", LanguageConstants.getDateConvertLang("10/05/2030"));
        }
    }
}
