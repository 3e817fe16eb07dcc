/*
 * Covers SubjectManager's handling of single questions and its paged XML list, plus PaperManager's
 * selection lists. Questions name their course by course name, and Insert returns 0 when no course
 * has that name. Each QuestionBankTests case starts with course K01 and the types 选择题 and 填空题,
 * while SelectionListTests uses the shared bank.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using Paper.BusinessLogicLayer;
using core.BusinessLogicLayer;
using Xunit;
using Subject = core.BusinessObject.Subject;

namespace Paper.Tests
{
    /// <summary>Job 6: the question bank, and job 7: the selection lists for composing a paper.</summary>
    public class QuestionBankTests : DatabaseTest
    {
        private readonly SubjectManager manager = new SubjectManager();

        public QuestionBankTests()
        {
            new CourseManager().Insert(new BusinessObject.Course { CourseID = "K01", CourseName = "数据结构" });
            manager.AddSubjectType("四选一", "选择题");
            manager.AddSubjectType("填写空缺", "填空题");
        }

        [Fact]
        public void AddFindPageChangeAndDeleteQuestions()
        {
            Assert.Equal(1, manager.Insert(new Subject(null, "数据结构", "选择题", "栈的特点是？", "A", "1", "易")));
            Assert.Equal(1, manager.Insert(new Subject(null, "数据结构", "填空题", "队列是____结构", "先进先出", "2", "难")));

            DataRow first = manager.SearchSubject("1").Tables["subject"].Rows[0];
            // SearchSubject returns a subject table with no ID column, and the chapter comes back
            // as the number 1.
            Assert.Equal(new object[] { "数据结构", "选择题", "栈的特点是？", "A", 1, "易" }, first.ItemArray);
            // Partial text matches: 数据 finds the course 数据结构 and 填空 finds the type 填空题, leaving
            // only question 2.
            List<Subject> found = manager.Search("数据", "填空", "2");
            Assert.Equal(new[] { "2" }, found.Select(s => s.SubjectID));
            Assert.Equal("先进先出", found[0].SubjectAnswer);
            Assert.Equal(2, manager.GetAllCount());
            // SearchPaging takes the number of rows to skip and the page size, and puts the total
            // count in results.
            XElement page = XElement.Parse(manager.SearchPaging(0, 10));
            Assert.Equal("2", page.Element("results").Value);
            Assert.Equal(new[] { "栈的特点是？", "队列是____结构" }, page.Elements("row").Select(r => r.Element("subjectContent").Value));

            found[0].ThemeName = "选择题";
            Assert.Equal(1, manager.Update(found[0]));
            Assert.Equal("选择题", manager.SearchSubject("2").Tables[0].Rows[0]["themeType"]);
            // Delete takes the Subject found above, after which one question is left.
            Assert.Equal(1, manager.Delete(found[0]));
            Assert.Equal(1, manager.GetAllCount());
            Assert.Equal("数据结构", manager.SelectCourseName().Tables["courseName"].Rows[0][0]);
            Assert.Equal(new object[] { "选择题", "填空题" }, manager.SelectType().Tables["typeName"].Rows.Cast<DataRow>().Select(r => r[0]));
        }

        [Fact]
        public void AQuestionOfAnUnknownCourseIsNotAdded()
        {
            // The refused insert adds no row, so the accepted question that follows is ID 1 and an
            // empty search lists only it.
            Assert.Equal(0, manager.Insert(new Subject(null, "无此课程", "选择题", "?", "A", "1", "易")));
            Assert.Equal(1, manager.Insert(new Subject(null, "数据结构", "选择题", "?", "A", "1", "易")));
            Assert.Equal(new[] { "1" }, manager.Search("", "", "").Select(s => s.SubjectID));
        }

        [Fact]
        public void AQuestionPageStartsAfterTheQuestionsBeforeIt()
        {
            foreach (string content in new[] { "一", "二", "三" })
                manager.Insert(new Subject(null, "数据结构", "选择题", content, "A", "1", "易"));
            // Skipping two of three rows leaves one row on the page, while results still counts
            // all three.
            XElement second = XElement.Parse(manager.SearchPaging(2, 2));
            Assert.Equal("3", second.Element("results").Value);
            Assert.Equal(new[] { "三" }, second.Elements("row").Select(r => r.Element("subjectContent").Value));
        }
    }

    public class SelectionListTests : DatabaseTest
    {
        [Fact]
        public void ListsTeachersCoursesTypesChaptersAndDifficulties()
        {
            Bank.Seed();
            PaperManager manager = new PaperManager();
            // Each list is a string of [id, text] pairs; types use their name for both parts, and
            // each chapter is listed once.
            Assert.Equal("[['T01','张明']]", manager.SelectTeacherName());
            Assert.Equal("[['K01','数据结构']]", manager.SelectCourseName());
            Assert.Equal("[['选择题','选择题'],['填空题','填空题'],['判断题','判断题'],['问答题','问答题']]", manager.selectThemeType());
            Assert.Equal("[['1','1'],['2','2'],['3','3']]", manager.selectCourseChapter());
            // 28 questions hold two difficulties; each is listed once.
            Assert.Equal("[['易','易'],['难','难']]", manager.selectDifficultFactor());
        }
    }
}
