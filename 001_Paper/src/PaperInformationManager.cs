/*
 * Inserts paper information records through one PaperInformationDAO, which the constructor
 * creates.
 */
using Paper.BusinessObject;

public class PaperInformationManager
{
    private PaperInformationDAO paperInformationDao;

    public PaperInformationManager()
    {
        this.paperInformationDao = new PaperInformationDAO();
    }

    public int Insert(PaperInformation newPaperInformation)
    {
        return this.paperInformationDao.Insert(newPaperInformation);
    }
}
