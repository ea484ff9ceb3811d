/*
 * The position is kept in a field, so if OnCreateView runs again on the same instance, it starts
 * from the picture last shown. Each tap moves one picture forward. A tap on the last picture only
 * raises the event and stays there.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using MireZa;

namespace NorreNex
{
	/// <summary>
	/// First-run tutorial: four pictures, in English when the language is English. The button
	/// steps through them and, on the last one, raises tutorialFinished.
	/// </summary>
	public class TutorialFragment : Fragment
	{
		public event Action tutorialFinished = delegate { };

		int page;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.Tutorial, null);

			ImageView image = view.FindViewById<ImageView>(Resource.Id.imageViewTutorial);
			Button nextButton = view.FindViewById<Button>(Resource.Id.buttonRightTutorial);

			int[] pages = LanguageConstants.getCurrentLanguage() == "ENG"
				? new[] { Resource.Drawable.tutorial_1_eng, Resource.Drawable.tutorial_2_eng, Resource.Drawable.tutorial_3_eng, Resource.Drawable.tutorial_4_eng }
				: new[] { Resource.Drawable.tutorial_1, Resource.Drawable.tutorial_2, Resource.Drawable.tutorial_3, Resource.Drawable.tutorial_4 };

			image.SetImageResource(pages[page]);
			nextButton.Text = LanguageConstants.getDictionary("Próximo");

			nextButton.Click += (a, b) =>
			{
				// With four pictures, taps on pages 0 to 2 advance, and a tap on page 3 raises
				// tutorialFinished; any further tap raises it again.
				if (page == pages.Length - 1)
				{
					tutorialFinished();
					return;
				}
				page++;
				image.SetImageResource(pages[page]);
			};

			return view;
		}
	}
}
