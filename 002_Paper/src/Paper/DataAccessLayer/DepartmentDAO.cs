/*
 * Exposes BaseDataAccess's generic record operations for Department entities keyed by a string,
 * and adds no members of its own.
 */
using Darkness.Commons.DataAccess;
using Paper.BusinessObject;


namespace Paper.DataAccessLayer
{
    /// <summary>
    /// DepartmentDAO 的摘要说明
    /// </summary>
    public class DepartmentDAO : BaseDataAccess<Department, string>
    {
        public DepartmentDAO()
        {
        }
    }
}
