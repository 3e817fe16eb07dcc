using Paper.BusinessObject;
using Darkness.Commons.DataAccess;

namespace Paper.DataAccessLayer
{
    /// <summary>
    /// Summary description for ClassesDAO
    /// </summary>
    public class ClassesDAO : BaseDataAccess<Classes, string> 
    {
        /// <summary>
        /// All storage comes from BaseDataAccess, keyed by string.
        /// </summary>
        public ClassesDAO()
        {
        }
    }
}
