// Stand-in for Android's menus: an options or popup menu is a list of items the user picks from (host command `menu N`).
using System;
using System.Collections.Generic;

namespace Android.Views
{
    public interface IMenu : Android.Runtime.IJavaObject
    {
        IMenuItem Add(string title);
        IMenuItem Add(int groupId, int itemId, int order, string title);
        IMenuItem Add(int groupId, int itemId, int order, Java.Lang.ICharSequence title);
        IMenuItem FindItem(int id);
        IMenuItem GetItem(int index);
        int Size();
        void Clear();
        void RemoveItem(int id);
    }

    public interface IMenuItem : Android.Runtime.IJavaObject
    {
        int ItemId { get; }
        string TitleFormatted { get; }
        IMenuItem SetTitle(string title);
        IMenuItem SetTitle(Java.Lang.ICharSequence title);
        IMenuItem SetVisible(bool visible);
        IMenuItem SetIcon(int iconRes);
        bool IsVisible { get; }
    }

    public interface IMenuInflater : Android.Runtime.IJavaObject
    {
        void Inflate(int menuRes, IMenu menu);
    }

    /// <summary>The menu this device keeps: its items in order.</summary>
    public class MenuBuilder : Java.Lang.Object, IMenu
    {
        public List<MenuItemImpl> Items { get; } = new List<MenuItemImpl>();

        public IMenuItem Add(string title) => Add(0, 0, Items.Count, title);

        public IMenuItem Add(int groupId, int itemId, int order, Java.Lang.ICharSequence title) => Add(groupId, itemId, order, title?.ToString());

        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            // The group id and order are ignored, so items stay in insertion order, where Android
            // sorts them by order.
            var item = new MenuItemImpl(itemId, title);
            Items.Add(item);
            return item;
        }

        public IMenuItem FindItem(int id) => Items.Find(i => i.ItemId == id);
        public IMenuItem GetItem(int index) => Items[index];
        public int Size() => Items.Count;
        public void Clear() => Items.Clear();
        public void RemoveItem(int id) => Items.RemoveAll(i => i.ItemId == id);
    }

    public class MenuItemImpl : Java.Lang.Object, IMenuItem
    {
        public MenuItemImpl(int itemId, string title) { ItemId = itemId; Title = title; }
        public int ItemId { get; }
        public string Title { get; private set; }
        public string TitleFormatted => Title;
        public bool IsVisible { get; private set; } = true;
        public IMenuItem SetTitle(string title) { Title = title; return this; }
        public IMenuItem SetTitle(Java.Lang.ICharSequence title) => SetTitle(title?.ToString());
        public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
        /// <summary>
        /// The icon is ignored in this stub.
        /// </summary>
        public IMenuItem SetIcon(int iconRes) => this;
        public override string ToString() => Title;
    }
}
