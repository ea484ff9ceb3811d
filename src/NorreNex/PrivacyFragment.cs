namespace NorreNex
{
	/// <summary>
	/// Static page from the settings: The privacy policy.
	/// </summary>
	public class PrivacyFragment : StaticPageFragment
	{
		public PrivacyFragment()
			: base(Resource.Layout.PrivacyScreen, Resource.Id.contentScreenDataPrivacy, "O Memery usa seu nome, sua foto e sua lista de amigos do Facebook apenas para mostrar seus compromissos e memes aos amigos que participam deles.", "Política de privacidade")
		{
		}
	}
}
