using Paper.BusinessLogicLayer;
using core.BusinessLogicLayer;
using Subject = core.BusinessObject.Subject;

namespace Paper.Tests
{
    /// <summary>A question bank to compose papers from, added through the managers.</summary>
    internal static class Bank
    {
        public static readonly string[] Types = { "选择题", "填空题", "判断题", "问答题" };

        /// <summary>
        /// Course K01 数据结构, teacher T01 张明, the four types and, of each type in turn, two questions of
        /// difficulty 易 in each of chapters 1 to 3 and one of 难 in chapter 1 (subjectIDs 1 to 28).
        /// </summary>
        public static void Seed()
        {
            new CourseManager().Insert(new BusinessObject.Course { CourseID = "K01", CourseName = "数据结构" });
            new TeacherManager().Insert(new BusinessObject.Teacher { TeacherID = "T01", TeacherName = "张明" });
            SubjectManager subjects = new SubjectManager();
            foreach (string type in Types)
                subjects.AddSubjectType(type + "说明", type);
            foreach (string type in Types)
            {
                for (int chapter = 1; chapter <= 3; chapter++)
                    for (int n = 1; n <= 2; n++)
                        subjects.Insert(new Subject(null, "数据结构", type, type + chapter + "-" + n, "答" + type + chapter + "-" + n, chapter.ToString(), "易"));
                subjects.Insert(new Subject(null, "数据结构", type, type + "难", "答" + type + "难", "1", "难"));
            }
        }
    }
}
