/*
 * Builds a paper with two 易 questions of each of the four types and prints it with WordPages into
 * a temporary folder. It then checks the question and answer files whose paths makeword reports.
 * Answers are matched per type by finding the second expected line and checking the line just
 * before it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using core.BusinessLogicLayer;
using core.BusinessObject;
using Xunit;

namespace Paper.Tests
{
    /// <summary>Job 10: print a paper and its answers to Word (stack B).</summary>
    public class WordPagesTests : DatabaseTest
    {
        [Fact]
        public void PrintAPaperAndItsAnswers()
        {
            Bank.Seed();
            new PaperInformationManager().Insert(new PaperInformation { PaperID = 1, TeacherID = "T01", CourseID = "K01" });
            foreach (string type in Bank.Types)
                new PaperTitleNumberManager().AddTitle(new PaperTitleNumber { PaperID = 1, TitleType = type, TitleNumber = 2, DifficultFactor = "易", CourseChapterFrom = 1, CourseChapterTo = 3 }, "K01", 1);
            List<Subject> paper = new SubjectManager().GetPaper(1);
            // A trailing slash is added because the expected file paths are the folder followed
            // directly by the course name.
            string folder = Directory.CreateTempSubdirectory().FullName + "/";

            WordObject word = new WordPages(folder, "", new PaperHeadInfo("张明", "T01", 1, "数据结构", "K01"), new PaperInfo("软件技术", "期末考试", "120分钟")).makeword(paper);

            Assert.True(word.Wordflag);
            Assert.StartsWith(folder + "数据结构(考题)", word.QuestionPath);
            Assert.StartsWith(folder + "数据结构(答案)", word.AnswerPath);
            string questions = File.ReadAllText(word.QuestionPath);
            Assert.Contains("教师：张明  适用专业：软件技术  考试类型：期末考试  考试时间：120分钟", questions);
            string[] answers = File.ReadAllLines(word.AnswerPath);
            foreach (string type in Bank.Types)
            {
                Subject[] ofType = paper.Where(s => s.ThemeName == type).ToArray();
                Assert.Equal(2, ofType.Length);
                Assert.Contains(type + "(共：2题)\n1、" + ofType[0].SubjectContent + "\n2、" + ofType[1].SubjectContent + "\n", questions);
                // 填空题 answers are numbered lines with a tab, 问答题 answers are numbered with a dot,
                // and the other types put a row of numbers above a row of answers.
                string[] answerLines = type == "填空题" ? new[] { "1\t" + ofType[0].SubjectAnswer, "2\t" + ofType[1].SubjectAnswer }
                    : type == "问答题" ? new[] { "1." + ofType[0].SubjectAnswer, "2." + ofType[1].SubjectAnswer }
                    : new[] { "1\t2", ofType[0].SubjectAnswer + "\t" + ofType[1].SubjectAnswer };
                int at = Array.IndexOf(answers, answerLines[1]);
                // Requiring at > 0 ensures there is a line before the match to compare with the
                // first expected line.
                Assert.True(at > 0, type);
                Assert.Equal(answerLines[0], answers[at - 1]);
            }
            Directory.Delete(folder, true);
        }
    }
}
