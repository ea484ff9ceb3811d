// Stands in for Android.Views menus: IMenu/IMenuItem and MenuInflater reading Resources/menu/<Name>.xml.
using System.Collections.Generic;
using System.Linq;
using Android.Content.Res;

namespace Android.Views
{
    public interface IMenuItem
    {
        int ItemId { get; }
        string Title { get; }
        bool IsVisible { get; }
        IMenuItem SetVisible(bool visible);
    }

    public interface IMenu
    {
        IMenuItem Add(int groupId, int itemId, int order, string title);
        IMenuItem FindItem(int id);
        IMenuItem GetItem(int index);
        int Size();
    }

    class MenuItem : Java.Lang.Object, IMenuItem
    {
        public int ItemId { get; set; }
        public string Title { get; set; }
        public bool IsVisible { get; set; } = true;
        public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
    }

    class Menu : Java.Lang.Object, IMenu
    {
        readonly List<IMenuItem> items = new List<IMenuItem>();
        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            var item = new MenuItem { ItemId = itemId, Title = title };
            items.Add(item);
            return item;
        }
        public IMenuItem FindItem(int id) => items.FirstOrDefault(i => i.ItemId == id);
        public IMenuItem GetItem(int index) => items[index];
        public int Size() => items.Count;
    }

    public class MenuInflater : Java.Lang.Object
    {
        /// <summary>
        /// Reads only the id and title of top-level item elements; order, visibility, icons, groups
        /// and submenus are ignored.
        /// </summary>
        public void Inflate(int menuRes, IMenu menu)
        {
            foreach (var e in Resources.Load("Resources/menu/" + Resources.NameOf("Menu", menuRes) + ".xml").Root.Elements("item"))
                menu.Add(0, LayoutInflater.Ref(LayoutInflater.Attr(e, "id")), 0, LayoutInflater.Text(LayoutInflater.Attr(e, "title")));
        }
    }
}
