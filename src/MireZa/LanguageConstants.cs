// The app's two-language text table: keys are the Portuguese texts, plus "LinkInvite".
using System.Collections.Generic;

namespace MireZa
{
	/// <summary>
	/// All state is static and shared by the whole app. getDictionary looks texts up by their
	/// Portuguese wording, and getDateConvertLang reorders dates to match the current language.
	/// </summary>
	public static class LanguageConstants
	{
		/// <summary>
		/// Starts as "PT". Any value other than "ENG" behaves like Portuguese, both in
		/// getDictionary and in getDateConvertLang.
		/// </summary>
		private static string currentLanguage = "PT";
		/// <summary>
		/// Holds only "LinkInvite". Every other Portuguese lookup falls through getDictionary and
		/// returns the key, which is already the Portuguese text.
		/// </summary>
		private static Dictionary<string, string> portuguese;
		private static Dictionary<string, string> english;

		/// <summary>
		/// Must run before the first getDictionary call: until then both tables are null, and the
		/// lookup would throw a NullReferenceException. A later call builds both tables again.
		/// </summary>
		public static void startDictionaries()
		{
			// The invite text is built from the store URL constants when this method runs.
			portuguese = new Dictionary<string, string> {
				{ "LinkInvite", "Baixe o Memery: Android " + Constants.URL_GOOGLE_PLAY + " | iPhone " + Constants.URL_APP_STORE },
			};
			// Keys are matched exactly and are case-sensitive. "Convidar Amigos" and "Convidar
			// amigos" are separate entries, and fragments such as " pagou " keep their spaces, so
			// callers must pass the same spacing to get the English text. A repeated key here
			// would make the initializer throw ArgumentException.
			english = new Dictionary<string, string> {
				{ "LinkInvite", "Get Memery: Android " + Constants.URL_GOOGLE_PLAY + " | iPhone " + Constants.URL_APP_STORE },
				{ " confirmou o pagamento ", " confirmed the payment of " },
				{ " deve receber $", " should receive $" },
				{ " editou ", " edited " },
				{ " excluiu ", " deleted " },
				{ " pagou ", " paid " },
				{ " para", " to" },
				{ " te adicionou em ", " added you to " },
				{ " te enviou um meme", " sent you a meme" },
				{ "A data selecionada é menor do que a data atual, só é possivel criar compromissos para datas futuras, por favor altere a data e continue.", "The selected date is before today. Commitments can only be created for future dates; please change the date and continue." },
				{ "Adicionar despesa", "Add expense" },
				{ "Adicione a despesa desejada", "Add the expense you want" },
				{ "Aguardando a confirmação deste pagamento", "Waiting for this payment to be confirmed" },
				{ "Aguardando", "Waiting" },
				{ "Alerta", "Alert" },
				{ "Amigos", "Friends" },
				{ "Ao usar o Memery, você é responsável pelos compromissos e memes que cria e envia aos seus amigos.", "By using Memery, you are responsible for the commitments and memes you create and send to your friends." },
				{ "Aviso", "Warning" },
				{ "Cancelar", "Cancel" },
				{ "Compartilhar", "Share" },
				{ "Compromisso Fechado", "Commitment Closed" },
				{ "Compromisso apagado com sucesso!", "Commitment deleted!" },
				{ "Compromisso com valores em dinheiro", "Commitment with money" },
				{ "Compromisso sem valores em dinheiro", "Commitment without money" },
				{ "Compromissos", "Commitments" },
				{ "Concluido", "Completed" },
				{ "Configurações", "Settings" },
				{ "Confirmar pagamento já efetuado", "Confirm payment already made" },
				{ "Confirmar", "Confirm" },
				{ "Confirmação", "Confirmation" },
				{ "Confirme o pagamento", "Confirm the payment" },
				{ "Convidar Amigos", "Invite Friends" },
				{ "Convidar amigos", "Invite friends" },
				{ "Convite seus amigos para o Memery", "Invite your friends to Memery" },
				{ "Cortar", "Crop" },
				{ "Criar Compromisso", "Create Commitment" },
				{ "Criar Meme", "Create Meme" },
				{ "Criar compromisso", "Create commitment" },
				{ "Data", "Date" },
				{ "De onde vem a imagem do seu meme?", "Where does your meme's picture come from?" },
				{ "ERRO!", "ERROR!" },
				{ "Editar Compromisso", "Edit Commitment" },
				{ "Encerrados", "Closed" },
				{ "Encerrar", "Close" },
				{ "Enviados", "Sent" },
				{ "Enviar Meme", "Send Meme" },
				{ "Erro", "Error" },
				{ "Essa ação não podera ser desfeita.", "This action cannot be undone." },
				{ "Este compromisso está fechado!", "This commitment is closed!" },
				{ "Este compromisso não existe ou foi deletado", "This commitment does not exist or was deleted" },
				{ "Este pagamento está confirmado", "This payment is confirmed" },
				{ "Excluir Compromisso", "Delete Commitment" },
				{ "Excluir", "Delete" },
				{ "Galeria do aparelho", "Device gallery" },
				{ "Grupo Aberto", "Open Group" },
				{ "Grupo Fechado", "Closed Group" },
				{ "Individual", "Individual" },
				{ "Informação do Compromisso", "Commitment Information" },
				{ "Início", "Home" },
				{ "Itens", "Items" },
				{ "Lembre seu amigo com um meme", "Remind your friend with a meme" },
				{ "Membros", "Members" },
				{ "Meme enviado.", "Meme sent." },
				{ "Memery é um app para dividir contas e lembrar os amigos dos seus compromissos com memes.", "Memery is an app to split bills and remind your friends of their commitments with memes." },
				{ "Memes sugeridos", "Suggested memes" },
				{ "Meus Memes", "My Memes" },
				{ "Nome", "Name" },
				{ "Notificações", "Notifications" },
				{ "Não", "No" },
				{ "O Memery usa seu nome, sua foto e sua lista de amigos do Facebook apenas para mostrar seus compromissos e memes aos amigos que participam deles.", "Memery uses your name, picture and Facebook friend list only to show your commitments and memes to the friends who take part in them." },
				{ "Ocorreu um erro ao enviar seu meme, pedimos desculpas por isso.", "An error occurred while sending your meme. We apologise." },
				{ "Ocorreu um erro, por favor tente novamente", "An error occurred, please try again" },
				{ "Pagamentos", "Payments" },
				{ "Pagantes", "Payers" },
				{ "Pago", "Paid" },
				{ "Pendente", "Pending" },
				{ "Perfil do amigo", "Friend's profile" },
				{ "Política de privacidade", "Privacy policy" },
				{ "Por favor insira os dados corretamente", "Please enter the data correctly" },
				{ "Por favor insira todos os dados!", "Please fill in all the data!" },
				{ "Próximo", "Next" },
				{ "Recebedores", "Receivers" },
				{ "Recebidos", "Received" },
				{ "Requerimento de pagamento enviado!", "Payment request sent!" },
				{ "Selecionar amigos", "Select friends" },
				{ "Selecione ao menos uma pessoa", "Select at least one person" },
				{ "Seus amigos receberam os Memes!", "Your friends received the Memes!" },
				{ "Sim", "Yes" },
				{ "Sobre", "About" },
				{ "Tem certeza que deseja excluir esse compromisso?", "Are you sure you want to delete this commitment?" },
				{ "Tem certeza que deseja se desconectar do Memery?", "Are you sure you want to log out of Memery?" },
				{ "Termos de uso", "Terms of use" },
				{ "Texto Inferior", "Bottom Text" },
				{ "Texto Superior", "Top Text" },
				{ "Valor", "Value" },
				{ "Você foi convidado a participar do Memery - Social Events.", "You have been invited to join Memery - Social Events." },
				{ "Você não possui compromissos.", "You have no commitments." },
				{ "Você não tem que fazer nenhum pagamento nesse compromisso.", "You do not have to make any payment in this commitment." },
				{ "compromissos", "commitments" },
				{ "de", "from" },
				{ "deve R$ ", "owes $ " },
			};
		}

