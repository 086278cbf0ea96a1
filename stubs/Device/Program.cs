// Stand-in for the phone (the host's part, not the app): starts the app's MainLauncher activity on the
// Android stand-in, then after each typed command pumps the main thread until idle and prints the top screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Android;
using Android.App;
using Android.Content;
using Android.Gms.Maps;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace Device
{
    static class Program
    {
        const string Help = "Commands: tap ID | type ID TEXT | item LISTID N | check LISTID N | date YYYY-MM-DD | back | wait SECONDS | restart | quit";
        static readonly Assembly app = Assembly.Load("Teacher_Module");

        static void Main()
        {
            Console.WriteLine(Help);
            Host.Start(app);
            Print();
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                Console.WriteLine("> " + line);
                try
                {
                    Run(line.Trim().Split(' ', 3));
                    Host.Pump();
                }
                catch (Exception e)
                {
                    Console.WriteLine("! " + e.GetBaseException().Message);
                }
                Print();
            }
        }

        static void Run(string[] command)
        {
            switch (command[0])
            {
                case "tap":
                    View(command[1]).PerformClick();
                    break;
                case "type":
                    ((TextView)View(command[1])).Text = command.Length > 2 ? command[2] : "";
                    break;
                case "item":
                    var list = (ListView)View(command[1]);
                    int position = int.Parse(command[2]);
                    list.PerformItemClick(list.GetChildAt(position), position, position);
                    break;
                case "check":
                    Leaves(((ListView)View(command[1])).GetChildAt(int.Parse(command[2]))).OfType<CheckBox>().First().Toggle();
                    break;
                case "date":
                    var date = DateTime.ParseExact(command[1], "yyyy-MM-dd", CultureInfo.InvariantCulture);
                    var picker = Host.Dialog as DatePickerDialog ?? throw new ArgumentException("No date picker is open.");
                    picker.UpdateDate(date.Year, date.Month - 1, date.Day);
                    picker.OnClick(picker, (int)DialogButtonType.Positive);
                    break;
                case "back":
                    (Host.Top ?? throw new ArgumentException("The app is closed.")).OnBackPressed();
                    break;
                case "wait":
                    Host.Pump(double.Parse(command[1], CultureInfo.InvariantCulture));
                    break;
                case "restart":
                    Host.Start(app);
                    break;
                default:
                    throw new ArgumentException(Help);
            }
        }

        static View View(string name) =>
            (Host.IdOf(name) is int id && id != 0 ? Host.Top?.FindViewById<View>(id) : null) ?? throw new ArgumentException("No view " + name + " on this screen.");

        static IEnumerable<View> Leaves(View view) =>
            view is ViewGroup group && !(view is ListView) && group.ChildCount > 0
                ? Enumerable.Range(0, group.ChildCount).SelectMany(i => Leaves(group.GetChildAt(i)))
                : new[] { view };

        static void Print()
        {
            var top = Host.Top;
            Console.WriteLine(top == null ? "== (the app is closed) ==" : "== " + top.GetType().GetCustomAttribute<ActivityAttribute>().Label + " ==");
            foreach (var view in top?.ContentView == null ? new View[0] : Leaves(top.ContentView))
            {
                Console.WriteLine(Host.NameOf("Id", view.Id) + ": " + Describe(top, view));
                if (view is ListView list)
                {
                    for (int i = 0; i < list.ChildCount; i++)
                    {
                        Console.WriteLine("  [" + i + "] " + string.Join(" | ", Leaves(list.GetChildAt(i)).Select(v => Describe(top, v))));
                    }
                }
            }
            if (Host.Dialog != null)
            {
                Console.WriteLine("[dialog] " + Host.Dialog);
            }
            lock (Host.Toasts)
            {
                Host.Toasts.ForEach(t => Console.WriteLine("[toast] " + t));
                Host.Toasts.Clear();
            }
            Host.LeakedWindows.ForEach(w => Console.WriteLine("[leaked window] " + w));
            Host.LeakedWindows.Clear();
        }

        static string Describe(Activity top, View view)
        {
            string text = view switch
            {
                ListView list => "list of " + list.ChildCount,
                CompoundButton box => "[" + (box.Checked ? "x" : " ") + "] " + box.Text,
                TextView field => field.Text == "" && field.Hint != null ? "(" + field.Hint + ")" : "\"" + field.Text.Replace("\n", " / ") + "\"",
                ImageView image => "image " + (image.Image ?? "(none)"),
                WebView web => web.Url + "\n    " + web.Page,
                _ when top.FragmentManager.FindFragmentById(view.Id) is MapFragment map => Map(map.Map),
                _ => "(tap)"
            };
            return view.Background == null ? text : text + " {" + view.Background + "}";
        }

        static string Map(GoogleMap map) =>
            "map " + (map.Camera == null ? "(not ready)" : "centred on " + map.Camera.Target + " zoom " + map.Camera.Zoom)
            + "; markers: " + string.Join(", ", map.Markers.Select(m => m.Position + " " + Host.NameOf("Drawable", m.Icon.ResourceId)));
    }
}
