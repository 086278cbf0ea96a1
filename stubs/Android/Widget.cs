// Stand-in for Mono.Android's Android.Widget: text views, buttons, check boxes, list views with their
// adapters, and toasts recorded where the host shows them.
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        public string Text { get; set; } = "";
        public string Hint { get; set; }
    }

    public class EditText : TextView
    {
    }

    public class Button : TextView
    {
    }

    public class CompoundButton : Button
    {
        IOnCheckedChangeListener listener;
        bool isChecked;

        public interface IOnCheckedChangeListener
        {
            void OnCheckedChanged(CompoundButton buttonView, bool isChecked);
        }

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked != value)
                {
                    isChecked = value;
                    listener?.OnCheckedChanged(this, value);
                }
            }
        }

        public void SetOnCheckedChangeListener(IOnCheckedChangeListener listener) => this.listener = listener;

        public void Toggle() => Checked = !Checked;
    }

    public class CheckBox : CompoundButton
    {
    }

    public class LinearLayout : ViewGroup
    {
    }

    public class ImageView : View
    {
        internal string Image;
    }

    public class DatePicker : View
    {
    }

    public interface IListAdapter
    {
        int Count { get; }
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
    {
        public abstract int Count { get; }

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
    }

    public class ArrayAdapter : BaseAdapter
    {
        readonly IList objects;

        public ArrayAdapter(Context context, int textViewResourceId, IList objects)
        {
            this.objects = objects;
        }

        public override int Count => objects.Count;

        public override long GetItemId(int position) => position;

        // The row of Android.Resource.Layout.SimpleListItem1: one TextView.
        public override View GetView(int position, View convertView, ViewGroup parent) => new TextView { Text = objects[position]?.ToString() };
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) : base(context, textViewResourceId, (IList)objects)
        {
        }
    }

    public abstract class AdapterView : ViewGroup
    {
        public event EventHandler<ItemClickEventArgs> ItemClick;

        public bool PerformItemClick(View view, int position, long id)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, view, position, id));
            return ItemClick != null;
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
    }

    // Its rows are made with the adapter's GetView when the adapter is set, and stay on screen.
    public class ListView : AdapterView
    {
        IListAdapter adapter;

        public IListAdapter Adapter
        {
            get => adapter;
            // A null adapter throws here because value.Count is read; Android's ListView accepts
            // null and shows no rows.
            set
            {
                adapter = value;
                RemoveAllViews();
                for (int i = 0; i < value.Count; i++)
                {
                    AddView(value.GetView(i, null, this));
                }
            }
        }
    }

    public enum ToastLength
    {
        Short,
        Long
    }

    public class Toast : Java.Lang.Object
    {
        string text;

        /// <summary>
        /// The duration is ignored.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast { text = text };

        public void Show() => Host.Toast(text);
    }
}
