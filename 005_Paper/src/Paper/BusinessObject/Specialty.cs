/*
 * Holds one specialty record as a mutable object whose properties each read and write one private
 * field without validation. The three credit-hour totals are independent ints, and nothing checks
 * that the minimum fits the compulsory and elective figures. PrimaryKeyName holds "Id", the name
 * of the integer Id property, which is kept apart from the string SpecialtyID.
 */
using System;
namespace Paper.BusinessObject
{
	/// <summary>
	/// TB_SpecialtyEntity 的大纲说明。
	/// </summary>
	public class Specialty
	{		
		public string PrimaryKeyName = "Id";
		private string _specialtyID;
		private string _specialtyName;
		/// <summary>
		/// Length of schooling is kept as a string, so it is stored as given and never parsed as a
		/// number.
		/// </summary>
		private string _lengthOfSchooling;
		/// <summary>
		/// These three ints start at 0 and accept any int value, including negatives.
		/// </summary>
		private int _compulsoryCreditHour;
		private int _selectCreditHour;
		private int _minCreditHour;
		private string _departmentID;
        private int id;
		public Specialty()
		{
		}
			/// <summary>
			/// 专业编号(来自 TB_Specialty.SpecialtyID)
			/// </summary>
		public String SpecialtyID
		{
			get { return _specialtyID; }
			set { _specialtyID = value; }
		}


			/// <summary>
			/// 专业名称(来自 TB_Specialty.SpecialtyName)
			/// </summary>
		public String SpecialtyName
		{
			get { return _specialtyName; }
			set { _specialtyName = value; }
		}


			/// <summary>
			/// 学制(来自 TB_Specialty.LengthOfSchooling)
			/// </summary>
		public String LengthOfSchooling
		{
			get { return _lengthOfSchooling; }
			set { _lengthOfSchooling = value; }
		}


			/// <summary>
			/// 必修学时(来自 TB_Specialty.CompulsoryCreditHour)
			/// </summary>
		public int CompulsoryCreditHour
		{
			get { return _compulsoryCreditHour; }
			set { _compulsoryCreditHour = value; }
		}


			/// <summary>
			/// 选修学时(来自 TB_Specialty.SelectCreditHour)
			/// </summary>
		public int SelectCreditHour
		{
			get { return _selectCreditHour; }
			set { _selectCreditHour = value; }
		}


			/// <summary>
			/// 最低毕业学时(来自 TB_Specialty.MinCreditHour)
			/// </summary>
		public int MinCreditHour
		{
			get { return _minCreditHour; }
			set { _minCreditHour = value; }
		}


			/// <summary>
			/// 职业类别(来自 TB_Specialty.DepartmentID)
			/// </summary>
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
