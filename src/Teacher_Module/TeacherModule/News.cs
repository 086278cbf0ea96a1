/*
 * Lists every news item from the "newsData" JSON extra in a plain ListView, one row per item in
 * the order received.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Teacher_Module.JsonServ;
using Teacher_Module.JsonServ.teacher;

namespace Teacher_Module.TeacherModule
{
    [Activity(Label = "News", Theme = "@android:style/Theme.DeviceDefault.Light")]
    public class News : Activity
    {
        private ListView newsListView;
        private Teacher_Module.JsonServ.teacher.News newsObj;
        private List<string> listNewsShow;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.news);
            newsListView = FindViewById<ListView>(Resource.Id.listView);
            newsObj = JsonConvert.DeserializeObject<Teacher_Module.JsonServ.teacher.News>(Intent.GetStringExtra("newsData"));
            listNewsShow = new List<string>();
            foreach (var item in newsObj.info)
            {
                // Each row is three lines; title "Sports Day" and body "Bring kits" give "Title :
                // Sports Day", "Date : " plus the item's date, then "News : Bring kits".
                string newsshow = "Title : " + item.title + "\n" + "Date : " + item.newsDate + "\n" +"News : "+ item.newsbody;
                listNewsShow.Add(newsshow);
            }
            // SimpleListItem1 is the platform's single-TextView row, which shows the embedded
            // newlines as separate lines.
            ArrayAdapter<string> newsListAdapter = new ArrayAdapter<string>(this,Android.Resource.Layout.SimpleListItem1,listNewsShow);
            newsListView.Adapter = newsListAdapter;
        }
    }
}
