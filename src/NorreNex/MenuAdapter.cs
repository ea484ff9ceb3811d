/*
 * Supplies side-menu rows from a fixed MenuItemData array. Header rows show the title and a user
 * photo loaded from the URL in imageName; other rows show the title and the drawable named in
 * imageName.
 */
using Android.App;
using Android.Graphics;
using Android.Widget;
using Android.Views;

namespace NorreNex
{
    public class MenuAdapter : BaseAdapter<MenuItemData>
    {
        private MenuItemData[] items;
        private Activity context;
        private ProgressBar spinner;
        /// <summary>
        /// Holds the row built by the latest GetView call.
        /// </summary>
        private View view;

        public MenuAdapter(Activity context, MenuItemData[] items)
            : base()
        {
            this.context = context;
            this.items = items;
        }

        public override long GetItemId(int position)
        {
            // The row id is just the position.
            return position;
        }
        public override MenuItemData this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Length; }
        }

        public override void NotifyDataSetChanged()
        {
            base.NotifyDataSetChanged();
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A new layout is inflated for every row, so header and item rows never share a
            // recycled view.
            view = convertView;

            if (items[position].getIsHeader())
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.side_menu_header, null);
                TextView titleView = view.FindViewById<TextView>(Resource.Id.side_header_textView);
                titleView.Text = items[position].getTitle();
                // The typeface is loaded from assets on each call.
                var typeface = Typeface.CreateFromAsset(view.Context.Assets, "fonts/lobstertworegular.ttf");
                titleView.SetTypeface(typeface, TypefaceStyle.Normal);

                spinner = view.FindViewById<ProgressBar>(Resource.Id.userPhotoLoadingSpinner);
                Android.Widget.ImageView imageView = view.FindViewById<Android.Widget.ImageView>(Resource.Id.user_photo);
                spinner.OffsetLeftAndRight(0);
                // For header rows imageName is used as a URL.
                UrlImageViewHelper.SetUrlDrawable(imageView, items[position].getImageName(), true);

            }
            else
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.side_menu_item, null);
                TextView titleView = view.FindViewById<TextView>(Resource.Id.side_ItemTextView);
                titleView.Text = items[position].getTitle();
                var typeface = Typeface.CreateFromAsset(view.Context.Assets, "fonts/lobstertworegular.ttf");
                titleView.SetTypeface(typeface, TypefaceStyle.Normal);
                Android.Widget.ImageView imageView = view.FindViewById<Android.Widget.ImageView>(Resource.Id.itemImage);
                // GetIdentifier looks up the drawable by name and returns 0 when none matches.
                int imgID = context.Resources.GetIdentifier(items[position].getImageName(), "drawable", context.PackageName);
                imageView.SetImageResource(imgID);
            }

            return view;
        }

    }

}
