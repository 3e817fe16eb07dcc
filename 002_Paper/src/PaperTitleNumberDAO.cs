/*
 * Counts and increments per-type question tallies in the paperTitleNumber table through SQLHelper,
 * building each statement as text.
 */
using System;
using Darkness.Commons.DataAccess;

/// <summary>
/// PaperTitleNumberDAO 的摘要说明
/// </summary>
public class PaperTitleNumberDAO : BaseDataAccess<PaperTitleNumber, string>
{
    public PaperTitleNumberDAO()
    {
    }

    /// <summary>
    /// 检测该试卷是否此类型试题数量
    /// </summary>
    /// <param name="parentId">试卷生成</param>
    /// <param name="titleType">试题类型</param>
    /// <returns>存在的数量</returns>
    public int GetTitleNumberByType(int parentId, string titleType)
    {
        // Null becomes empty, and each single quote is doubled so the value stays inside the
        // quoted SQL literal.
        titleType = (titleType ?? "").Replace("'", "''");
        string sql = "SELECT COUNT(*) FROM dbo.paperTitleNumber WHERE titleType='" + titleType + "' AND paperid=" + parentId;
        return SQLHelper.ExecuteSqlScalar(sql);
    }

    /// <summary>
    /// 试卷中每种试题添加数量
    /// </summary>
    /// <param name="titleType">试题类型</param>
    /// <param name="titleNumber">增加数量</param>
    /// <param name="paperId">试卷生成</param>
    /// <returns>修改成功的数量</returns>
    public int AddTitleNumber(string titleType, int titleNumber,int paperId)
    {
        titleType = (titleType ?? "").Replace("'", "''");
        // Adds to the stored tally in place rather than overwriting it. For example, 5 plus
        // titleNumber 3 gives 8. A negative number lowers it. Returns whatever ExecuteSqlNonQuery
        // reports.
        string sql = "UPDATE dbo.paperTitleNumber SET titleNumber = titleNumber + " + titleNumber + " WHERE paperId="+paperId+" AND titleType='" + titleType + "'";
        return SQLHelper.ExecuteSqlNonQuery(sql);
    }   
}
