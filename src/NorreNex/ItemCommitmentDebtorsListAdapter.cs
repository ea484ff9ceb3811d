/*
 * Binds UserFriend rows for the debtors side of the commitment form and reuses recycled row views.
 * When enabled, each row's remove button moves its friend into the shared OwnerAndDebtorLists
 * owner list and takes it out of this adapter's list. It then refreshes both this list and the
 * other ListView given at construction. reloadItens swaps in a new list reference and redraws.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Util;

using MireZa;
using MireZa.BL.Commitments;
using MireZa.BL.Session;
using MireZa.BL.Contacts;


namespace NorreNex 
{
	public class ItemCommitmentDebtorsListAdapter : BaseAdapter<UserFriend> 
	{    
		List<UserFriend> items;
		Activity context;
        ListView mOtherListView;
        bool mChangeButton;
        View view;
        ViewGroup parent;

        /// <summary>
        /// otherListview must have an adapter by the time a remove button is tapped, because that
        /// adapter is refreshed then. When changeButton is false, the remove button is hidden and
        /// gets no handler.
        /// </summary>
        public ItemCommitmentDebtorsListAdapter(Activity context, List<UserFriend> items, ListView otherListview, bool changeButton)
        {
			this.context = context;
			this.items = items;
            this.mOtherListView = otherListview;
            this.mChangeButton = changeButton;
        }

        /// <summary>
        /// Ids are row positions, so they shift whenever a friend is moved out of the list.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override UserFriend this[int position]
        { 
            get { return items[position] ; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return base.GetItem(position);
        }

        public override int Count
        {
            get
            {
                return items.Count;
            }
        }
        
        /// <summary>
        /// The list is held by reference, so later changes to the passed list appear on the next
        /// redraw.
        /// </summary>
        public void reloadItens(List<UserFriend> items)
        {
			this.items = items; 
            this.NotifyDataSetChanged();
        }

        /// <summary>
        /// The remove handler is attached only when a row is first inflated, and it reads the row's
        /// current position from the button's Tag, which every bind refreshes.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            view = convertView;
            
            if (view == null)
            {
				view = context.LayoutInflater.Inflate(Resource.Layout.item_view_add_friends, null);

				ImageView buttonRemoveFriend = view.FindViewById<ImageView>(Resource.Id.remove_friend_buttom);

				if(!mChangeButton){
					buttonRemoveFriend.Visibility = Android.Views.ViewStates.Gone;
				}	

                if (mChangeButton == true){

					// The button is made non-focusable so the ListView row can still take item
					// clicks while the button takes its own taps.
					buttonRemoveFriend.Focusable = false;
					buttonRemoveFriend.FocusableInTouchMode = false;
					buttonRemoveFriend.Clickable = true;
					
					buttonRemoveFriend.Click += delegate(object sender, EventArgs args)
					{						
						// Adds to owners before removing here, because the item is read again
						// after the add; both lists are refreshed.
						SingletonBase<OwnerAndDebtorLists>.Instance.OwnerList.Add(items[(int)buttonRemoveFriend.Tag]);
						
						items.Remove(items[(int)buttonRemoveFriend.Tag]);
						
						this.NotifyDataSetChanged();
						((BaseAdapter)mOtherListView.Adapter).NotifyDataSetChanged();

					};	
				}
        }
        view.FindViewById<ImageView>(Resource.Id.remove_friend_buttom).Tag = position;
        this.parent = parent;

		// Rows alternate between two dark greys: even positions get 51,51,51 and odd positions get
		// 67,67,67.
		Android.Graphics.Color color1 = new Android.Graphics.Color ( 51, 51, 51 );
		Android.Graphics.Color color2 = new Android.Graphics.Color ( 67, 67, 67 );

		if (position % 2 == 0) {
			view.SetBackgroundColor (color1);
		} else {
			view.SetBackgroundColor (color2);
		}


		ImageView imageView = view.FindViewById<ImageView>(Resource.Id.item_view_add_friends_image_id);
		TextView textView = view.FindViewById<TextView>(Resource.Id.item_view_add_friends_friend_name);
        
        // The friend's image URL is passed on unchanged, without the https rewriting applied to
        // commitment pictures.
        UrlImageViewHelper.SetUrlDrawable(imageView, items[position].ImageUrl,true);

        textView.Text = items[position].name;

        view.Clickable = false;

        return view;

        }
	}
}
