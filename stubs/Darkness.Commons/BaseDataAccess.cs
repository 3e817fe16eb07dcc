// Stand-in for the maker's commons library (Darkness.Commons, not published): the generic data
// access base, called members only. The table is named as the entity class, the key column by the
// entity's public field PrimaryKeyName, and there is one column per public read/write property.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Darkness.Commons.DataAccess
{
    public class BaseDataAccess<T, TKey> where T : new()
    {
        private static readonly string Table = typeof(T).Name;
        private static readonly string Key = (string)typeof(T).GetField("PrimaryKeyName").GetValue(new T());
        private static readonly PropertyInfo[] Columns =
            typeof(T).GetProperties().Where(p => p.CanRead && p.CanWrite).ToArray();
        private static readonly string ColumnList = string.Join(",", Columns.Select(p => p.Name));

        public List<T> SelectAll()
        {
            return Read("SELECT " + ColumnList + " FROM " + Table + " ORDER BY " + Key);
        }

        /// <summary>Rows start+1 to start+limit in key order.</summary>
        public List<T> SearchPaging(int start, int limit)
        {
            return Read("SELECT TOP " + limit + " " + ColumnList + " FROM " + Table + " WHERE " + Key
                + " NOT IN (SELECT TOP " + start + " " + Key + " FROM " + Table + " ORDER BY " + Key + ") ORDER BY " + Key);
        }

        public int GetAllCount()
        {
            return SQLHelper.ExecuteSqlScalar("SELECT COUNT(*) FROM " + Table);
        }

        /// <summary>A key of 0 is left out, so the database numbers the new row.</summary>
        public int Insert(T entity)
        {
            PropertyInfo[] columns = Columns.Where(p => p.Name != Key || !Equals(p.GetValue(entity), 0)).ToArray();
            return Execute("INSERT INTO " + Table + " (" + string.Join(",", columns.Select(p => p.Name)) + ") VALUES ("
                + string.Join(",", columns.Select(p => "@" + p.Name)) + ")", entity, columns);
        }

        public int Update(T entity)
        {
            PropertyInfo[] columns = Columns.Where(p => p.Name != Key).ToArray();
            return Execute("UPDATE " + Table + " SET " + string.Join(",", columns.Select(p => p.Name + "=@" + p.Name))
                + " WHERE " + Key + "=@" + Key, entity, Columns);
        }

        public int Delete(TKey key)
        {
            using (SqlConnection cn = new SqlConnection(SQLHelper.ConnectionString))
            {
                SqlCommand cmd = new SqlCommand { Connection = cn, CommandText = "DELETE FROM " + Table + " WHERE " + Key + "=@key" };
                cmd.Parameters.AddWithValue("@key", key);
                cn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        private static int Execute(string sql, T entity, PropertyInfo[] columns)
        {
            using (SqlConnection cn = new SqlConnection(SQLHelper.ConnectionString))
            {
                SqlCommand cmd = new SqlCommand { Connection = cn, CommandText = sql };
                foreach (PropertyInfo p in columns)
                    cmd.Parameters.AddWithValue("@" + p.Name, p.GetValue(entity) ?? DBNull.Value);
                cn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        private static List<T> Read(string sql)
        {
            List<T> list = new List<T>();
            using (SqlConnection cn = new SqlConnection(SQLHelper.ConnectionString))
            {
                cn.Open();
                SqlDataReader reader = new SqlCommand { Connection = cn, CommandText = sql }.ExecuteReader();
                while (reader.Read())
                {
                    T entity = new T();
                    foreach (PropertyInfo p in Columns)
                    {
                        object value = reader[p.Name];
                        if (value != DBNull.Value)
                            p.SetValue(entity, p.PropertyType == typeof(byte[]) ? value
                                : Convert.ChangeType(value, p.PropertyType, CultureInfo.InvariantCulture));
                    }
                    list.Add(entity);
                }
            }
            return list;
        }
    }
}
