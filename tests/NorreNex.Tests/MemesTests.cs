// On the device: make and send a reminder meme; the meme gallery (share, delete).
using System.IO;
using System.Text.RegularExpressions;
using Android.Graphics;
using Device;
using Xunit;

namespace NorreNex.Tests
{
    /// <summary>
    /// Shares the "app" collection's server, so these tests run one at a time against it.
    /// </summary>
    [Collection("app")]
    public class MemesTests
    {
        readonly AppFixture app;

        public MemesTests(AppFixture app) { this.app = app; }

        /// <summary>From the meme editor: picks a photo, crops it, writes both texts, sends the meme and closes the dialog.</summary>
        static string MakeAndSend()
        {
            // One fixed file in the temp folder, rewritten on each call: a 400x300 PNG whose meme
            // still comes out 720x720.
            string photo = Path.Combine(Path.GetTempPath(), "meme-photo.png");
            using (var file = File.Create(photo))
                Bitmap.CreateBitmap(400, 300, Bitmap.Config.Rgb565).Compress(Bitmap.CompressFormat.Png, 100, file);
            // The editor is expected to be waiting on an image request, as the share and sendMeme
            // taps leave it.
            Phone.Do("pick " + photo);
            Phone.Do("tap btnCreateMeme");
            Phone.Do("type container_top_text Cade");
            Phone.Do("type container_bot_text meu dinheiro");
            // After the texts, a second tap on btnCreateMeme yields the 720x720 meme image.
            Assert.Contains("container_image_meme ImageView bitmap 720x720", Phone.Do("tap btnCreateMeme"));
            Assert.Contains("dialog: Meme enviado.", Phone.Do("tap btnSendMeme"));
            // Returns the screen behind the dismissed dialog, the one the meme was started from.
            return Phone.Do("dialog Ok");
        }

        [Fact]
        public void SendAReminderMeme()
        {
            string bruno = app.NewDataFolder();
            // Bruno's phone only starts here so he exists in the app; his data folder is kept to
            // sign him in later.
            Phone.Start("--data", bruno, "--person", "100002");
            app.FirstRun("100001");
            AppFixture.NewCommitmentWith("Bruno Lima");
            Phone.Do("tap btPaymentCommitment");
            Phone.Do("type edtEventName Pizza");
            Phone.Do("tap buttonSubmit");

            string members = Phone.Do("tap commitment_create_meme_button");
            // Sharing with nobody selected gives an alert, dismissed before Bruno's row is picked
            // from the member screen.
            Assert.Contains("| Selecione ao menos uma pessoa", Phone.Do("tap shareMemeWithFriendsButton"));
            Phone.Do("dialog Ok");
            Phone.Do("row createCommitmentUserSelectListShare " + AppFixture.Row(members, "Bruno Lima"));
            Assert.Contains("image request", Phone.Do("tap shareMemeWithFriendsButton"));
            Assert.Contains("[Pizza]", MakeAndSend());

            // Bruno is told, and the uploaded meme loads in his gallery.
            AppFixture.SignIn(bruno, "100002");
            Assert.Contains("Ana Souza te enviou um meme", Phone.Do("drawer 2"));
            Assert.Contains("memeImageView ImageView bitmap 720x720", Phone.Do("drawer 5"));
        }

        [Fact]
        public void ShareAndDeleteFromTheGallery()
        {
            // Carla lends Diego an item and sends him a meme from the loan: it goes to the loan's other members.
            string diego = app.NewDataFolder();
            Phone.Start("--data", diego, "--person", "100004");
            app.FirstRun("100003");
            AppFixture.NewCommitmentWith("Diego Rocha");
            Phone.Do("tap btItemCommitment");
            Phone.Do("type edittext_nome_compromisso Bola");
            Phone.Do("tap edittext_data_compromisso");
            Phone.Do("date 2030-05-10");
            Phone.Do("tap text_view_cabec_compromisso");
            Phone.Do("tap sendMeme");
            MakeAndSend();

            AppFixture.SignIn(diego, "100004");
            // Exactly one meme in Diego's gallery: the one sent from the loan.
            Assert.Single(Regex.Matches(Phone.Do("drawer 5"), "memeImageView ImageView bitmap 720x720"));
            Phone.Do("row receivedMemesGrid 0");
            string share = Phone.Do("tap sendMemeButtonShare");
            Assert.Contains("| Selecione ao menos uma pessoa", Phone.Do("tap buttonNextMemeRequest"));
            Phone.Do("dialog Ok");
            Phone.Do("row MemeShareFriendList " + AppFixture.Row(share, "Carla Dias"));
            Assert.Contains("dialog: Meme enviado.", Phone.Do("tap buttonNextMemeRequest"));
            Phone.Do("dialog Ok");
            // The Sent tab now holds the meme shared back to Carla.
            Assert.Contains("memeImageView ImageView bitmap 720x720", Phone.Do("tap btnSended"));

            Phone.Do("tap btnReceived");
            Phone.Do("row receivedMemesGrid 0");
            // Deleting the only received meme leaves the received grid with no image.
            Assert.DoesNotContain("memeImageView", Phone.Do("tap deleteMemeButtonShare"));
        }
    }
}