		/// <summary>
		/// "PT" or "ENG".
		/// </summary>
		public static void setCurrentLanguage(string language)
		{
			// The value is not checked. Only "ENG" switches to English; anything else, including
			// "eng", keeps Portuguese behaviour.
			currentLanguage = language;
		}

		public static string getCurrentLanguage()
		{
			return currentLanguage;
		}

		/// <summary>
		/// A key the current language lacks is returned as it is.
		/// </summary>
		public static string getDictionary(string key)
		{
			// For example, with "ENG" set, the lookup for "Sobre" finds "About". With "PT" set, it
			// searches the Portuguese table, which holds only "LinkInvite".
			Dictionary<string, string> texts = currentLanguage == "ENG" ? english : portuguese;
			string text;
			// A null key makes TryGetValue throw ArgumentNullException instead of falling back.
			if (texts.TryGetValue(key, out text))
				return text;
			// Missing keys come back unchanged. For example, "Sobre" in Portuguese returns
			// "Sobre", and an untranslated text in English also stays in Portuguese.
			return key;
		}

		/// <summary>
		/// Puts a "dd/MM/yyyy" date (or the pattern itself) in the current language's order:
		/// English swaps day and month. Anything else is returned as it is.
		/// </summary>
		public static string getDateConvertLang(string date)
		{
			// A null date throws here. Only '/' separates the parts.
			string[] parts = date.Split('/');
			// Dates are returned unchanged in Portuguese, and whenever the input does not split
			// into exactly three parts. For example, "dd-MM-yyyy" gives one part and comes back as
			// it is.
			if (currentLanguage != "ENG" || parts.Length != 3)
				return date;
			// "dd/MM/yyyy" splits into "dd", "MM" and "yyyy" and comes back as "MM/dd/yyyy". The
			// parts are not checked to be numbers.
			return parts[1] + "/" + parts[0] + "/" + parts[2];
		}
	}
}
