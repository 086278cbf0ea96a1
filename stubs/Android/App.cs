// Stand-in for Mono.Android's Android.App: activities on the host's stack, dialogs and fragments.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
    }

    public class Activity : Context
    {
        internal View ContentView;

        public Activity()
        {
            FragmentManager = new FragmentManager(this);
        }

        public Intent Intent { get; internal set; }
        public FragmentManager FragmentManager { get; }
        public Context BaseContext => Application.Context;

        protected internal virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected internal virtual void OnDestroy()
        {
        }

        public virtual void OnBackPressed() => Finish();

        public void Finish() => Host.Finish(this);

        public void FinishAffinity() => Host.FinishAll();

        public void StartActivity(Intent intent) => Host.Launch(intent);

        public void RunOnUiThread(Action action)
        {
            if (Host.Looper.OnMainThread)
            {
                action();
            }
            else
            {
                Host.Looper.Post(_ => action(), null);
            }
        }

        public void SetContentView(int layoutResID) => ContentView = LayoutInflater.Inflate(layoutResID, FragmentManager);

        public T FindViewById<T>(int id) where T : View => ContentView?.FindViewById<T>(id);
    }

    public class Application : Context
    {
        public static Context Context { get; } = new Application();
    }

    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        internal Activity Owner;

        public void Show()
        {
            Host.Dialog = this;
            Host.Windows.Add(this);
        }

        public void Hide()
        {
            if (Host.Dialog == this)
            {
                Host.Dialog = null;
            }
        }

        public void Dismiss()
        {
            Hide();
            Host.Windows.Remove(this);
        }
    }

    public class ProgressDialog : Dialog
    {
        string title;

        public ProgressDialog(Context context)
        {
            Owner = context as Activity;
        }

        public bool Indeterminate { get; set; }

        public void SetTitle(string title) => this.title = title;

        /// <summary>
        /// The message is discarded in this stub, whereas Android's ProgressDialog displays it.
        /// Only the title reaches ToString.
        /// </summary>
        public void SetMessage(string message)
        {
        }

        /// <summary>
        /// The flag is ignored here; in Android it decides whether the back key can cancel the
        /// dialog.
        /// </summary>
        public void SetCancelable(bool flag)
        {
        }

        public override string ToString() => "Progress: " + title;
    }

    public class DatePickerDialog : Dialog
    {
        readonly IOnDateSetListener listener;
        int year, month, day;

        public DatePickerDialog(Context context, IOnDateSetListener listener, int year, int month, int dayOfMonth)
        {
            this.listener = listener;
            UpdateDate(year, month, dayOfMonth);
        }

        public interface IOnDateSetListener
        {
            void OnDateSet(DatePicker view, int year, int month, int dayOfMonth);
        }

        public void UpdateDate(int year, int month, int dayOfMonth)
        {
            this.year = year;
            this.month = month;
            day = dayOfMonth;
        }

        // The user's tap on a button of the dialog.
        public void OnClick(IDialogInterface dialog, int which)
        {
            Dismiss();
            if (which == (int)DialogButtonType.Positive)
            {
                listener.OnDateSet(new DatePicker(), year, month, day);
            }
        }

        public override string ToString() => $"Date picker: {year:D4}-{month + 1:D2}-{day:D2}";
    }

    public class Fragment : Java.Lang.Object
    {
        public Activity Activity { get; internal set; }
    }

    public class DialogFragment : Fragment
    {
        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog();

        /// <summary>
        /// This stub ignores the tag and shows the dialog at once. Android instead adds the
        /// fragment under that tag through a fragment transaction that runs later.
        /// </summary>
        public void Show(FragmentManager manager, string tag)
        {
            Activity = manager.Activity;
            OnCreateDialog(null).Show();
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        readonly Dictionary<int, Fragment> fragments = new Dictionary<int, Fragment>();
        internal readonly Activity Activity;

        internal FragmentManager(Activity activity)
        {
            Activity = activity;
        }

        public Fragment FindFragmentById(int id) => fragments.GetValueOrDefault(id);

        internal void Add(int id, Fragment fragment)
        {
            fragment.Activity = Activity;
            fragments[id] = fragment;
        }
    }
}
