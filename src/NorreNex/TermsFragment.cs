namespace NorreNex
{
	/// <summary>
	/// Static page from the settings: The terms of use.
	/// </summary>
	public class TermsFragment : StaticPageFragment
	{
		public TermsFragment()
			: base(Resource.Layout.TermsScreen, Resource.Id.contentScreenDataTerms, "Ao usar o Memery, você é responsável pelos compromissos e memes que cria e envia aos seus amigos.", "Termos de uso")
		{
		}
	}
}
