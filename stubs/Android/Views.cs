// Stand-in for Mono.Android's Android.Views: views, and layouts inflated from Resources/layout/<name>.xml
// with each view given the app's Resource.Id value of its @+id/ name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Widget;

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        internal Color? Background;

        public event EventHandler Click;

        public int Id { get; set; }
        public object Tag { get; set; }

        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        public void SetBackgroundColor(Color color) => Background = color;

        public T FindViewById<T>(int id) where T : View => (T)Find(id);

        internal virtual View Find(int id) => Id == id ? this : null;
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public int ChildCount => children.Count;

        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;

        public void AddView(View child) => children.Add(child);

        public void RemoveAllViews() => children.Clear();

        internal override View Find(int id) => base.Find(id) ?? children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);
    }

    public class LayoutInflater : Java.Lang.Object
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

        public static LayoutInflater From(Context context) => new LayoutInflater();

        /// <summary>
        /// root and attachToRoot are ignored, so the view comes back detached; Android adds it to
        /// root and returns root when attachToRoot is true.
        /// </summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot) => Inflate(resource, null);

        internal static View Inflate(int resource, FragmentManager fragments)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", "layout", Host.NameOf("Layout", resource) + ".xml");
            return Create(XElement.Load(file), fragments);
        }

        static View Create(XElement element, FragmentManager fragments)
        {
            string name = element.Name.LocalName;
            string id = (string)element.Attribute(android + "id");
            var view = (View)Activator.CreateInstance(StubType(name == "fragment" ? "View" : name));
            view.Id = id == null ? 0 : Host.IdOf(id.Substring(id.IndexOf('/') + 1));
            if (name == "fragment")
            {
                fragments?.Add(view.Id, (Fragment)Activator.CreateInstance(StubType(((string)element.Attribute("class")).Split('.').Last())));
            }
            if (view is TextView text)
            {
                // Text is copied as written, so @string/ references stay unresolved, unlike
                // Android.
                text.Text = (string)element.Attribute(android + "text") ?? "";
                text.Hint = (string)element.Attribute(android + "hint");
            }
            foreach (var child in element.Elements())
            {
                ((ViewGroup)view).AddView(Create(child, fragments));
            }
            return view;
        }

        static Type StubType(string name) => typeof(View).Assembly.GetTypes().Single(t => t.Name == name && t.IsPublic);
    }
}
