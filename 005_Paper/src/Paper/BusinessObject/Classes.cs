using System;
namespace Paper.BusinessObject
{
	/// <summary>
	/// TB_ClassEntity 的大纲说明。
	/// </summary>
	public class Classes
	{		
		/// <summary>
		/// The key name "Id" refers to the integer Id property. ClassID is a separate string code.
		/// </summary>
		public string PrimaryKeyName = "Id";
		private string _specialtyID;
		private string _classID;
		private string _className;
		/// <summary>
		/// A plain int that defaults to 0 when unset. No range is enforced here.
		/// </summary>
		private int _classNum;
		private string _yearOfGrade;
		/// <summary>
		/// SpecialtyID and DepartmentID hold string codes that match those records' code fields,
		/// not their integer Id.
		/// </summary>
		private string _departmentID;
        private int id;
		public Classes()
		{
		}

			/// <summary>
			/// 专业编号(来自 TB_Class.SpecialtyID)
			/// </summary>
		public String SpecialtyID
		{
			get { return _specialtyID; }
			set { _specialtyID = value; }
		}


			/// <summary>
			/// 班级ID(来自 TB_Class.ClassID)
			/// </summary>
		public String ClassID
		{
			get { return _classID; }
			set { _classID = value; }
		}


			/// <summary>
			/// 班级名称(来自 TB_Class.ClassName)
			/// </summary>
		public String ClassName
		{
			get { return _className; }
			set { _className = value; }
		}


			/// <summary>
			/// ClassNum(来自 TB_Class.ClassNum)
			/// </summary>
		public int ClassNum
		{
			get { return _classNum; }
			set { _classNum = value; }
		}


			/// <summary>
			/// 高考年级(来自 TB_Class.YearOfGrade)
			/// </summary>
		public String YearOfGrade
		{
			get { return _yearOfGrade; }
			set { _yearOfGrade = value; }
		}


			/// <summary>
			/// 系部编号(来自 TB_Class.DepartmentID)
			/// </summary>
		public String DepartmentID
		{
			get { return _departmentID; }
			set { _departmentID = value; }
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
