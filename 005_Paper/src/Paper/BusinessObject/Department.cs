/*
 * Holds one department record as a mutable object: each public property reads and writes its own
 * private field with no checks, so any value, null strings included, is stored as given. No member
 * computes anything or depends on another. The public field PrimaryKeyName holds the string "Id",
 * which matches the integer Id property rather than DepartmentID.
 */
using System;
namespace Paper.BusinessObject
{
	/// <summary>
	/// TB_DepartmentEntity 的大纲说明。
	/// </summary>
	public class Department
	{		
		public string PrimaryKeyName = "Id";
		private string _departmentID;
		private string _departmentName;
		private string _belongToAcademy;
		/// <summary>
		/// As a DateTime value this cannot be null; until it is set, FoundDepartmentTime returns
		/// DateTime.MinValue.
		/// </summary>
		private DateTime _foundDepartmentTime;
		private string _bearingOfCultivate;		
        private int id;	
		public Department()
		{
		}

			/// <summary>
			/// 系部编号(来自 TB_Department.DepartmentID)
			/// </summary>
		public String DepartmentID
		{
			get { return _departmentID; }
			set { _departmentID = value; }
		}


			/// <summary>
			/// 系部名称(来自 TB_Department.DepartmentName)
			/// </summary>
		public String DepartmentName
		{
			get { return _departmentName; }
			set { _departmentName = value; }
		}


			/// <summary>
			/// 所属院系(来自 TB_Department.BelongToAcademy)
			/// </summary>
		public String BelongToAcademy
		{
			get { return _belongToAcademy; }
			set { _belongToAcademy = value; }
		}


			/// <summary>
			/// 成立时间(来自 TB_Department.FoundDepartmentTime)
			/// </summary>
		public DateTime FoundDepartmentTime
		{
			get { return _foundDepartmentTime; }
			set { _foundDepartmentTime = value; }
		}


			/// <summary>
			/// 培养方向(来自 TB_Department.BearingOfCultivate)
			/// </summary>
		public String BearingOfCultivate
		{
			get { return _bearingOfCultivate; }
			set { _bearingOfCultivate = value; }
		}

         public int Id
         {
             get { return id; }
             set { id = value; }
         }
     
	}
}
