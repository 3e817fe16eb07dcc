using Darkness.Commons.DataAccess;
using Model;

/// <summary>
/// PaperInformationDAO 的摘要说明
/// </summary>
public class PaperInformationDAO:BaseDataAccess<PaperInformation,string>
{
	/// <summary>
	/// Persistence comes from BaseDataAccess keyed by string; this class adds no queries of its
	/// own.
	/// </summary>
	public PaperInformationDAO()
	{
	}
}
