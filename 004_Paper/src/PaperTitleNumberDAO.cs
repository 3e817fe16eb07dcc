/*
 * Counts rows and adds to a stored count in the paperTitleNumber table for one paper and question
 * type, building raw SQL where only the type text is quoted, through EscapeSqlLiteral.
 */
using Darkness.Commons.DataAccess;
using System.Data.SqlClient;

public class PaperTitleNumberDAO : BaseDataAccess<PaperTitleNumber,string>
{
    public PaperTitleNumberDAO()
	{
	}
    
	 //根据试卷编号和题型查询题目数量
    public int GetTitleNumberByType(int parentId,string titleType)
    {
        string strSql = "SELECT COUNT(*) FROM dbo.paperTitleNumber WHERE titleType='"+EscapeSqlLiteral(titleType)+"' AND paperid="+parentId;
        return SQLHelper.ExecuteSqlScalar(strSql);
    }
    //根据试卷编号将某题型的试卷数量增加number
    public int AddTitleNumber(string titleType,int titleNumber,int paperId)
    {
        // Both ints are concatenated as they stand; titleType "O'x" becomes 'O''x'.
        string strSql = "UPDATE dbo.paperTitleNumber SET titleNumber = titleNumber + " + titleNumber + " WHERE paperId=" + paperId + " AND titleType='"+EscapeSqlLiteral(titleType)+"'";
        return SQLHelper.ExecuteSqlNonQuery(strSql);
    }

    private static string EscapeSqlLiteral(string value)
    {
        // Doubling each single quote keeps the value inside its literal; null passes through.
        return value == null ? null : value.Replace("'", "''");
    }
    
}
