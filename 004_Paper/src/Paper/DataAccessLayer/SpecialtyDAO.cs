using Paper.BusinessObject;
using Darkness.Commons.DataAccess;

namespace Paper.DataAccessLayer
{
    /// <summary>
    /// Summary description for SpecialtyDAO
    /// </summary>
    public class SpecialtyDAO : BaseDataAccess<Specialty, string>
    {
        /// <summary>
        /// All storage comes from BaseDataAccess, keyed by string.
        /// </summary>
        public SpecialtyDAO()
        {
        }
    }
}
