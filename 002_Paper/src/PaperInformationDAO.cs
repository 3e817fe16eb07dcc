/*
 * Draws random questions for one question type and appends them to a paper's titles string, stored
 * in the form "themeID:id,id,…;". One connection stays open for three steps in order: read the
 * current titles, collect matching questions that are not yet on the paper, then write back the
 * extended string. Nothing is written when no candidate remains.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using Darkness.Commons.DataAccess;

/// <summary>
/// PaperInformationDAO 的摘要说明
/// </summary>
public class PaperInformationDAO:BaseDataAccess<PaperInformation,string>
{
	/// <summary>
	/// Persistence comes from BaseDataAccess keyed by string; UpdateTitles below adds the drawing
	/// of a paper's questions.
	/// </summary>
	public PaperInformationDAO()
	{
	}

	/// <summary>
	/// 为试卷抽取某题型的试题：从该课程、该题型、该难度系数和章节范围的试题中随机抽取
	/// TitleNumber道(不含试卷上已有的试题)，以"题型编号:题号,题号,…;"追加到paperInformation.titles
	/// </summary>
	/// <param name="newPaperTitleNumber">题型、数量、难度系数和章节范围</param>
	/// <param name="courseId">课程编号</param>
	/// <param name="paperId">试卷编号</param>
	public void UpdateTitles(PaperTitleNumber newPaperTitleNumber, string courseId, int paperId)
	{
		// The connection string is read from appSettings on every call, and the single connection
		// is reused for all three commands.
		SqlConnection cn = new SqlConnection(ConfigurationManager.AppSettings["GlobalConnectionString"]);
		using (cn)
		{
			cn.Open();
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = cn;
			cmd.CommandText = "SELECT titles FROM paperInformation WHERE paperID=@paperID";
			cmd.Parameters.AddWithValue("@paperID", paperId);
			// Convert.ToString turns a missing row or a NULL titles value into an empty string, so
			// parsing below starts with nothing on the paper.
			string titles = Convert.ToString(cmd.ExecuteScalar());
			List<string> onPaper = new List<string>();
			// Collects every id already on the paper. For example, "12:1,2,3;14:4,5;" gives
			// 1,2,3,4,5. A section without ':' has IndexOf -1, so the whole section is taken.
			foreach (string section in titles.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
				onPaper.AddRange(section.Substring(section.IndexOf(':') + 1).Split(','));

			cmd = new SqlCommand();
			cmd.Connection = cn;
			cmd.CommandText = "SELECT subjectID,theme.themeID FROM subjectStoreRoom,theme WHERE theme.themeID=subjectStoreRoom.themeID"
				+ " AND courseID=@courseID AND themeType=@themeType AND difficultFactor=@difficultFactor"
				+ " AND courseChapter>=@courseChapterFrom AND courseChapter<=@courseChapterTo";
			cmd.Parameters.AddWithValue("@courseID", courseId);
			cmd.Parameters.AddWithValue("@themeType", newPaperTitleNumber.TitleType);
			cmd.Parameters.AddWithValue("@difficultFactor", newPaperTitleNumber.DifficultFactor);
			cmd.Parameters.AddWithValue("@courseChapterFrom", newPaperTitleNumber.CourseChapterFrom);
			cmd.Parameters.AddWithValue("@courseChapterTo", newPaperTitleNumber.CourseChapterTo);
			List<string> candidates = new List<string>();
			string themeId = "";
			SqlDataReader reader = cmd.ExecuteReader();
			while (reader.Read())
			{
				// themeId keeps the value from the last row read and stays empty when no row
				// matches.
				themeId = reader["themeID"].ToString();
				if (!onPaper.Contains(reader["subjectID"].ToString()))
					candidates.Add(reader["subjectID"].ToString());
			}
			// The reader must be closed before the same connection can run the UPDATE.
			reader.Close();

			Random random = new Random();
			// Ordering by a fresh random key shuffles the candidates. Take then keeps up to
			// TitleNumber of them, or all of them when fewer exist.
			List<string> drawn = candidates.OrderBy(id => random.Next()).Take(newPaperTitleNumber.TitleNumber).ToList();
			if (drawn.Count == 0)
				return;
			cmd = new SqlCommand();
			cmd.Connection = cn;
			cmd.CommandText = "UPDATE paperInformation SET titles=@titles WHERE paperID=@paperID";
			// For example, titles "12:1,2;", theme 14 and drawn ids 7,9 give "12:1,2;14:7,9;".
			cmd.Parameters.AddWithValue("@titles", titles + themeId + ":" + string.Join(",", drawn) + ";");
			cmd.Parameters.AddWithValue("@paperID", paperId);
			cmd.ExecuteNonQuery();
		}
	}
}
