/*
 * Reads and writes rows of the Teacher table through hand-written ADO.NET commands, using a
 * connection string loaded once by the static constructor. Each query and write method builds its
 * own SqlConnection and closes it with a using block, while GetAllCount goes through SQLHelper
 * instead. Reads map teacherID, teacherName and departmentID onto new Teacher objects, and the
 * department lookup also maps teachingDepartment. SearchPaging and GetAllCount together let a
 * caller page through the table. Insert, Update and Delete bind every value as a parameter and
 * return nothing.
 */
using System;
using System.Collections.Generic;
using Paper.BusinessObject;
using System.Data.SqlClient;
using System.Configuration;
using Darkness.Commons.DataAccess;

namespace Paper.DataAccessLayer
{
    public class TeacherDAO_bak
    {
        /// <summary>
        /// Set once in the static constructor and shared by every method that opens its own
        /// connection.
        /// </summary>
        private static readonly string _connectionString = string.Empty;

        static TeacherDAO_bak()
        {

            // The key is looked up in the application's appSettings. A missing key gives null,
            // which the check below treats like an empty value.
            _connectionString = ConfigurationManager.AppSettings["GlobalConnectionString"];

            // Throwing in a static constructor makes the first use of any member fail with a
            // TypeInitializationException, so an unconfigured class can never run a query.
            if (string.IsNullOrEmpty(_connectionString))
                throw new Exception("No connection string configured in Web.Config file");
        }

        #region SelectAll

        public static List<Teacher> SelectAll()
        {
            List<Teacher> teachers = new List<Teacher>();

            SqlConnection cn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cn;
            // No ORDER BY, so the rows come back in whatever order the server returns.
            cmd.CommandText = "SELECT teacherID,teacherName,departmentID FROM Teacher";
            using (cn)
            {
                cn.Open();
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    Teacher teacher = new Teacher();
                    // Every column goes through ToString, so a NULL in the database becomes an
                    // empty string rather than null.
                    teacher.TeacherID = reader["teacherID"].ToString();
                    teacher.TeacherName = reader["teacherName"].ToString();
                    teacher.DepartmentID = reader["departmentID"].ToString();
                    teachers.Add(teacher);
                }
            }
            // The list is empty, not null, when the table has no rows.
            return teachers;
        }

        #endregion

        #region SearchPaging
        public static List<Teacher> SearchPaging(int start, int limit)
        {
            List<Teacher> teachers = new List<Teacher>();

            SqlConnection cn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cn;
            // Same TOP/NOT IN scheme as subject paging: start 20, limit 10 yields teachers 21–30
            // by teacherID.
            cmd.CommandText = "SELECT TOP " + limit
               + " teacherID,teacherName,departmentID FROM Teacher "
               + " WHERE teacherID NOT IN( SELECT TOP " + start
               + " teacherID FROM Teacher ORDER BY teacherID ASC) ORDER BY teacherID ASC";
            using (cn)
            {
                cn.Open();
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    Teacher teacher = new Teacher();
                    teacher.TeacherID = reader["teacherID"].ToString();
                    teacher.TeacherName = reader["teacherName"].ToString();
                    teacher.DepartmentID = reader["departmentID"].ToString();
                    teachers.Add(teacher);
                }
            }
            return teachers;
        }
        #endregion

        #region GetAllCount
        /// <summary>
        /// Returns the total row count for the pager. SearchPaging takes no filter, so this count
        /// matches the rows it pages over.
        /// </summary>
        public static int GetAllCount()
        {
            string strSql = "SELECT COUNT(*) FROM Teacher";
            return SQLHelper.ExecuteSqlScalar(strSql);
        }
        #endregion

        #region SelectAllBYDepartment
        public static List<Teacher> SelectAll(string departmentID)
        {
            List<Teacher> teachers = new List<Teacher>();

            // A null department returns an empty list without touching the database. An empty
            // string is still queried.
            if (departmentID == null)
                return teachers;
            else
            {
                SqlConnection cn = new SqlConnection(_connectionString);
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cn;
                // departmentID is qualified with the table name because both joined tables have
                // that column. The reader's "departmentID" column below is this
                // teacher.departmentID.
                cmd.CommandText = "SELECT [teacherID], [teacherName], [teachingDepartment], teacher.departmentID, [departmentName] FROM [teacher] JOIN [department]  ON department.departmentID = teacher.departmentID WHERE teacher.departmentID=@departmentID";
                cmd.Parameters.AddWithValue("@departmentID", departmentID);
                using (cn)
                {
                    cn.Open();

                    SqlDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        Teacher teacher = new Teacher();
                        // departmentName is selected, but only these four columns are copied into
                        // the Teacher.
                        teacher.TeacherID = reader["teacherID"].ToString();
                        teacher.TeacherName = reader["teacherName"].ToString();
                        teacher.TeachingDepartment = reader["teachingDepartment"].ToString();
                        teacher.DepartmentID = reader["departmentID"].ToString();
                        teachers.Add(teacher);
                    }
                }
                return teachers;
            }
        }
        #endregion

        #region Insert
        public static void Insert(Teacher newTeacher)
        {
            SqlConnection cn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cn;
            // The teacher ID comes from the caller. Nothing here generates it or checks for an
            // existing row.
            cmd.CommandText = "INSERT Teacher (teacherID,teacherName,departmentID)"
                + " VALUES (@TeacherID,@TeacherName,@DepartmentID)";
            cmd.Parameters.AddWithValue("@TeacherID", newTeacher.TeacherID);
            cmd.Parameters.AddWithValue("@TeacherName", newTeacher.TeacherName);
            cmd.Parameters.AddWithValue("@DepartmentID", newTeacher.DepartmentID);
            using (cn)
            {
                cn.Open();
                cmd.ExecuteNonQuery();
            }
        }
        #endregion

        #region Update
        public static void Update(Teacher teacherToUpdate)
        {
            SqlConnection cn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cn;
            // Matches on TeacherID and rewrites only the name and department. A teacher can't be
            // given a new ID through this method.
            cmd.CommandText = "UPDATE Teacher SET TeacherName=@TeacherName,DepartmentID=@DepartmentID WHERE TeacherID=@TeacherID";
            cmd.Parameters.AddWithValue("@TeacherName", teacherToUpdate.TeacherName);
            cmd.Parameters.AddWithValue("@DepartmentID", teacherToUpdate.DepartmentID);
            cmd.Parameters.AddWithValue("@TeacherID", teacherToUpdate.TeacherID);
            using (cn)
            {
                cn.Open();
                // The affected-row count is discarded, so an ID that matches no row returns
                // without any sign.
                cmd.ExecuteNonQuery();
            }


        }
        #endregion

        #region Delete
        public static void Delete(string teacherID)
        {
            SqlConnection cn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cn;
            // Removes at most the rows whose TeacherID equals the argument. No dependent rows are
            // touched here.
            cmd.CommandText = "DELETE Teacher WHERE TeacherID=@TeacherID";
            cmd.Parameters.AddWithValue("@TeacherID", teacherID);
            using (cn)
            {
                cn.Open();
                cmd.ExecuteNonQuery();
            }

        }
        #endregion
    }
}
