/*
 * Read-only counterpart of MarkAttendanceAdapter: binds a ViewAttendance response to rows showing
 * each student's name, admission number, roll number and status text. Count and the indexer both
 * work on the single wrapped object, and GetView picks the student from info[position].
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Teacher_Module.JsonServ.teacher;

namespace Teacher_Module.Adapter
{
    class ViewAttendanceAdapter : BaseAdapter<ViewAttendance>
    {
        ViewAttendance mItem;
        Context mcontext;
        
        public ViewAttendanceAdapter(Context context, ViewAttendance listItems)
        {
            mItem = listItems;
            mcontext = context;
        }

        /// <summary>
        /// Returns the whole wrapped ViewAttendance for every position, not one student.
        /// </summary>
        public override ViewAttendance this[int position]
        {
            get
            {
                return mItem;
            }
        }

        public override int Count
        {
            get
            {
                return mItem.info.Count;
            }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View row = convertView;
            // Only a null convertView inflates a new row; recycled rows keep their views and get
            // all four texts overwritten, so no stale value remains.
            if (row == null)
            {
                row = LayoutInflater.From(mcontext).Inflate(Resource.Layout.ViewAttendance_Listview, null, false);
            }
            TextView studentName = row.FindViewById<TextView>(Resource.Id.et_StudName);
            studentName.Text = "Name : " + mItem.info[position].name;
          
            TextView studentAdmNo = row.FindViewById<TextView>(Resource.Id.et_StudAdmno);
            studentAdmNo.Text = "Admission No : " + mItem.info[position].admissionNo;

            TextView studentRollNo = row.FindViewById<TextView>(Resource.Id.et_StudRollno);
            studentRollNo.Text = "Roll No : " + mItem.info[position].rollNo;

            TextView studentAttendance = row.FindViewById<TextView>(Resource.Id.et_studentstatus);
            // The status string is shown as received, after the "Status : " prefix.
            studentAttendance.Text = "Status : " + mItem.info[position].status;

            return row;
        }
    }
}
