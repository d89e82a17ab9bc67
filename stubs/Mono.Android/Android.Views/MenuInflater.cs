// Stand-in for Android's MenuInflater: fills a menu from the app's menu XML.
using System.Xml.Linq;
using Android.Content;
using Android.Util;

namespace Android.Views
{
    public class MenuInflater : Java.Lang.Object, IMenuInflater
    {
        readonly Context _context;

        public MenuInflater(Context context) { _context = context; }

        public void Inflate(int menuRes, IMenu menu)
        {
            var resources = _context.Resources;
            foreach (var item in resources.GetMenu(menuRes).Descendants("item"))
            {
                var id = (string)item.Attribute(XName.Get("id", AttributeSet.AndroidNs));
                var title = (string)item.Attribute(XName.Get("title", AttributeSet.AndroidNs));
                // Only id and title are read, where Android also reads icons, visibility, order
                // and groups.
                menu.Add(0, id == null ? 0 : resources.ResolveReference(id), menu.Size(), resources.Text(title));
            }
        }
    }
}
