using System.Data.SqlClient;

/// <summary>
///TB_PaperTitleNumberEntity 的摘要说明
/// </summary>
public class PaperTitleNumber
{
	public PaperTitleNumber()
	{
		
	}
	/// <summary>
	/// The key name here is "PaperID", not "Id". This class has no Id property, so PaperID is the
	/// only key value it carries.
	/// </summary>
	public string PrimaryKeyName = "PaperID";
	private int paperID;
	private string teacherID;
	private string titleType;
	/// <summary>
	/// The number of questions of this TitleType on the paper. It is 0 when unset, and nothing here
	/// rejects negative counts.
	/// </summary>
	private int  titleNumber;
	private string difficultFactor;
	/// <summary>
	/// CourseChapterFrom and CourseChapterTo bound the chapter range the questions are drawn from.
	/// Both default to 0, and nothing here checks that From is not greater than To.
	/// </summary>
	private int courseChapterFrom;
	private int courseChapterTo;
	    /// <summary>
        /// 试卷编号(来自 tb_PaperTitleNumber.PaperID)
        /// </summary>
	public int  PaperID
	{
		get { return paperID;}
		set {paperID = value;}
	}

        /// <summary>
        /// 教师编号(来自 tb_PaperTitleNumber.TeacherID)
        /// </summary>
    public string TeacherID
    {
        get { return teacherID; }
        set { teacherID = value; }
    }
	/// <summary>
	/// 题目类型(来自 tb_PaperTitleNumber.TitleType)
	/// </summary>
	public string TitleType
	{
		get {return titleType;}
		set {titleType = value;}
	}
	/// <summary>
	/// 单个类型题目数目(来自 tb_PaperTitleNumber.TitleNumber)
	/// </summary>
	public int  TitleNumber
	{
		get {return titleNumber;}
		set {titleNumber = value;}
	}
        /// <summary>
        ///难度系数(来自 tb_PaperTitleNumber.DifficultFactor)
        /// </summary>
    public string DifficultFactor
    {
        get { return difficultFactor; }
        set { difficultFactor = value; }
    }
        /// <summary>
        /// 开始章节(来自 tb_PaperTitleNumber.CourseChapterFrom)
        /// </summary>

	public int CourseChapterFrom
	{
		get {return courseChapterFrom;}
		set {courseChapterFrom = value;}
	}
	/// <summary>
	///结束章节(来自 tb_PaperTitleNumber.CourseChapterTo)
	/// </summary>
	public int CourseChapterTo
	{
		get {return courseChapterTo;}
		set {courseChapterTo = value;}
	}

}
