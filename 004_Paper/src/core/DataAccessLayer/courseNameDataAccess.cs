using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Configuration;
using Paper;
using Paper.DataAccessLayer;
using core.BusinessObject;

namespace core.DataAccessLayer
{
    /// <summary>
    /// Static query helpers that fill selection lists; each call opens its own connection, which
    /// the using block closes before the list is returned.
    /// </summary>
    public class courseNameDataAccess
    {
        public courseNameDataAccess() { }

        /// <summary>
        /// Read once when the type is first used, so a changed setting needs a restart; a missing
        /// key leaves null and the first Open fails.
        /// </summary>
        private static readonly string _connectionString = ConfigurationManager.AppSettings["GlobalConnectionString"];

        //查询老师姓名
        public static List<Course> selectTeacherName()
        {
            // Returns an empty list when the teacher table has no rows.
            List<Course> courseList = new List<Course>();
            // Create a Database object
            using (SqlConnection cnn = new SqlConnection(_connectionString))
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cnn;
                // The cast below throws InvalidCastException on a NULL teacherName, since the
                // reader returns DBNull.
                cmd.CommandText = "select teacherName from teacher";

                cnn.Open();
                //SqlDataReader object and its ExecuteReader method will return the data
                SqlDataReader reader = cmd.ExecuteReader();
                // Use the read method of the DataReader object to obtain a coherent set of rows from the result set
                while (reader.Read())
                {
                    //save each column into a program variable
                    courseList.Add(new Course((string)reader["teacherName"],1));
                }
            }
            return courseList;

        }

        //查询难度系数
        public static List<Course> selectDifficultFactor()
        {
            List<Course> courseList = new List<Course>();
            // Create a Database object
            using (SqlConnection cnn = new SqlConnection(_connectionString))
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cnn;
                // No DISTINCT here, so duplicates are removed in the loop below by comparing
                // string forms.
                cmd.CommandText = "select difficultFactor from subjectStoreRoom";

                cnn.Open();
                //SqlDataReader object and its ExecuteReader method will return the data
                SqlDataReader reader = cmd.ExecuteReader();
                // Use the read method of the DataReader object to obtain a coherent set of rows from the result set
                while (reader.Read())
                {
                    int i;
                    // Linear search for a value already in the list; with n distinct values this
                    // costs O(n) per row.
                    for (i = 0; i < courseList.Count; i++)
                    {
                        if (courseList[i].difficultFactor.ToString().Equals(reader["difficultFactor"].ToString())) break;
                    }
                    // Only reached when no break happened, meaning the value is new.
                    if (i >= courseList.Count)
                    {
                        // Skips empty values, including a NULL column, whose DBNull converts to an
                        // empty string; ToString never returns null here.
                        if (reader["difficultFactor"].ToString() == null || reader["difficultFactor"].ToString().Equals("")) continue;
                        //save each column into a program variable
                        courseList.Add(new Course((string)reader["difficultFactor"],3));
                    }
                }
            }
            return courseList;

        }

        //查询主题分类
        public static List<Course> selectThemeType()
        {
            List<Course> courseList = new List<Course>();
            // Create a Database object
            using (SqlConnection cnn = new SqlConnection(_connectionString))
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cnn;
                // Rows keep database order and duplicates are not removed.
                cmd.CommandText = "select themeType from theme";

                cnn.Open();
                //SqlDataReader object and its ExecuteReader method will return the data
                SqlDataReader reader = cmd.ExecuteReader();
                // Use the read method of the DataReader object to obtain a coherent set of rows from the result set
                while (reader.Read())
                {
                    //save each column into a program variable
                    courseList.Add(new Course((string)reader["themeType"],2));
                }
            }
            return courseList;

        }

        //查询章节
        public static List<Course> selectCourseChapter()
        {
            List<Course> courseList = new List<Course>();
            // Create a Database object
            using (SqlConnection cnn = new SqlConnection(_connectionString))
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cnn;
                // DISTINCT removes repeats; the int cast requires an int column and throws on
                // NULL.
                cmd.CommandText = "SELECT DISTINCT courseChapter FROM subjectStoreRoom";

                cnn.Open();
                //SqlDataReader object and its ExecuteReader method will return the data
                SqlDataReader reader = cmd.ExecuteReader();
                // Use the read method of the DataReader object to obtain a coherent set of rows from the result set
                while (reader.Read())
                {
                    //save each column into a program variable
                    courseList.Add(new Course((int)reader["courseChapter"]));
                }
            }
            return courseList;

        }

        //查询课程名
        public static List<Course> selectCourseName()
        {
            List<Course> courseList = new List<Course>();
            // Create a Database object
            using (SqlConnection cnn = new SqlConnection(_connectionString))
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cnn;
                // A NULL courseName makes the string cast throw.
                cmd.CommandText = "SELECT courseName FROM course";

                cnn.Open();
                //SqlDataReader object and its ExecuteReader method will return the data
                SqlDataReader reader = cmd.ExecuteReader();
                // Use the read method of the DataReader object to obtain a coherent set of rows from the result set
                while (reader.Read())
                {
                    //save each column into a program variable
                    courseList.Add(new Course((string)reader["courseName"],0));
                }
            }
            return courseList;

        }

    }
}
