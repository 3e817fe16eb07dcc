using System;
namespace Paper.BusinessObject
{
	/// <summary>
	/// TB_CourseEntity 的大纲说明。
	/// </summary>
	public class Course
	{	
		/// <summary>
		/// The key name "Id" refers to the integer Id property. CourseID is a separate string code.
		/// </summary>
		public string PrimaryKeyName = "Id";
		/// <summary>
		/// DepartmentID and SpecialtyID link this course to other records by their string codes,
		/// not by the integer Id of those records.
		/// </summary>
		private string _departmentID;
		private string _specialtyID;
		private string _courseID;
		private string _courseName;
		private string _courseType;
		private string _remark;
        private int id;
		public Course()
		{
		}

			/// <summary>
			/// 系部编号(来自 TB_Course.DepartmentID)
			/// </summary>
		public String DepartmentID
		{
			get { return _departmentID; }
			set { _departmentID = value; }
		}


			/// <summary>
			/// 专业编号(来自 TB_Course.SpecialtyID)
			/// </summary>
		public String SpecialtyID
		{
			get { return _specialtyID; }
			set { _specialtyID = value; }
		}


			/// <summary>
			/// 课程编号(来自 TB_Course.CourseID)
			/// </summary>
		public String CourseID
		{
			get { return _courseID; }
			set { _courseID = value; }
		}


			/// <summary>
			/// 课程名称(来自 TB_Course.CourseName)
			/// </summary>
		public String CourseName
		{
			get { return _courseName; }
			set { _courseName = value; }
		}


			/// <summary>
			/// 课程类型(来自 TB_Course.CourseType)
			/// </summary>
		public String CourseType
		{
			get { return _courseType; }
			set { _courseType = value; }
		}


			/// <summary>
			/// 备注(来自 TB_Course.Remark)
			/// </summary>
		public String Remark
		{
			get { return _remark; }
			set { _remark = value; }
		}

		
        /// <summary>
        /// The integer key named by PrimaryKeyName. It is 0 until a value is assigned.
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
		
	}
}
