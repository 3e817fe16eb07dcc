/*
 * Loads lookup lists (course names, teacher names, theme types, difficulty factors and chapters)
 * from the database, wrapping each value in a Course object. Each method opens its own connection
 * and reads the rows one by one. Each string list passes a different second constructor argument:
 * 0 for course names, 1 for teacher names, 2 for theme types and 3 for difficulty factors.
 */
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
        /// Read from appSettings when the class is first used and shared by every method.
        /// </summary>
        private static readonly string _connectionString = ConfigurationManager.AppSettings["GlobalConnectionString"];

        #region teacher
        //检索教师姓名
        public static List<Course> selectTeacherName()
        {
            List<Course> courseList = new List<Course>();
            SqlConnection cn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cn;
            cmd.CommandText = "select teacherName from teacher";
            using (cn)
            {
                cn.Open();
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    // The string cast requires teacherName to be non-null. A NULL value throws
                    // InvalidCastException.
                    courseList.Add(new Course((string)reader["teacherName"], 1));
                }
            }
            return courseList;
        }
        #endregion

        #region difficultFactor
        //检索难度系数
        public static List<Course> selectDifficultFactor()
        {
            List<Course> courseList = new List<Course>();
            SqlConnection cn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cn;
            cmd.CommandText = "select difficultFactor from subjectStoreRoom";
            using (cn)
            {
                cn.Open();
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    // Duplicates are removed here in code, while chapters use DISTINCT in SQL. The
                    // loop leaves index at courseList.Count only when no stored factor has the
                    // same text.
                    int index = 0;
                    //判断找所有题目的难度系数是否有重复的，如果有就不管它，如果没有就写入队列
                    for (; index < courseList.Count && !courseList[index].difficultFactor.ToString().Equals(reader["difficultFactor"].ToString()); index++) ;
                    // For example, values "0.5", "0.5", "" and "0.7" yield two entries: the second
                    // "0.5" matches an existing entry and the empty value is skipped.
                    if (!(index >= courseList.Count))
                    {
                        continue;
                    }

                    // A NULL factor reads as an empty string through ToString and is skipped
                    // before the string cast below.
                    if (reader["difficultFactor"].ToString() == null || reader["difficultFactor"].ToString().Equals(""))
                    {
                        continue;
                    }
                    courseList.Add(new Course((string)reader["difficultFactor"], 3));

                }
            }
            return courseList;
        }
        #endregion

        #region theme
        //检索题目的题型
        public static List<Course> selectThemeType()
        {
            List<Course> courseList = new List<Course>();
            SqlConnection cn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cn;
            cmd.CommandText = "select themeType from theme";
            using (cn)
            {
                cn.Open();
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    // No DISTINCT is used, so a repeated theme type appears as many times as it is
                    // stored.
                    courseList.Add(new Course((string)reader["themeType"], 2));
                }
            }
            return courseList;
        }
        #endregion 

        #region course Chapter，课程章节
        //检索课程章节
        public static List<Course> selectCourseChapter()
        {
            List<Course> courseList = new List<Course>();
            SqlConnection cn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cn;
            // DISTINCT removes repeated chapters on the server. The int cast below requires a
            // non-null int column.
            cmd.CommandText = "SELECT DISTINCT courseChapter FROM subjectStoreRoom";
            using (cn)
            {
                cn.Open();
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    courseList.Add(new Course((int)reader["courseChapter"]));
                }
            }
            return courseList;
        }
        #endregion 

        #region course field
        //检索课程名
        public static List<Course> selectCourseName()
        {
            List<Course> courseList = new List<Course>();
            SqlConnection cn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cn;
            cmd.CommandText = "SELECT courseName FROM course";
            using (cn)
            {
                cn.Open();
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    // Course names keep table order. Duplicates are not removed.
                    courseList.Add(new Course((string)reader["courseName"], 0));
                }
            }
            return courseList;
        }
        #endregion 
    }
}
