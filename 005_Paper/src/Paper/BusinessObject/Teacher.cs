/*
 * Holds one teacher record as a mutable object whose public properties each read and write a
 * single private field without validation. Most string fields start as null, but the mail and
 * department fields start with preset values, so a newly built Teacher is not blank. The three
 * DateTime fields start at DateTime.MinValue and the photo is held as a byte array. PrimaryKeyName
 * holds "Id", the name of the integer Id property, which is kept apart from TeacherID.
 */
using System;
using System.Data.SqlClient;

namespace Paper.BusinessObject
{
	/// <summary>
	/// TB_TeacherEntity 的摘要说明
	/// </summary>
	public class Teacher
	{	
		public string PrimaryKeyName = "Id";
		private string _teacherID = null;
		private string _teacherName = null;
		private string _teacherSex = null;
		private string _postName = null;
		private string _academy = null;
		private string _teachingDepartment = null;
		/// <summary>
		/// The three DateTime fields have no initializer, so until they are set they return
		/// DateTime.MinValue rather than null.
		/// </summary>
		private DateTime _workTime;
		private DateTime _birthday;
		private DateTime _postOfTime;
		private string _degree = null;
		/// <summary>
		/// Starts with a preset mail string instead of null, so a new Teacher reports that value
		/// until MailBox is set.
		/// </summary>
		private string _mailBox = "teacher@mail.example";
		/// <summary>
		/// The 0 initializer matches the int default; StateOfTeacher accepts any int and nothing
		/// here limits its range.
		/// </summary>
		private int _stateOfTeacher = 0;
		private string _firstOfKnowledge = null;
		private string _graduateCollage = null;
		private string _specialty = null;
		private string _PID = null;
		private string _personResume = null;
		/// <summary>
		/// The photo is a byte array reference that starts null: Photo returns the stored array
		/// itself, so changing its bytes changes this Teacher's photo.
		/// </summary>
		private byte[] _photo = null;
		private string _teacherPassword = null;
		private string _popedom =null;
		/// <summary>
		/// Starts with a preset department code instead of null, so a Teacher created without
		/// setting DepartmentID still carries that code.
		/// </summary>
		private string _departmentID="870101";	
        /// <summary>
        /// Integer key named by PrimaryKeyName; it starts at 0 and is separate from the string
        /// TeacherID.
        /// </summary>
        private int id;
		public Teacher()
		{
			
		}

			/// <summary>
			/// 教师编号(来自 TB_Teacher.TeacherID)
			/// </summary>
		public String TeacherID
		{
			get { return _teacherID; }
			set { _teacherID = value; }
		}


			/// <summary>
			/// 教师姓名(来自 TB_Teacher.TeacherName)
			/// </summary>
		public String TeacherName
		{
			get { return _teacherName; }
			set { _teacherName = value; }
		}


			/// <summary>
			/// 教师性别(来自 TB_Teacher.TeacherSex)
			/// </summary>
		public String TeacherSex
		{
			get { return _teacherSex; }
			set { _teacherSex = value; }
		}


			/// <summary>
			/// 职务(来自 TB_Teacher.PostName)
			/// </summary>
		public String PostName
		{
			get { return _postName; }
			set { _postName = value; }
		}


			/// <summary>
			/// 教师所在学院(来自 TB_Teacher.Academy)
			/// </summary>
		public String Academy
		{
			get { return _academy; }
			set { _academy = value; }
		}


			/// <summary>
			/// 所处教研室(来自 TB_Teacher.TeachingDepartment)
			/// </summary>
		public String TeachingDepartment
		{
			get { return _teachingDepartment; }
			set { _teachingDepartment = value; }
		}


			/// <summary>
			/// 参加工作时间(来自 TB_Teacher.WorkTime)
			/// </summary>
		public DateTime WorkTime
		{
			get { return _workTime; }
			set { _workTime = value; }
		}


			/// <summary>
			/// Birthday(来自 TB_Teacher.Birthday)
			/// </summary>
		public DateTime Birthday
		{
			get { return _birthday; }
			set { _birthday = value; }
		}


			/// <summary>
			/// PostOfTime(来自 TB_Teacher.PostOfTime)
			/// </summary>
		public DateTime PostOfTime
		{
			get { return _postOfTime; }
			set { _postOfTime = value; }
		}


			/// <summary>
			/// Degree(来自 TB_Teacher.Degree)
			/// </summary>
		public String Degree
		{
			get { return _degree; }
			set { _degree = value; }
		}


			/// <summary>
			/// MailBox(来自 TB_Teacher.MailBox)
			/// </summary>
		public String MailBox
		{
			get { return _mailBox; }
			set { _mailBox = value; }
		}


			/// <summary>
			/// StateOfTeacher(来自 TB_Teacher.StateOfTeacher)
			/// </summary>
		public int StateOfTeacher
		{
			get { return _stateOfTeacher; }
			set { _stateOfTeacher = value; }
		}


		public String FirstOfKnowledge
		{
			get { return _firstOfKnowledge; }
			set { _firstOfKnowledge = value; }
		}


			/// <summary>
			/// 毕业学校
			/// </summary>
		public String GraduateCollage
		{
			get { return _graduateCollage; }
			set { _graduateCollage = value; }
		}

			/// <summary>
			/// 所学专业
			/// </summary>
		public String Specialty
		{
			get { return _specialty; }
			set { _specialty = value; }
		}

		public String PID
		{
			get { return _PID; }
			set { _PID = value; }
		}

			/// <summary>
			/// 简历
			/// </summary>
		public String PersonResume
		{
			get { return _personResume; }
			set { _personResume = value; }
		}

			/// <summary>
			/// 照片
			/// </summary>
		public Byte[] Photo
		{
			get { return _photo; }
			set { _photo = value; }
		}

		public String TeacherPassword
		{
			get { return _teacherPassword; }
			set { _teacherPassword = value; }
		}

		public String Popedom
		{
			get { return _popedom; }
			set { _popedom = value; }
		}

		public String DepartmentID
		{
			get { return _departmentID; }
			set { _departmentID = value; }
		}

        public int Id
        {
            get { return id; }
            set { id = value; }
        }
	
		
	}
}
