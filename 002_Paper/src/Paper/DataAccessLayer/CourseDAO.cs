/*
 * Exposes BaseDataAccess's generic record operations for Course entities keyed by a string, and
 * adds no members of its own.
 */
using Darkness.Commons.DataAccess;
using Paper.BusinessObject;


namespace Paper.DataAccessLayer
{
    /// <summary>
    /// CourseDAO 的摘要说明
    /// </summary>
    public class CourseDAO : BaseDataAccess<Course, string>
    {
        public CourseDAO()
        {
        }
    }
}
