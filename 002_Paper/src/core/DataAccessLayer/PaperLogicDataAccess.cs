/*
 * Handles the database side of assembling a paper. getlist builds a two-item working set: the
 * theme table and an empty DataSet, which getTheme fills with one randomly drawn table of
 * questions per question type. getThemeTypeID and getID look up the type, paper, teacher and
 * course numbers that the draw and the paper rows need. setData runs write statements and reports
 * failures as text. Callers pass flag false on the first getTheme call, which clears earlier
 * draws, and true for each further type.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using core.BusinessObject;

namespace core.DataAccessLayer
{
    /// <summary>
    /// 组卷的数据访问：题型对应表、按题型抽题、试卷编号和写入试卷数据
    /// </summary>
    public class PaperLogicDataAccess
    {
        /// <summary>
        /// The setting is read once, when the class is first used, so a later change to it is not
        /// seen.
        /// </summary>
        private static readonly string _connectionString = ConfigurationManager.AppSettings["GlobalConnectionString"];

        //组卷的工作集：第一项为题型对应表(themeType, themeID)，第二项为concentrateTestNumberDataSet，每种已抽题型一张表
        public ArrayList getlist()
        {
            ArrayList arr = new ArrayList();
            DataSet themeSet = new DataSet();
            new SqlDataAdapter("select themeType,themeID from theme", _connectionString).Fill(themeSet, "theme");
            arr.Add(themeSet.Tables["theme"]);
            arr.Add(new DataSet("concentrateTestNumberDataSet"));
            return arr;
        }

        //由题型名称得到题型编号
        public static PaperTitleNum getThemeTypeID(PaperTitleNum paperTitleNum)
        {
            // If no row matches, ExecuteScalar gives null, which fails the pattern and leaves
            // titleID as it was. If several rows share the type name, the first one returned wins.
            if (scalar("select themeID from theme where themeType=@value", paperTitleNum.titleType) is int themeID)
                paperTitleNum.titleID = themeID;
            return paperTitleNum;
        }

        //按题型、难度系数和章节范围随机抽题，以题型名称为表名放入arr[1]；flag为false时新建试卷
        public string getTheme(PaperTitleNum paperTitleNum, PaperHeadInfo paperHeadInfo, ArrayList arr, bool flag)
        {
            // arr must be the list from getlist, whose item 1 holds the drawn tables.
            DataSet concentrateTestNumberDataSet = (DataSet)arr[1];
            if (!flag)
                concentrateTestNumberDataSet.Tables.Clear();

            DataSet found = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("select subjectID,subjectContent,subjectAnswer,courseChapter,difficultFactor from subjectStoreRoom"
                + " where courseID=@courseID and themeID=@themeID and difficultFactor=@difficultFactor"
                + " and courseChapter>=@courseChapterFrom and courseChapter<=@courseChapterTo order by subjectID", _connectionString);
            da.SelectCommand.Parameters.AddWithValue("@courseID", paperHeadInfo.courseID);
            da.SelectCommand.Parameters.AddWithValue("@themeID", paperTitleNum.titleID);
            da.SelectCommand.Parameters.AddWithValue("@difficultFactor", paperTitleNum.difficultFactor);
            da.SelectCommand.Parameters.AddWithValue("@courseChapterFrom", paperTitleNum.courseChapterFrom);
            da.SelectCommand.Parameters.AddWithValue("@courseChapterTo", paperTitleNum.courseChapterTo);
            // The table is named after the type. Adding a second table with the same name at 96
            // throws DuplicateNameException, so each type can be drawn only once between clearing
            // calls.
            da.Fill(found, paperTitleNum.titleType);

            DataTable table = found.Tables[0];
            if (table.Rows.Count < paperTitleNum.titleNumber)
                return "题库中符合条件的" + paperTitleNum.titleType + "只有" + table.Rows.Count + "道，不足" + paperTitleNum.titleNumber + "道，请重新选择";
            Random random = new Random();
            // Random rows are removed until titleNumber remain, and the survivors keep their
            // subjectID order. For example, 7 matches with titleNumber 3 give four removals and
            // leave 3 rows. A titleNumber of 0 empties the table.
            while (table.Rows.Count > paperTitleNum.titleNumber)
                table.Rows.RemoveAt(random.Next(table.Rows.Count));
            // A DataTable can belong to only one DataSet, so it is detached from found before
            // being added to the working set.
            found.Tables.Remove(table);
            concentrateTestNumberDataSet.Tables.Add(table);
            return "试题已经成功获取";
        }

        //填写试卷编号(已有最大编号加一)、教师编号和课程编号
        public static PaperHeadInfo getID(PaperHeadInfo paperHeadInfo)
        {
            if (paperHeadInfo.paperID == 0)
                paperHeadInfo.paperID = scalar("select max(paperID) from paperInformation", null) is int maxPaperID ? maxPaperID + 1 : 1;
            if (string.IsNullOrEmpty(paperHeadInfo.teacherID))
                paperHeadInfo.teacherID = Convert.ToString(scalar("select teacherID from teacher where teacherName=@value", paperHeadInfo.teacherName));
            if (string.IsNullOrEmpty(paperHeadInfo.courseID))
                paperHeadInfo.courseID = Convert.ToString(scalar("select courseID from course where courseName=@value", paperHeadInfo.courseName));
            return paperHeadInfo;
        }

        //执行写入语句，返回成功信息或错误信息
        public string setData(string sql)
        {
            return setData(null, sql);
        }

        //执行带文档字节流(@file)的写入语句
        public string setData(byte[] bytes, string sql)
        {
            // Exceptions from opening or executing are caught, and their message is returned
            // instead of the success text, so callers must compare the string. Only @file is
            // bound, so every other value must already be written into sql.
            SqlConnection cn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cn;
            cmd.CommandText = sql;
            if (bytes != null)
                cmd.Parameters.AddWithValue("@file", bytes);
            try
            {
                // The using block disposes the connection even when ExecuteNonQuery throws, before
                // the catch runs.
                using (cn)
                {
                    cn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                return e.Message;
            }
            return "数据写入成功";
        }

        private static object scalar(string sql, string value)
        {
            SqlConnection cn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cn;
            cmd.CommandText = sql;
            cmd.Parameters.AddWithValue("@value", (object)value ?? DBNull.Value);
            using (cn)
            {
                cn.Open();
                return cmd.ExecuteScalar();
            }
        }
    }
}
