using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Configuration;
using core.BusinessObject;

namespace core.DataAccessLayer
{
    public class courseNameDataAccess
    {
        /// <summary>
        /// Unlike the other classes, a missing setting is not checked here; it surfaces only when a
        /// connection opens.
        /// </summary>
        private static readonly string _connectionString = ConfigurationManager.AppSettings["GlobalConnectionString"];

        #region teacher
        //<1> 检索教师姓名
        public static List<Course> selectTeacherName()
        {
            // Each Course built here carries a kind code as its second argument: 0 course name, 1
            // teacher, 2 question type, 3 difficulty.
            List<Course> tr = new List<Course>();
            SqlConnection cn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cn;
            cmd.CommandText = "select teacherName from teacher";
            // The using block closes the connection, and with it the open reader, even when a read
            // throws.
            using (cn)
            {
                cn.Open();
                SqlDataReader athrReader = cmd.ExecuteReader();
                while (athrReader.Read())
                {
                    // The cast to string throws on a NULL teacherName, so the column is assumed
                    // non-null.
                    tr.Add(new Course((string)athrReader["teacherName"], 1));
                }
            }
            return tr;
        }
        #endregion

        #region difficulltFactor
        //<5> 检索难度系数
        public static List<Course> selectDifficultFactor()
        {
            List<Course> tr = new List<Course>();
            SqlConnection cn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cn;
            cmd.CommandText = "select difficultFactor from subjectStoreRoom";
            using (cn)
            {
                cn.Open();
                SqlDataReader athrReader = cmd.ExecuteReader();
                while (athrReader.Read())
                {
                    int index = 0;
                    //判断找所有题目的难度系数是否有重复的，如果有就不管它，如果没有就写入队列
                    for (; index < tr.Count && !tr[index].difficultFactor.ToString().Equals(athrReader["difficultFactor"].ToString()); index++) ;
                    // Index below Count means a match was found, so this row repeats a kept value
                    // and is skipped.
                    if (!(index >= tr.Count))
                    {
                        continue;
                    }

                    // ToString never returns null here; a NULL column reads as DBNull, whose text
                    // is empty, so this filters out NULLs and blank strings before the cast below.
                    if (athrReader["difficultFactor"].ToString() == null || athrReader["difficultFactor"].ToString().Equals(""))
                    {
                        continue;
                    }
                    // The string cast requires difficultFactor to be a character column; a numeric
                    // column would throw here.
                    tr.Add(new Course((string)athrReader["difficultFactor"], 3));

                }
            }
            return tr;
        }
        #endregion

        #region theme
        //<2> 检索题目的题型
        public static List<Course> selectThemeType()
        {
            List<Course> tr = new List<Course>();
            SqlConnection cn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cn;
            cmd.CommandText = "select themeType from theme";
            using (cn)
            {
                cn.Open();
                SqlDataReader athrReader = cmd.ExecuteReader();
                while (athrReader.Read())
                {
                    tr.Add(new Course((string)athrReader["themeType"], 2));
                }
            }
            return tr;
        }
        #endregion 

        #region course Chapter，课程章节
        //<4> 检索课程章节
        public static List<Course> selectCourseChapter()
        {
            List<Course> tr = new List<Course>();
            SqlConnection cn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cn;
            // DISTINCT is done by the server here, unlike the client-side de-duplication used for
            // difficulty.
            cmd.CommandText = "SELECT DISTINCT courseChapter FROM subjectStoreRoom";
            using (cn)
            {
                cn.Open();
                SqlDataReader athrReader = cmd.ExecuteReader();
                while (athrReader.Read())
                {
                    // The cast assumes courseChapter is a non-null int column; any NULL chapter
                    // makes the whole call throw.
                    tr.Add(new Course((int)athrReader["courseChapter"]));
                }
            }
            return tr;
        }
        #endregion 

        #region course field
        //<3> 检索课程名
        public static List<Course> selectCourseName()
        {
            List<Course> tr = new List<Course>();
            SqlConnection cn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cn;
            cmd.CommandText = "SELECT courseName FROM course";
            using (cn)
            {
                cn.Open();
                SqlDataReader athrReader = cmd.ExecuteReader();
                while (athrReader.Read())
                {
                    // Kind code 0 marks a course name, matching the codes used in the other
                    // methods.
                    tr.Add(new Course((string)athrReader["courseName"], 0));
                }
            }
            return tr;
        }
        #endregion 
    }
}
