/*
 * Records how many questions of each type a paper holds and keeps the paper's information in step.
 * AddTitle checks for an existing row of the same type on newPaperTitleNumber.PaperID and adds to
 * that row's count if it finds one, or inserts a new row otherwise. In both cases it then calls
 * UpdateTitles with the separately passed courseId and paperId.
 */
using Sky.Darkness.Commons.Util;

public class PaperTitleNumberManager
{
    private PaperTitleNumberDAO paperTitleNumberDao;
    private PaperInformationDAO paperInformationDao;
    public PaperTitleNumberManager()
    {
        paperTitleNumberDao = new PaperTitleNumberDAO();
        paperInformationDao = new PaperInformationDAO();
    }

    /// <summary>
    /// 添加题目
    /// </summary>
    /// <param name="newPaperTitleNumber"></param>
    public void AddTitle(PaperTitleNumber newPaperTitleNumber, string courseId, int paperId)
    {
        // The existence check and the count update use the PaperID carried by the object, while
        // UpdateTitles receives the paperId argument, so the two ids come from different places.
        bool hasThisType = HasThisType(newPaperTitleNumber.PaperID, newPaperTitleNumber.TitleType);
        if (hasThisType)//同种类型存在的情况
        {
            UpdateNumber(newPaperTitleNumber.TitleType, newPaperTitleNumber.TitleNumber, newPaperTitleNumber.PaperID);
            paperInformationDao.UpdateTitles(newPaperTitleNumber, courseId, paperId);
        }
        else//同种类型不存在的情况
        {
            Insert(newPaperTitleNumber);
            paperInformationDao.UpdateTitles(newPaperTitleNumber, courseId, paperId);
        }
    }
    public int Insert(PaperTitleNumber newPaperTitleNumber)
    {
        return paperTitleNumberDao.Insert(newPaperTitleNumber);
    }

    /// <summary>
    /// 查询同种类型的题目是否存在
    /// </summary>
    /// <param name="parentId">试卷ID</param>
    /// <param name="titleType">题目类型</param>
    /// <returns></returns>
    public bool HasThisType(int parentId, string titleType)
    {
        int number = paperTitleNumberDao.GetTitleNumberByType(parentId, titleType);
        // Only a count above zero reports the type as present; a count of zero or less returns
        // false and leads AddTitle to insert a new row.
        if (number > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 更新题目数量
    /// </summary>
    /// <param name="titleType">题目类型</param>
    /// <param name="titleNumber">题目数量</param>
    /// <param name="parentId">试卷ID</param>
    public void UpdateNumber(string titleType, int titleNumber, int parentId)
    {
        paperTitleNumberDao.AddTitleNumber(titleType, titleNumber, parentId);
    }
}
