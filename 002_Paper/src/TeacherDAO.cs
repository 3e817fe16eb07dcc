using Darkness.Commons.DataAccess;
using Paper.BusinessObject;

/// <summary>
/// TeacherDAO 的摘要说明
/// </summary>
public class TeacherDAO:BaseDataAccess<Teacher,string>
{
	/// <summary>
	/// Persistence comes from BaseDataAccess keyed by string; this class adds no queries of its
	/// own.
	/// </summary>
	public TeacherDAO()
	{
	}
}
