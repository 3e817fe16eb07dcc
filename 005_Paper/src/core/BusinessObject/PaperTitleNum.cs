/*
 * Describes one entry of a paper's question plan: a question type, how many questions of it, a
 * difficulty, and a chapter range from courseChapterFrom to courseChapterTo. Each property reads
 * and writes one private field with no checks.
 */
using System.Data.SqlClient;

namespace core.BusinessObject
{
	/// <summary>
	/// Summary description for PaperTitleNum.
	/// </summary>
	public class PaperTitleNum
	{
		public PaperTitleNum()
		{
		}

		/// <summary>
		/// Fills every field except titleID, which stays 0 until set through its property; nothing
		/// checks that the chapter range runs from low to high.
		/// </summary>
		public PaperTitleNum(string titletype,int titlenumber,string difficultfactor,int coursechapterfrom,int coursechapterto)
		{
			str_TitleType=titletype;
			i_TitleNumber=titlenumber;
			str_DifficultFactor=difficultfactor;
			i_CourseChapterFrom=coursechapterfrom;
			i_CourseChapterTo=coursechapterto;
		}

		#region	字段
		private string str_TitleType;
		public string titleType
		{
			get{return str_TitleType;}
			set{str_TitleType=value;}
		}

		private int i_TitleID;
		public int titleID
		{
			get{return i_TitleID;}
			set{i_TitleID=value;}
		}

		private int i_TitleNumber;
		public int titleNumber
		{
			get{return i_TitleNumber;}
			set{i_TitleNumber=value;}
		}

		private string str_DifficultFactor;
		public string difficultFactor
		{
			get{return str_DifficultFactor;}
			set{str_DifficultFactor=value;}
		}

		private int i_CourseChapterFrom;
		public int courseChapterFrom
		{
			get{return i_CourseChapterFrom;}
			set{i_CourseChapterFrom=value;}
		}

		private int i_CourseChapterTo;
		public int courseChapterTo
		{
			get{return i_CourseChapterTo;}
			set{i_CourseChapterTo=value;}
		}
		#endregion
	}
}
