// Stand-in for the maker's commons library (Darkness.Commons, not published): the SQL helper,
// called members only, on the setting GlobalConnectionString.
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace Darkness.Commons.DataAccess
{
    public static class SQLHelper
    {
        internal static string ConnectionString
        {
            get { return ConfigurationManager.AppSettings["GlobalConnectionString"]; }
        }

        /// <summary>The first column of the first row, as an int.</summary>
        public static int ExecuteSqlScalar(string sql)
        {
            using (SqlConnection cn = new SqlConnection(ConnectionString))
            {
                cn.Open();
                return Convert.ToInt32(new SqlCommand { Connection = cn, CommandText = sql }.ExecuteScalar());
            }
        }

        /// <summary>The number of rows the statement changed.</summary>
        public static int ExecuteSqlNonQuery(string sql)
        {
            using (SqlConnection cn = new SqlConnection(ConnectionString))
            {
                cn.Open();
                return new SqlCommand { Connection = cn, CommandText = sql }.ExecuteNonQuery();
            }
        }

        public static DataSet ExecuteDataSet(string sql)
        {
            DataSet ds = new DataSet();
            new SqlDataAdapter(sql, ConnectionString).Fill(ds, "Table");
            return ds;
        }
    }
}
