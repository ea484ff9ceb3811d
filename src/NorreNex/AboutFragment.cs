namespace NorreNex
{
	/// <summary>
	/// Static page from the settings: What Memery is.
	/// </summary>
	public class AboutFragment : StaticPageFragment
	{
		public AboutFragment()
			: base(Resource.Layout.AboutUsScreen, Resource.Id.contentScreenDataAbout, "Memery é um app para dividir contas e lembrar os amigos dos seus compromissos com memes.", "Sobre")
		{
		}
	}
}
