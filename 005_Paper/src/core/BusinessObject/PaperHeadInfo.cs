/*
 * Groups one paper's teacher name and ID, paper ID, and course name and ID. The full constructor
 * fills all five fields at once, while the empty one leaves the strings null and paperID 0; the
 * lower-case properties then read and write the same fields without checks.
 */
using System.Data.SqlClient;

namespace core.BusinessObject
{
	/// <summary>
	/// Summary description for PaperHeadInfo.
	/// </summary>
	public class PaperHeadInfo
	{
		public PaperHeadInfo()
		{
		}

		public PaperHeadInfo(string teachername,string teacherid,int paperid,string coursename,string courseid)
		{
			str_TeacherName=teachername;
			str_TeacherID=teacherid;
			i_PaperID=paperid;
			str_CourseName=coursename;
			str_CourseID=courseid;
		}

		#region	字段
		private string str_TeacherName;
		public string teacherName
		{
			get{return str_TeacherName;}
			set{str_TeacherName=value;}
		}

		private string str_TeacherID;
		public string teacherID
		{
			get{return str_TeacherID;}
			set{str_TeacherID=value;}
		}

		private int i_PaperID;
		public int paperID
		{
			get{return i_PaperID;}
			set{i_PaperID=value;}
		}

		private string str_CourseName;
		public string courseName
		{
			get{return str_CourseName;}
			set{str_CourseName=value;}
		}

		private string str_CourseID;
		public string courseID
		{
			get{return str_CourseID;}
			set{str_CourseID=value;}
		}
		#endregion
	}
}
