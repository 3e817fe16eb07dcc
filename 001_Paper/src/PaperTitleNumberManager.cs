/*
 * Records question types for a paper. It adds to the stored count when the type already exists, or
 * inserts a new type row when it does not, and writes the question content to paper information in
 * both cases.
 */
using Paper.BusinessObject;

public class PaperTitleNumberManager
{
    private PaperTitleNumberDAO paperTitleNumberDao;

    private PaperInformationDAO paperInformationDao;

    public PaperTitleNumberManager()
    {
        this.paperTitleNumberDao = new PaperTitleNumberDAO();
        this.paperInformationDao = new PaperInformationDAO();
    }

    /// <summary>
    /// The existence check uses newPaperTitleNumber.PaperID, while the content write uses the
    /// separate courseId and paperId arguments.
    /// </summary>
    public void AddTitle(PaperTitleNumber newPaperTitleNumber, string courseId, int paperId)
    {
        //检查试题类型是否已存在
        bool isExist = this.HasThisType(newPaperTitleNumber.PaperID,newPaperTitleNumber.TitleType);
        // An existing type has TitleNumber added to its stored count through AddTitleNumber. It is
        // not overwritten.
        if (isExist)
        {
            this.UpdateNumber(newPaperTitleNumber.TitleType, newPaperTitleNumber.TitleNumber, newPaperTitleNumber.PaperID);
            //将题目内容写入paperInformation
            paperInformationDao.UpdateTitles(newPaperTitleNumber, courseId, paperId);
        }
        else
        {
            this.Insert(newPaperTitleNumber);
            //将题目内容写入paperInformation
            paperInformationDao.UpdateTitles(newPaperTitleNumber, courseId, paperId);
        }

    }

    public int Insert(PaperTitleNumber newPaperTitleNumber)
    {
        return this.paperTitleNumberDao.Insert(newPaperTitleNumber);
    }

    public bool HasThisType(int parentId,string titleType)
    {
        // A type counts as present only when its stored number is above zero, so a stored 0 leads
        // AddTitle to insert a new row.
        if (this.paperTitleNumberDao.GetTitleNumberByType(parentId, titleType) > 0)
        {
            return true;
        }
        return false;
    }

    public void UpdateNumber(string titleType, int titleNumber, int parentId)
    {
        this.paperTitleNumberDao.AddTitleNumber(titleType, titleNumber, parentId);
    }
}
