using System.Data.SqlClient;

/// <summary>
/// TB_PaperInformationEntity 的摘要说明
/// </summary>
public class PaperInformation
{
    public PaperInformation()
	{
		
	}
    /// <summary>
    /// The key name is "PaperID", and this class has no Id property.
    /// </summary>
    public string PrimaryKeyName = "PaperID";
	private int paperID;
	private string teacherID;
    private string courseID;
    private string suitSpecialty;
	private string testType;
	/// <summary>
	/// The paper time is kept as a string with no date parsing.
	/// </summary>
	private string paperTime;
	/// <summary>
	/// All of the paper's questions are held in one string. Its layout is set by whatever code
	/// writes it.
	/// </summary>
	private string titles;
    /// <summary>
    ///试卷编号(来自tb_PaperInformation.PaperID)
    /// </summary>
	public int  PaperID
	{
		get { return paperID;}
		set {paperID = value;}
	}
        /// <summary>
        /// 教师编号(来自 tb_PaperInformation.TeacherID)
        /// </summary>
    public string TeacherID
    {
        get { return teacherID; }
        set { teacherID = value; }
    }
        /// <summary>
        /// 课程编号(来自 tb_PaperInformation.CourseID)
        /// </summary>
    public string CourseID
    {
        get { return courseID; }
        set { courseID = value; }
    }
        /// <summary>
        /// 适应专业(来自 tb_PaperInformation.SuitSpecialty)
        /// </summary>
    public string SuitSpecialty
    {
        get { return suitSpecialty; }
        set { suitSpecialty = value; }
    }
	/// <summary>
	/// 考试类型(来自tb_PaperInformation.TestType)
	/// </summary>
	public string TestType
	{
		get {return testType;}
		set {testType = value;}
	}
	/// <summary>
	/// 考试时间(来自 tb_PaperInformation.PaperTime)
	/// </summary>
	public string PaperTime
	{
		get {return paperTime;}
		set {paperTime = value;}
	}
	/// <summary>
	/// 试题(来自 tb_PaperInformation.Titles)
	/// </summary>
	public string Titles
	{
		get {return titles;}
		set {titles = value;}
	}
}
