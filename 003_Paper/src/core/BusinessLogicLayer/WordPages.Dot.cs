/*
 * Part of WordPages that opens the question document from the template at pathdot and writes its
 * header. The header is the course name with the exam type, centred in bold, then the teacher,
 * specialty, exam type and time, with a paragraph added after each. The method needs the shared
 * fields oWord, oMissing, objPaperHeadInfo and objPaperInfo to be set first. It leaves oDoc on the
 * new document for the later writing and returns objWordObject as it stands.
 */
using Word = Microsoft.Office.Interop.Word;
namespace core.BusinessLogicLayer
{
    public partial class WordPages
    {
        /// <summary>
        /// 由模板打开试题文档，写入试卷头：课程、教师、适用专业、考试类型、考试时间。
        /// </summary>
        private WordObject getWordDot2()
        {
            object template = pathdot;
            oDoc = oWord.Documents.Add(ref template, ref oMissing, ref oMissing, ref oMissing);
            Word.Paragraph head = oDoc.Content.Paragraphs.Add(ref oMissing);
            head.Range.Font.Size = 14;//标题字体
            head.Range.Font.Bold = 1;
            head.Range.Text = objPaperHeadInfo.courseName + "(" + objPaperInfo.testType + ")";
            head.Format.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
            head.Range.InsertParagraphAfter();
            head.Range.Font.Size = 10;
            head.Range.Font.Bold = 0;
            head.Range.Text = "教师：" + objPaperHeadInfo.teacherName + "  适用专业：" + objPaperInfo.suitSpecialty + "  考试类型：" + objPaperInfo.testType + "  考试时间：" + objPaperInfo.paperTime;
            head.Range.InsertParagraphAfter();
            return objWordObject;
        }
    }
}
