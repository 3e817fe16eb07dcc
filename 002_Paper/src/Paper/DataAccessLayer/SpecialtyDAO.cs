/*
 * Declares a data-access class for Specialty records, keyed by string, that adds nothing to
 * BaseDataAccess.
 */
using Darkness.Commons.DataAccess;
using Paper.BusinessObject;


namespace Paper.DataAccessLayer
{
    /// <summary>
    /// SpecialtyDAO 的摘要说明
    /// </summary>
    public class SpecialtyDAO : BaseDataAccess<Specialty, string>
    {
        public SpecialtyDAO()
        {
        }
    }
}
