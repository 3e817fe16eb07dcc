/*
 * Checks how a paper's question list is built. PaperTitleNumberManager.AddTitle records a type
 * count for paper 1 and draws matching questions from the seeded bank. SubjectManager reads the
 * questions back as Subject objects with GetPaper, or as XML with GetTitles. Each test starts from
 * the bank plus a paperInformation row for paper 1 with T01 and K01.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using core.BusinessLogicLayer;
using core.BusinessObject;
using Darkness.Commons.DataAccess;
using Xunit;

namespace Paper.Tests
{
    /// <summary>Job 9: a paper's question list.</summary>
    public class PaperQuestionListTests : DatabaseTest
    {
        private readonly PaperTitleNumberManager titles = new PaperTitleNumberManager();
        private readonly SubjectManager subjects = new SubjectManager();

        public PaperQuestionListTests()
        {
            Bank.Seed();
            Assert.Equal(1, new PaperInformationManager().Insert(new PaperInformation { PaperID = 1, TeacherID = "T01", CourseID = "K01", TestType = "期末考试" }));
        }

        private static PaperTitleNumber Type(string type, int number, string difficulty, int from, int to)
        {
            return new PaperTitleNumber { PaperID = 1, TeacherID = "T01", TitleType = type, TitleNumber = number, DifficultFactor = difficulty, CourseChapterFrom = from, CourseChapterTo = to };
        }

        [Fact]
        public void AddTypesToAPaperAndReadItsQuestions()
        {
            // Chapters 2 to 3 of 选择题 易 hold IDs 3 to 6, so three of those four are drawn, while
            // 问答题 难 has only ID 28.
            titles.AddTitle(Type("选择题", 3, "易", 2, 3), "K01", 1);
            titles.AddTitle(Type("问答题", 1, "难", 1, 3), "K01", 1);

            List<Subject> paper = subjects.GetPaper(1);
            Assert.Equal(4, paper.Count);
            Assert.All(paper, s => Assert.Equal("数据结构", s.CourseName));
            Assert.Equal(3, paper.Count(s => s.ThemeName == "选择题" && s.DifficultFactor == "易" && s.CourseChapter != "1"));
            Assert.Equal("问答题难", paper.Single(s => s.ThemeName == "问答题").SubjectContent);
            XElement xml = XElement.Parse(subjects.GetTitles(1));
            Assert.Equal("4", xml.Element("results").Value);
            // GetTitles gives the row count in results and lists its rows in the same order as
            // GetPaper.
            Assert.Equal(paper.Select(s => s.SubjectID), xml.Elements("row").Select(r => r.Element("subjectID").Value));
        }

        [Fact]
        public void APaperWithoutQuestionsListsNone()
        {
            Assert.Equal("<dataset><results>0</results></dataset>", subjects.GetTitles(1));
        }

        [Fact]
        public void AddingATypeAgainRaisesItsCountAndDrawsOtherQuestions()
        {
            PaperTitleNumber choice = Type("选择题", 2, "易", 1, 2);
            Assert.False(titles.HasThisType(1, "选择题"));
            titles.AddTitle(choice, "K01", 1);
            Assert.True(titles.HasThisType(1, "选择题"));
            // Adding a type already on the paper keeps a single row and raises its count from 2 to
            // 4.
            titles.AddTitle(choice, "K01", 1);
            Assert.Equal(4, SQLHelper.ExecuteSqlScalar("SELECT SUM(titleNumber) FROM paperTitleNumber"));
            Assert.Equal(1, SQLHelper.ExecuteSqlScalar("SELECT COUNT(*) FROM paperTitleNumber"));
            // Of 选择题 易 in chapters 1 and 2 the bank holds four, all now on the paper; none is left to draw.
            Assert.Equal(new[] { "1", "2", "3", "4" }, subjects.GetPaper(1).Select(s => s.SubjectID).OrderBy(id => id));
            // A third add finds no unused question left, and the list stays at four with no
            // repeats.
            titles.AddTitle(choice, "K01", 1);
            Assert.Equal(4, subjects.GetPaper(1).Count);
        }
    }
}
