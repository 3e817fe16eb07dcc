/*
 * Serves the question bank (subjectStoreRoom joined with course and theme) for lookups, filtered
 * paging, paper contents and writes. Every list query ends in Search(string), which runs a
 * finished SQL text and maps the eight selected columns onto Subject objects. The paging Search
 * and SearchTitles only assemble that text, and GetAllCount supplies totals for the pager. Insert
 * and Update resolve a course name and a theme type to their ids before writing. Insert, Update
 * and Delete report failure by returning 0 after writing the exception message to the console.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using core.BusinessObject;
using System.Configuration;
using Darkness.Commons.DataAccess;

public class SubjectDataAccess
{
    /// <summary>
    /// Assigned once by the static constructor and used by every method that opens its own
    /// connection.
    /// </summary>
    private static readonly string _connectionString = string.Empty;

    static SubjectDataAccess()
    {

        _connectionString = ConfigurationManager.AppSettings["GlobalConnectionString"];

        // An exception here fails the type initializer, so no method can run without a configured
        // connection string.
        if (string.IsNullOrEmpty(_connectionString))
            throw new Exception("No connection string configured in Web.Config file");
    }

    public System.Data.DataSet SelectCourseName()
    {
        System.Data.DataSet ds = new System.Data.DataSet();

        SqlConnection cn = new SqlConnection(_connectionString);

        string sqlSelect = "select CourseName from course";
        // SqlDataAdapter.Fill opens and closes a closed connection by itself, so no explicit Open
        // is needed.
        SqlDataAdapter da = new SqlDataAdapter(sqlSelect, cn);
        da.Fill(ds, "courseName");

        return ds;
    }

    public System.Data.DataSet SelectType()
    {
        System.Data.DataSet ds = new System.Data.DataSet();

        SqlConnection cn = new SqlConnection(_connectionString);

        string sqlSelect = "select themeType from theme";
        SqlDataAdapter da = new SqlDataAdapter(sqlSelect, cn);
        // Rows land in a DataSet table named "typeName", which callers must look up under that
        // name.
        da.Fill(ds, "typeName");

        return ds;
    }
    /// <summary>
    /// 查找单个题目
    /// </summary>
    /// <param name="subjectID"></param>
    /// <returns></returns>
    public System.Data.DataSet SearchSubject(string subjectID)
    {
        System.Data.DataSet ds = new System.Data.DataSet();

        SqlConnection cn = new SqlConnection(_connectionString);

        string sqlSelect = "select course.courseName,theme.themeType,subjectContent,subjectAnswer,courseChapter,difficultFactor from course,theme,subjectStoreRoom where course.courseID=subjectStoreRoom.courseID and theme.themeID=subjectStoreRoom.themeID and subjectStoreRoom.subjectID=@subjectID";
        SqlDataAdapter da = new SqlDataAdapter(sqlSelect, cn);
        // A null id is sent as DBNull, so the parameter is still supplied and the equality simply
        // matches no row.
        da.SelectCommand.Parameters.AddWithValue("@subjectID", (object)subjectID ?? DBNull.Value);
        da.Fill(ds, "subject");

        return ds;
    }
    /// <summary>
    /// 分页查询数据
    /// </summary>
    /// <param name="start"></param>
    /// <param name="limit"></param>
    /// <returns></returns>
    public List<Subject> SearchPaging(int start, int limit)
    {
        // Empty filters become LIKE '%%', which matches every non-null value, so this pages the
        // whole bank.
        return Search(start, limit, "", "", "");
    }
    /// <summary>
    /// 查询数据
    /// </summary>
    /// <param name="courseName">课程名</param>
    /// <param name="themeType">题目类型</param>
    /// <param name="courseChapter">课程章节</param>
    /// <returns></returns>
    public List<Subject> Search(string courseName, string themeType, string courseChapter)
    {
        // Always returns the first page of up to 10 matches.
        return Search(0, 10, courseName, themeType, courseChapter);
    }

    /// <summary>
    /// 通过题目编号集合查询试题集合
    /// </summary>
    /// <param name="paperId">试卷编号</param>
    /// <returns></returns>
    public List<Subject> SearchTitles(int paperId)
    {
        //查询出试题
        string strSql = "select subjectID,course.courseName,theme.themeType,subjectContent,subjectAnswer,courseChapter,difficultFactor,subjectStoreRoom.id from course,theme,subjectStoreRoom where course.courseID=subjectStoreRoom.courseID and theme.themeID=subjectStoreRoom.themeID ";
        // Opens the parenthesised OR group, which the loop fills and the step after it closes.
        strSql += " AND(";

        string selSql = "SELECT titles FROM paperInformation WHERE paperId=" + paperId;
        System.Data.DataSet titleSet = SQLHelper.ExecuteDataSet(selSql);
        // Takes the first row's titles. A paper id with no row fails here with an index error.
        string titles = titleSet.Tables[0].Rows[0][0].ToString();
        //12:1,2,3;14:4,5,6,7;
        //解析字符串为试题号码数组
        string[] temp = titles.Split(';');
        // Stays null unless at least one non-empty section is parsed, and the check after the loop
        // depends on that.
        int[] subjectIds = null;
        for (int i = 0; i < temp.Length; i++)
        {
            if ("".Equals(temp[i].Trim()))//如果 temp[i] 为空字符  "" 
            {
                continue;
            }
            string[] temp2 = temp[i].Split(':');//类型|题号1,题号2,题号3
            // temp2[0] holds the theme id and is not used. Only the ids after ':' end up in the
            // query.
            string[] tempIds = temp2[1].Split(',');//字符数组形式题号编号数组
            subjectIds = new int[tempIds.Length];//定义题目编号数组
            for (int j = 0; j < tempIds.Length; j++)
            {
                // Int32.Parse puts only numeric ids into the SQL and throws FormatException on
                // anything else. For "1,2" this adds " subjectID=1 OR  subjectID=2 OR ".
                strSql += " subjectID=" + Int32.Parse(tempIds[j]) + " OR ";
            }
        }

        // A paper without questions (titles empty) has no ids to select.
        if (subjectIds == null)
            return new List<Subject>();
        // Cuts the trailing "OR " (three chars) but leaves a space.
        strSql = strSql.Substring(0, strSql.Length - 3);
        // Closes the group, giving for example "AND( subjectID=1 OR  subjectID=2 )".
        strSql += ")";
        // The generated query has no ORDER BY, so the questions come back in server order.
        return Search(strSql);

    }
    /// <summary>
    /// 查询试题集合
    /// </summary>
    /// <param name="strSql">查询数据的语句</param>
    /// <returns></returns>
    public List<Subject> Search(string strSql)
    {
        // Runs any SQL text whose result has the columns subjectID, courseName, themeType,
        // subjectContent, subjectAnswer, courseChapter, difficultFactor and id. Every caller in
        // this class selects exactly those.
        List<Subject> subjects = new List<Subject>();

        SqlConnection cn = new SqlConnection(_connectionString);
        SqlCommand cmd = new SqlCommand();
        cmd.Connection = cn;
        cmd.CommandText = strSql;
        using (cn)
        {
            cn.Open();
            SqlDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // String columns are trimmed, and a NULL in any of them becomes an empty string.
                string subjectID = reader["subjectID"].ToString().Trim();
                string courseName = reader["courseName"].ToString().Trim();
                string themeType = reader["themeType"].ToString().Trim();
                string subjectContent = reader["subjectContent"].ToString().Trim();
                string subjectAnswer = reader["subjectAnswer"].ToString().Trim();
                string courseChapter = reader["courseChapter"].ToString().Trim();
                string difficultFactor = reader["difficultFactor"].ToString().Trim();
                // The direct cast requires id to be a non-null int column. A NULL here throws
                // InvalidCastException.
                int id = (int)reader["id"];
                subjects.Add(new Subject(subjectID, courseName, themeType, subjectContent, subjectAnswer, courseChapter, difficultFactor, id));
            }
        }
        return subjects;
    }

    /// <summary>
    /// 查询数据
    /// </summary>
    /// <param name="start"></param>
    /// <param name="limit"></param>
    /// <param name="courseName"></param>
    /// <param name="themeType"></param>
    /// <param name="courseChapter"></param>
    /// <returns>Subject对象集合</returns>
    public List<Subject> Search(int start, int limit, string courseName, string themeType, string courseChapter)
    {
        // Null filters become empty, and single quotes are doubled so each value stays inside its
        // LIKE literal.
        courseName = (courseName ?? "").Replace("'", "''");
        themeType = (themeType ?? "").Replace("'", "''");
        courseChapter = (courseChapter ?? "").Replace("'", "''");
        // The inner TOP start query repeats the outer filters, so NOT IN skips the first start
        // rows of the filtered, subjectID-ordered list. For example, start 10 and limit 10 return
        // matches 11–20.
        string strSql = "select TOP " + limit + " subjectID,course.courseName,theme.themeType,subjectContent,"
                            + "subjectAnswer,courseChapter,difficultFactor,subjectStoreRoom.id from course,"
                            + "theme,subjectStoreRoom where course.courseID=subjectStoreRoom.courseID and "
                            + "theme.themeID=subjectStoreRoom.themeID and course.courseName like '%" + courseName
                            + "%' and theme.themeType like '%" + themeType
                            + "%' and courseChapter like '%" + courseChapter
                            + "%' AND subjectStoreRoom.subjectID NOT IN("
                            + "SELECT TOP " + start + " subjectID FROM course,theme,subjectStoreRoom where "
                            + "course.courseID=subjectStoreRoom.courseID and theme.themeID"
                            + "=subjectStoreRoom.themeID and course.courseName like '%"
                            + courseName + "%' and theme.themeType like '%" + themeType
                            + "%' and courseChapter like '%" + courseChapter
                            + "%' ORDER BY subjectID ASC) ORDER BY subjectID ASC";
        return Search(strSql);
    }

    /// <summary>
    /// 获取数据总数
    /// </summary>
    /// <returns></returns>
    public int GetAllCount()
    {
        // Empty filters count every question whose course name and theme type are non-null.
        return GetAllCount("", "");
    }
    /// <summary>
    /// 获取记录条数
    /// </summary>
    /// <returns></returns>
    public int GetAllCount(string courseName, string themeType)
    {
        courseName = (courseName ?? "").Replace("'", "''");
        themeType = (themeType ?? "").Replace("'", "''");
        // Only course name and theme type filter this count; courseChapter is not part of it.
        string strSql = "SELECT COUNT(*) FROM course,theme,subjectStoreRoom where course.courseID=subjectStoreRoom.courseID and "
            + "theme.themeID=subjectStoreRoom.themeID and course.courseName like '%" + courseName
                          + "%' and theme.themeType like '%" + themeType + "%' ";

        return SQLHelper.ExecuteSqlScalar(strSql);
    }

    /// <summary>
    /// 添加题型
    /// </summary>
    /// <param name="explain">题型描述</param>
    /// <param name="type">题型名称</param>
    public void AddSubjectType(string explain, string type)
    {
        SqlConnection cn = new SqlConnection(_connectionString);
        SqlCommand cmd = new SqlCommand();
        cmd.Connection = cn;
        // themeExplain and themeType are both bound as parameters. No uniqueness check is made
        // here.
        cmd.CommandText = "INSERT INTO theme(themeExplain,themeType) values(@themeExplain,@themeType)";
        cmd.Parameters.AddWithValue("@themeExplain", explain);
        cmd.Parameters.AddWithValue("@themeType", type);

        using (cn)
        {
            cn.Open();
            cmd.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// 添加试题
    /// </summary>
    /// <param name="newSubject"></param>
    /// <returns></returns>
    public int Insert(Subject newSubject)
    {
        // Stays 0 when any step throws, because the catch block only logs the message.
        int state = 0;
        SqlConnection cn;
        SqlCommand cmd;
        try
        {
            cn = new SqlConnection(_connectionString);
            cmd = new SqlCommand();
            //查询课程课程编号和主题编号
            string courseName = newSubject.CourseName;
            string themeName = newSubject.ThemeName;

            // The cross join of course and theme, filtered by both names, yields at most the
            // matching pairs. If either name is unknown there is no row, Rows[0] throws, and the
            // method returns 0.
            string sqlSelect = "select courseID,themeID from course, theme where courseName=@courseName and themeType=@themeType";
            System.Data.DataSet ds = new System.Data.DataSet();

            SqlDataAdapter da = new SqlDataAdapter(sqlSelect, _connectionString);
            da.SelectCommand.Parameters.AddWithValue("@courseName", courseName ?? "");
            da.SelectCommand.Parameters.AddWithValue("@themeType", themeName ?? "");
            da.Fill(ds, "courseID&themeID");

            string courseID = ds.Tables[0].Rows[0][0].ToString();   //课程编号
            string themeID = ds.Tables[0].Rows[0][1].ToString();    //主题编号

            //查找最大题目编号
            int maxSubjectID = -1;
            sqlSelect = "select max(subjectID) as a from subjectStoreRoom";
            cmd.Connection = cn;
            cmd.CommandText = sqlSelect;
            using (cn)
            {
                cn.Open();
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    string temp = reader["a"].ToString();
                    // A NULL MAX reads back as an empty string through ToString. Otherwise the
                    // stored maximum is cast to int, for example 41, making the new id 42.
                    if (temp.Equals("") || temp == null)
                    {
                        maxSubjectID++;
                    }
                    else
                        maxSubjectID = (int)reader["a"];
                }
                reader.Close();
            }

            //新题目编号
            int subjectID = maxSubjectID + 1;
            //写入题目
            cn = new SqlConnection(_connectionString);
            cmd.Connection = cn;
            cmd.CommandText = "INSERT subjectStoreRoom (subjectID,courseID,themeID,subjectContent,"
                + "subjectAnswer,courseChapter,difficultFactor) VALUES (@subjectID,@courseID,@themeID,"
                + "@subjectContent,@subjectAnswer,@courseChapter,@difficultFactor)";

            cmd.Parameters.AddWithValue("@subjectID", subjectID);
            cmd.Parameters.AddWithValue("@courseID", courseID);
            cmd.Parameters.AddWithValue("@themeID", themeID);
            cmd.Parameters.AddWithValue("@subjectContent", newSubject.SubjectContent);
            cmd.Parameters.AddWithValue("@subjectAnswer", newSubject.SubjectAnswer);
            cmd.Parameters.AddWithValue("@courseChapter", newSubject.CourseChapter);
            cmd.Parameters.AddWithValue("@difficultFactor", newSubject.DifficultFactor);
            using (cn)
            {
                cn.Open();
                //返回添加成功的记录数（0，1）
                state = cmd.ExecuteNonQuery();
            }
        }
        catch (Exception e)
        {
            Console.WriteLine(e.Message);
        }
        return state;
    }
    /// <summary>
    /// 更新试题
    /// </summary>
    /// <param name="subjectToUpdate"></param>
    public int Update(Subject subjectToUpdate)
    {
        int state = 0;
        try
        {
            SqlConnection cn = new SqlConnection(_connectionString);
            

            //查询课程课程编号和主题编号
            string courseName = subjectToUpdate.CourseName;
            string themeName = subjectToUpdate.ThemeName;

            string sqlSelect = "select courseID,themeID from course, theme where courseName=@courseName"
                + " and themeType=@themeType";
            System.Data.DataSet ds = new System.Data.DataSet();

            // Uses the same name-to-id lookup as Insert. An unknown course or theme makes Rows[0]
            // throw, and the method returns 0.
            SqlDataAdapter da = new SqlDataAdapter(sqlSelect, _connectionString);
            da.SelectCommand.Parameters.AddWithValue("@courseName", courseName ?? "");
            da.SelectCommand.Parameters.AddWithValue("@themeType", themeName ?? "");
            da.Fill(ds, "courseID&themeID");
            string courseID = ds.Tables[0].Rows[0][0].ToString();   //课程编号
            string themeID = ds.Tables[0].Rows[0][1].ToString();    //主题编号

            //写入题目
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cn;
            cmd.CommandText = "UPDATE subjectStoreRoom SET courseID=@courseID,themeID=@themeID,"
            + "subjectContent=@subjectContent,subjectAnswer=@subjectAnswer,"
            + "courseChapter=@courseChapter,difficultFactor=@difficultFactor "
            + " WHERE subjectID=@subjectID";
            cmd.Parameters.AddWithValue("@courseID", courseID);
            cmd.Parameters.AddWithValue("@themeID", themeID);
            cmd.Parameters.AddWithValue("@subjectContent", subjectToUpdate.SubjectContent);
            cmd.Parameters.AddWithValue("@subjectAnswer", subjectToUpdate.SubjectAnswer);
            cmd.Parameters.AddWithValue("@courseChapter", subjectToUpdate.CourseChapter);
            cmd.Parameters.AddWithValue("@difficultFactor", subjectToUpdate.DifficultFactor);
            // Only the row with this SubjectID changes. The id itself is never rewritten.
            cmd.Parameters.AddWithValue("@subjectID", subjectToUpdate.SubjectID);
            using (cn)
            {
                cn.Open();
                //返回受影响的记录数（0，1）
                state = cmd.ExecuteNonQuery();
            }
        }
        catch (Exception e)
        {
            Console.WriteLine(e.Message);
        }
        return state;
    }
    /// <summary>
    /// 删除试题
    /// </summary>
    /// <param name="subjectToUpdate"></param>
    public int Delete(Subject subjectToUpdate)
    {
        int state = 0;
        try
        {
            SqlConnection cn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cn;
            cmd.CommandText = "DELETE subjectStoreRoom WHERE subjectID=@subjectID";

            // Only SubjectID is read from the passed Subject. Its other properties are ignored.
            cmd.Parameters.AddWithValue("@subjectID", subjectToUpdate.SubjectID);
            using (cn)
            {
                cn.Open();
                //返回受影响的记录数（0，1）
                state = cmd.ExecuteNonQuery();
            }
        }
        catch (Exception e)
        {
            Console.WriteLine(e.Message);
        }
        return state;
    }
}
