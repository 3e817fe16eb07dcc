/// <summary>
/// Holds one PaperInformationDAO created in the constructor and passes Insert to it, returning the
/// DAO's int result.
/// </summary>
public class PaperInformationManager
{
    private PaperInformationDAO paperInformationDao;
    public PaperInformationManager()
    {
        paperInformationDao = new PaperInformationDAO();
    }

    public int Insert(PaperInformation newPaperInformation)
    {
        return paperInformationDao.Insert(newPaperInformation);
    }
}
