/*
 * Groups three paper details, the suitable specialty, the test type and the paper time, set
 * together through the constructor or one by one through the properties.
 */
using System.Data.SqlClient;

namespace core.BusinessObject
{
	/// <summary>
	/// Summary description for PaperInfo.
	/// </summary>
	public class PaperInfo
	{
		public PaperInfo()
		{
		}

		public PaperInfo(string suitspecialty,string testtype,string papertime)
		{
			str_SuitSpecialty=suitspecialty;
			str_TestType=testtype;
			dat_PaperTime=papertime;
		}

		#region	字段
		private string str_SuitSpecialty;
		public string suitSpecialty
		{
			get{return str_SuitSpecialty;}
			set{str_SuitSpecialty=value;}
		}

		private string str_TestType;
		public string testType
		{
			get{return str_TestType;}
			set{str_TestType=value;}
		}

		/// <summary>
		/// The paper time is a plain string, stored as given with no date parsing.
		/// </summary>
		private string dat_PaperTime;
		public string paperTime
		{
			get{return dat_PaperTime;}
			set{dat_PaperTime=value;}
		}

		#endregion
	}
}
