// The example host (stack B): from an empty database made with Paper.sql to a paper printed with
// its answers, as the web application's pages would drive the business logic.
using System;
using System.IO;
using core.BusinessLogicLayer;
using core.BusinessObject;
using Darkness.Commons.DataAccess;
using Paper.BusinessLogicLayer;

public static class Program
{
    public static int Main()
    {
        // paper.db and the printed files go beside the program.
        Directory.SetCurrentDirectory(AppContext.BaseDirectory);
        SQLHelper.ExecuteSqlNonQuery(File.ReadAllText("Paper.sql"));

        new DepartmentManager().Insert(new Paper.BusinessObject.Department { DepartmentID = "D01", DepartmentName = "计算机系" });
        new CourseManager().Insert(new Paper.BusinessObject.Course { DepartmentID = "D01", CourseID = "K01", CourseName = "数据结构" });
        new TeacherManager().Insert(new Paper.BusinessObject.Teacher { DepartmentID = "D01", TeacherID = "T01", TeacherName = "张明" });

        // Of each type: its name, then two questions in chapters 1 and 2, each followed by its answer.
        string[][] bank =
        {
            new[] { "选择题", "栈的特点是？ A.先进先出 B.后进先出", "B", "队列的特点是？ A.先进先出 B.后进先出", "A" },
            new[] { "填空题", "线性表的顺序存储结构称为____。", "顺序表", "树中度为零的结点称为____。", "叶子结点" },
            new[] { "判断题", "栈是一种线性结构。", "√", "二叉树中每个结点的度都为2。", "×" },
            new[] { "问答题", "简述快速排序的基本思想。", "选一个基准，把序列分成不大于和不小于它的两部分，再分别排序。", "简述图的深度优先遍历。", "从一个顶点出发沿一条路径走到底，再回溯到最近的分支继续。" },
        };
        SubjectManager subjects = new SubjectManager();
        foreach (string[] type in bank)
        {
            subjects.AddSubjectType(type[0], type[0]);
            subjects.Insert(new Subject(null, "数据结构", type[0], type[1], type[2], "1", "易"));
            subjects.Insert(new Subject(null, "数据结构", type[0], type[3], type[4], "2", "易"));
        }

        const int paperId = 1;
        new PaperInformationManager().Insert(new PaperInformation { PaperID = paperId, TeacherID = "T01", CourseID = "K01", SuitSpecialty = "软件技术", TestType = "期末考试", PaperTime = "120分钟" });
        PaperTitleNumberManager titles = new PaperTitleNumberManager();
        foreach (string[] type in bank)
            titles.AddTitle(new PaperTitleNumber { PaperID = paperId, TeacherID = "T01", TitleType = type[0], TitleNumber = 2, DifficultFactor = "易", CourseChapterFrom = 1, CourseChapterTo = 2 }, "K01", paperId);
        Console.WriteLine(subjects.GetTitles(paperId));

        // An empty template name is Word's default template.
        WordPages pages = new WordPages(AppContext.BaseDirectory, "", new PaperHeadInfo("张明", "T01", paperId, "数据结构", "K01"), new PaperInfo("软件技术", "期末考试", "120分钟"));
        WordObject word = pages.makeword(subjects.GetPaper(paperId));
        if (!word.Wordflag)
        {
            Console.WriteLine("打印失败");
            return 1;
        }
        Console.WriteLine("试题: " + word.QuestionPath);
        Console.WriteLine("答案: " + word.AnswerPath);
        return 0;
    }
}
