/// <summary>
/// Summary description for WordObject
/// </summary>
public class WordObject
{
    /// <summary>
    /// Both paths start as null and are stored exactly as given.
    /// </summary>
    private string questionPath;
    private string answerPath;
    /// <summary>
    /// Starts false, so Wordflag reads false until something sets it.
    /// </summary>
    private bool wordflag = false;

    public WordObject()
    {
        
    }

    public string QuestionPath
    {
        get{return questionPath;}
        set{questionPath = value;}
    }

    public string AnswerPath
    {
        get{return answerPath;}
        set{answerPath = value;}
    }

    public bool Wordflag
    {
        get { return wordflag; }
        set { wordflag = value; }
    }      
}
