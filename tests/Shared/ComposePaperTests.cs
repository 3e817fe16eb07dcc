/*
 * Tests paper composition through PaperLogicManager on a freshly built database that holds the
 * shared 28-question bank. getarr returns a list: its first item lists the question types, and its
 * second is a DataSet to which paperMainLogic adds one table per drawn type. The head's teacher
 * ID, course ID and next paper ID are looked up from the teacher and course names. Calls with
 * false begin a new set of drawn types, and calls with true add to it. The first test also stores
 * the paper's details and type counts, then files byte content under the next paper ID.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using core.BusinessLogicLayer;
using core.BusinessObject;
using Darkness.Commons.DataAccess;
using Xunit;

namespace Paper.Tests
{
    /// <summary>Job 8: compose a paper by question types.</summary>
    public class ComposePaperTests : DatabaseTest
    {
        private const string Drawn = "试题已经成功获取";
        private readonly PaperLogicManager manager = new PaperLogicManager();
        private readonly ArrayList arr;
        private readonly PaperHeadInfo head;

        public ComposePaperTests()
        {
            Bank.Seed();
            // arr is shared by every paperMainLogic call in a test, so its DataSet carries the
            // drawn types from one call to the next.
            arr = manager.getarr();
            head = manager.getPaperHeadInfoID(new PaperHeadInfo { teacherName = "张明", courseName = "数据结构" });
        }

        private DataTableCollection DrawnTables { get { return ((DataSet)arr[1]).Tables; } }

        [Fact]
        public void ComposeStoreAndFileAPaper()
        {
            Assert.Equal(Bank.Types, ((DataTable)arr[0]).Rows.Cast<DataRow>().Select(r => r["themeType"]));
            // With no paper stored yet, the head gets paper ID 1, and T01 and K01 are found from
            // the teacher and course names.
            Assert.Equal((1, "T01", "K01"), (head.paperID, head.teacherID, head.courseID));

            PaperTitleNum choice = new PaperTitleNum("选择题", 3, "易", 1, 3);
            PaperTitleNum blank = new PaperTitleNum("填空题", 4, "易", 1, 2);
            Assert.Equal(Drawn, manager.paperMainLogic(choice, head, arr, false));
            Assert.Equal(Drawn, manager.paperMainLogic(blank, head, arr, true));
            Assert.Equal(new[] { "选择题", "填空题" }, DrawnTables.Cast<DataTable>().Select(t => t.TableName));
            IEnumerable<int> choiceIds = DrawnTables["选择题"].Rows.Cast<DataRow>().Select(r => (int)r["subjectID"]);
            Assert.Equal(3, choiceIds.Distinct().Count());
            // The bank holds six 选择题 of 易 in chapters 1 to 3, subject IDs 1 to 6, so three
            // distinct draws must all fall among them.
            Assert.All(choiceIds, id => Assert.InRange(id, 1, 6));
            // 填空题 has IDs 8 to 14, and its 易 questions in chapters 1 and 2 are exactly 8 to 11, so
            // a request for four draws every one of them, in ID order.
            Assert.Equal(new[] { 8, 9, 10, 11 }, DrawnTables["填空题"].Rows.Cast<DataRow>().Select(r => (int)r["subjectID"]));

            PaperInfo info = new PaperInfo("软件技术", "期末考试", "120分钟");
            Assert.Equal("数据写入成功", manager.insertPaperInfo(head, info, new List<PaperTitleNum> { choice, blank }));
            // The stored row ends in DBNull, because insertPaperInfo leaves the last column of
            // paperInformation unset.
            Assert.Equal(new object[] { 1, "T01", "K01", "软件技术", "期末考试", "120分钟", System.DBNull.Value },
                SQLHelper.ExecuteDataSet("SELECT * FROM paperInformation").Tables[0].Rows[0].ItemArray);
            Assert.Equal(new object[] { "选择题", 3, "填空题", 4 }, SQLHelper.ExecuteDataSet("SELECT titleType,titleNumber FROM paperTitleNumber WHERE paperID=1")
                .Tables[0].Rows.Cast<DataRow>().SelectMany(r => r.ItemArray));

            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, new byte[] { 0xD0, 0xCF, 0, 255, 7 });
            PaperHeadInfo filed = manager.getPaperHeadInfoID(new PaperHeadInfo { teacherName = "张明", courseName = "数据结构" });
            // Once paper 1 is stored, the same lookup gives paper ID 2, and the file content is
            // saved under that ID.
            Assert.Equal(2, filed.paperID);
            Assert.Equal("数据写入成功", manager.set_Paper(filed, info, manager.get_Byte(file)));
            Assert.Equal(File.ReadAllBytes(file), SQLHelper.ExecuteDataSet("SELECT PaperContent FROM paper WHERE paperID=2").Tables[0].Rows[0][0]);
            File.Delete(file);
        }

        [Fact]
        public void ANewPaperDrawsItsTypesAfresh()
        {
            Assert.Equal(Drawn, manager.paperMainLogic(new PaperTitleNum("选择题", 1, "易", 1, 3), head, arr, false));
            // Passing false again clears the earlier 选择题 table, so the true call after it may add
            // 选择题 once more, behind 填空题.
            Assert.Equal(Drawn, manager.paperMainLogic(new PaperTitleNum("填空题", 1, "易", 1, 3), head, arr, false));
            Assert.Equal(Drawn, manager.paperMainLogic(new PaperTitleNum("选择题", 1, "易", 1, 3), head, arr, true));
            Assert.Equal(new[] { "填空题", "选择题" }, DrawnTables.Cast<DataTable>().Select(t => t.TableName));
        }

        [Fact]
        public void AChapterRangeThatDoesNotRunForwardIsRefused()
        {
            // Equal start and end chapters are refused as well, and no table is drawn.
            Assert.Equal("起始章节落后于末章节，不合理，请重新填充", manager.paperMainLogic(new PaperTitleNum("选择题", 1, "易", 2, 2), head, arr, false));
            Assert.Empty(DrawnTables);
        }

        [Fact]
        public void ATypeAlreadyOnThePaperIsRefused()
        {
            Assert.Equal(Drawn, manager.paperMainLogic(new PaperTitleNum("选择题", 1, "易", 1, 3), head, arr, false));
            // The paper already holds 选择题, so a second request for it is refused and the first
            // draw stays at one row.
            Assert.StartsWith("该题型已存在", manager.paperMainLogic(new PaperTitleNum("选择题", 2, "易", 1, 3), head, arr, true));
            Assert.Equal(1, DrawnTables["选择题"].Rows.Count);
        }

        [Fact]
        public void TooFewQuestionsDrawNone()
        {
            Assert.Equal(Drawn, manager.paperMainLogic(new PaperTitleNum("选择题", 1, "易", 1, 3), head, arr, false));
            // Only one 判断题 of 难 exists, in chapter 1, so a request for two is refused and no table
            // is added.
            Assert.Equal("题库中符合条件的判断题只有1道，不足2道，请重新选择", manager.paperMainLogic(new PaperTitleNum("判断题", 2, "难", 1, 3), head, arr, true));
            Assert.Equal(new[] { "选择题" }, DrawnTables.Cast<DataTable>().Select(t => t.TableName));
        }
    }
}
