/*
 * Binds a list of students to rows that show name, admission number and roll number, plus a
 * checkbox for marking attendance. GetView fills each row and sets the checkbox from the entry in
 * the static MarkAttendance.attendList with the same studentId. The box is ticked when that
 * entry's attendance is "false". Ticking or unticking reaches a nested listener, which reads the
 * student id from the checkbox tag and calls listabsent or listpresent on a MarkAttendance
 * instance.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Teacher_Module.JsonServ.teacher;
using Teacher_Module.TeacherModule;

namespace Teacher_Module.Adapter
{
    class MarkAttendanceAdapter : BaseAdapter<StudentList>
    {
        StudentList mItems;
        private Context mcontext;
        private Activity activity;
        
        public MarkAttendanceAdapter(Context context, StudentList List)
        {
            mcontext = context;
            mItems = List;
        }

        /// <summary>
        /// Every position returns the same whole StudentList; rows read individual students through
        /// info[position].
        /// </summary>
        public override StudentList this[int position]
        {
            get
            {
                return mItems;
            }
        }

        /// <summary>
        /// One row per entry in the wrapped info list.
        /// </summary>
        public override int Count
        {
            get
            {
                return mItems.info.Count;
            }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View row = convertView;
            // Only a null convertView inflates a new layout; a recycled row is reused, and every
            // field below is overwritten either way.
            if (row == null)
            {
                row = LayoutInflater.From(mcontext).Inflate(Resource.Layout.MarkAttendance_Listview, null, false);
            }


            TextView studentName = row.FindViewById<TextView>(Resource.Id.et_StudName);
            studentName.Text = "Name : " + mItems.info[position].name;
            TextView studentAdmNo = row.FindViewById<TextView>(Resource.Id.et_StudAdmno);
            studentAdmNo.Text = "Admission No : " + mItems.info[position].admissionNo;
            TextView studentRollNo = row.FindViewById<TextView>(Resource.Id.et_StudRollno);
            studentRollNo.Text = "Roll No : " + mItems.info[position].rollNo;
            CheckBox studentAttendance = row.FindViewById<CheckBox>(Resource.Id.cb_StudAttn);
            // The student id travels on the checkbox so the shared listener knows which student
            // changed.
            studentAttendance.Tag = mItems.info[position].studentId;

            // Detach the old listener first: setting Checked on a recycled row would otherwise
            // fire it and report a change for the student that row used to show.
            studentAttendance.SetOnCheckedChangeListener(null);
            // Example: an entry with attendance "false" shows the box ticked; any other value
            // leaves it unticked.
            studentAttendance.Checked = MarkAttendance.attendList.Find(c => c.studentId == mItems.info[position].studentId).attendance == "false";

            studentAttendance.SetOnCheckedChangeListener(new CheckedChangeListener(mcontext));

            return row;
        }


        private class CheckedChangeListener : Java.Lang.Object, CompoundButton.IOnCheckedChangeListener
        {

            private Context activity;
            public MarkAttendance objmarkAttend = new MarkAttendance();


            public CheckedChangeListener(Context _context)
            {
                this.activity = _context;
            }

            public void OnCheckedChanged(CompoundButton buttonView, bool isChecked)
            {
                // Ticked means absent, matching the "false" test in GetView; unticking sends the
                // id to listpresent instead.
                if (isChecked)
                {
                    string mItem = (string)buttonView.Tag;
                    objmarkAttend.listabsent(mItem);

                }
                else
                {
                    string mItem = (string)buttonView.Tag;
                    objmarkAttend.listpresent(mItem);


                }
            }
        }

       
    }
}
