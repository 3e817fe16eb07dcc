/*
 * Builds two Word documents through Office interop from a list of subjects: a question paper and
 * an answer sheet. makeword groups the subjects by ThemeName into five lists. It calls
 * printfQuestion for each non-empty list to write into oDoc, then adds an answer document and
 * calls printfAnswer for each non-empty list. Both documents are saved under pathdoc with names
 * built from the course name and the date. The shared fields oWord, oDoc, oDocAnswer, tbl and rng
 * carry the interop state between methods, while objWordObject carries the saved paths and the
 * success flag.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Word = Microsoft.Office.Interop.Word;
using core.BusinessObject;
namespace core.BusinessLogicLayer
{
    public partial class WordPages
    {
        /// <summary>
        /// The constructor starts one Word application per instance, and makeword quits it in its
        /// finally block, so each instance serves a single makeword call.
        /// </summary>
        private Word._Application oWord;
        private Word._Document oDoc;
        /// <summary>
        /// Stays null until makeword adds it; the null checks when closing depend on that.
        /// </summary>
        private Word._Document oDocAnswer;
        private Word.Table tbl;
        private Word.Range rng;
        /// <summary>
        /// Passed for every optional COM argument so that Word uses its defaults.
        /// </summary>
        private object oMissing = System.Reflection.Missing.Value;
        /// <summary>
        /// Boxed zero positions passed by ref to Range, so printfAnswer's range always starts at
        /// the beginning of the answer document.
        /// </summary>
        private object start = 0;
        private object end = 0;
        private string pathdoc;//word路径
        private string pathdot;//模版路径
        private PaperHeadInfo objPaperHeadInfo;
        private PaperInfo objPaperInfo;
        private WordObject objWordObject=new WordObject();
        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="_pathdoc">文档路径。</param>
        /// <param name="_pathdot">模板路径。</param>
        /// <param name="_objPaperHeadInfo">试卷头信息。</param>
        /// <param name="_objPaperInfo">试卷信息。</param>
        public WordPages(string _pathdoc, string _pathdot, PaperHeadInfo _objPaperHeadInfo, PaperInfo _objPaperInfo)
        {
            pathdoc = _pathdoc;
            pathdot = _pathdot;
            oWord = new Word.ApplicationClass();
            objPaperHeadInfo = _objPaperHeadInfo;
            objPaperInfo = _objPaperInfo;
        }
        public WordObject makeword(List<Subject> subjectList)
        {
            try
            {
                // printfQuestion writes into oDoc, which this method never opens itself, so oDoc
                // must already refer to an open document when the question loop starts.
                objWordObject = getWordDot2();
                #region 打印试题

                List<Subject> choiceSubject = new List<Subject>();//存放选择题
                List<Subject> fillBlankSubject = new List<Subject>();//存放填空题
                List<Subject> trueFalseSubject = new List<Subject>();//存放判断题
                List<Subject> questionAnswerSubject = new List<Subject>();//存放问答题
                List<Subject> otherSubject = new List<Subject>();//存放其他题型
                List<List<Subject>> dotSubject = new List<List<Subject>>();//存放所有数据
                dotSubject.Add(choiceSubject);
                dotSubject.Add(fillBlankSubject);
                dotSubject.Add(trueFalseSubject);
                dotSubject.Add(questionAnswerSubject);
                dotSubject.Add(otherSubject);
                // Type names are matched exactly with Equals. Any other ThemeName, null included,
                // goes to the last list.
                foreach (Subject item in subjectList)
                    {
                        if ("选择题".Equals(item.ThemeName))
                        {
                            choiceSubject.Add(item);
                        }
                        else if ("填空题".Equals(item.ThemeName))
                        {
                            fillBlankSubject.Add(item);
                        }
                        else if ("判断题".Equals(item.ThemeName))
                        {
                            trueFalseSubject.Add(item);
                        }
                        else if ("问答题".Equals(item.ThemeName))
                        {
                            questionAnswerSubject.Add(item);
                        }
                        else
                        {
                            otherSubject.Add(item);
                        }
                    }
                foreach (List<Subject> item in dotSubject)
                {
                    // Empty groups are skipped because both print methods read qusList[0] for the
                    // section heading.
                    if (item.Count != 0)
                        objWordObject = printfQuestion(item.ToArray());
                }
                    #endregion

                    #region 打印答案
                // The answer document is added only after all question sections are written. If
                // anything before this throws, oDocAnswer stays null and the finally block skips
                // closing it.
                oDocAnswer = oWord.Documents.Add(ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                foreach (List<Subject> item in dotSubject)
                {
                    if (item.Count!=0)
                        objWordObject = printfAnswer(item.ToArray());
                }
                #endregion


                // The parts are joined directly, so pathdoc needs its own trailing separator. For
                // pathdoc out\ and course Math, the file is out\Math(考题) followed by the date as
                // yyyyMMdd and .doc.
                object doc = pathdoc + objPaperHeadInfo.courseName + "(考题)" + DateTime.Now.ToString("yyyyMMdd")+".doc";
                oDoc.SaveAs(ref doc, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                objWordObject.QuestionPath = doc.ToString();


                doc = pathdoc + objPaperHeadInfo.courseName + "(答案)" + DateTime.Now.ToString("yyyyMMdd")+".doc";
                oDocAnswer.SaveAs(ref doc, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                objWordObject.AnswerPath = doc.ToString();
                objWordObject.Wordflag = true;
                }
            catch (Exception e)
            {
                // The result comes back with Wordflag false, and the finally block still closes
                // the documents and quits Word before the method returns.
                objWordObject.Wordflag = false;
                return objWordObject;
            }
            finally
            {
                // Runs on success and on failure. Each document is closed only if it was opened,
                // then Word is quit and oWord can no longer be used.
                oDoc?.Close(ref oMissing, ref oMissing, ref oMissing);
                oDocAnswer?.Close(ref oMissing, ref oMissing, ref oMissing);
                oWord.Quit(ref oMissing, ref oMissing, ref oMissing);
            }
            return objWordObject;
        }
        /// <summary>
        /// 打印试题
        /// </summary>
        /// <param name="qusList">试题数组</param>
        private WordObject printfQuestion(Subject[] qusList)
        {
            try
            {
                Word.Paragraph para1 = oDoc.Content.Paragraphs.Add(ref oMissing);
                para1.Range.Font.Size = 10;//题型字体
                para1.Range.Font.Bold = 1;
                para1.LeftIndent = 0f;
                para1.Range.Font.Bold = 1;
                para1.Range.Text = "\n"+qusList[0].ThemeName + "(共：" + qusList.Length + "题)";
                para1.Format.Alignment = Word.WdParagraphAlignment.wdAlignParagraphLeft;
                para1.Range.InsertParagraphAfter();
                para1.Range.Font.Bold = 0;
                para1.LeftIndent = 6f;
                int questionIndex = 1;//试题下标
                for (int i = 0; i < qusList.Length; i++)
                {
                    para1.Range.Text = questionIndex + "、" + qusList[i].SubjectContent;
                    para1.Range.InsertParagraphAfter();
                    questionIndex++;
                }
            }
            catch (Exception e)
            {
                // The error does not propagate. The answer document and Word are closed here, and
                // the caller receives objWordObject with Wordflag false.
                oDocAnswer?.Close(ref oMissing, ref oMissing, ref oMissing);
                oWord.Quit(ref oMissing, ref oMissing, ref oMissing);
                objWordObject.Wordflag = false;
                return objWordObject;
            }
            return objWordObject;
        }
        /// <summary>
        /// 打印答案信息
        /// </summary>
        /// <param name="qusList">试题信息</param>
        private WordObject printfAnswer(Subject[] qusList)
        {
            try
            {
                string themeName = qusList[0].ThemeName;
                // start and end are both 0, so the heading and table are inserted at the very
                // beginning of the answer document, ahead of anything already there.
                rng = oDocAnswer.Range(ref start, ref end);
                if (themeName.Equals("选择题") || themeName.Equals("判断题"))
                {
                    rng.InsertBefore(themeName + "答案:");
                    rng.Font.Name = "宋体";
                    rng.Font.Size = 10;
                    rng.Font.Bold = 1;
                    rng.InsertParagraphAfter();
                    rng.SetRange(rng.End, rng.End);
                    //设置表格
                    int words1 = qusList.Length;
                    int Num = 10;
                    int colsNum = 1;
                    int rowsNum = 1;
                    // Up to 10 answers fit per pair of rows. For 23 questions colsNum is 10 and
                    // rowsNum is 23/10 = 2, plus 1 for the remainder, giving 3. For 4 questions
                    // colsNum is 4 and rowsNum stays 1.
                    if (words1 > Num)
                    {
                        colsNum = Num;
                        rowsNum = words1 / colsNum;
                        if (words1 % colsNum != 0)
                        {
                            rowsNum++;
                        }

                    }
                    else
                    {
                        colsNum = words1;
                    }
                    // Each line of questions takes two table rows, one for numbers and one for
                    // answers, so 23 questions get a 6 by 10 table.
                    rng.Tables.Add(rng, rowsNum * 2, colsNum, ref oMissing, ref oMissing);
                    // Tables[1] is the first table in the document, which is the one just inserted
                    // at position 0.
                    tbl = oDocAnswer.Tables[1];
                    tbl.Range.Font.Size = 12;
                    tbl.Range.Font.Bold = 0;
                    tbl.Range.Borders.OutsideLineStyle = Word.WdLineStyle.wdLineStyleSingle;//设置表格的外框线
                    tbl.Range.Borders.OutsideLineWidth = Word.WdLineWidth.wdLineWidth050pt;
                    tbl.Range.Cells.Borders.InsideLineStyle = Word.WdLineStyle.wdLineStyleSingle;//设置表格的内框线
                    tbl.Range.Cells.Borders.InsideLineWidth = Word.WdLineWidth.wdLineWidth050pt;
                    tbl.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    tbl.Range.Cells.VerticalAlignment =
                        Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;//设置表格框内容居中
                    //设置列宽度
                    tbl.Columns.PreferredWidthType = Word.WdPreferredWidthType.wdPreferredWidthPoints;
                    tbl.Columns.PreferredWidth = 40.44f;
                    //设置行高度
                    tbl.Rows.HeightRule = Word.WdRowHeightRule.wdRowHeightAtLeast;
                    tbl.Rows.Height = 20.85f;
                    int wordscol = 1;
                    int k = 1;
                    int rows = 1;
                    // wordscol is the 1-based question number, k the column and rows the number
                    // row; when k passes colsNum it wraps to 1 and rows moves down by 2. For 23
                    // questions, numbers 1 to 10 fill rows 1 and 2, 11 to 20 fill rows 3 and 4,
                    // and 21 to 23 fill the first three columns of rows 5 and 6.
                    while (wordscol <= words1)
                    {
                        if (k > colsNum)
                        {
                            k = 1;
                            rows += 2;
                        }
                        tbl.Cell(rows, k).Range.Text = wordscol + "";
                        tbl.Cell(rows + 1, k).Range.Text = qusList[wordscol - 1].SubjectAnswer;
                        tbl.Rows[rows].Shading.ForegroundPatternColor = Word.WdColor.wdColorAutomatic;//设置背景色
                        tbl.Rows[rows].Shading.BackgroundPatternColor = Word.WdColor.wdColorGray15;
                        wordscol++;
                        k++;
                    }

                }
                else if (themeName.Equals("填空题"))
                {
                    rng.InsertBefore(themeName + "答案:");
                    rng.Font.Name = "宋体";
                    rng.Font.Size = 10;
                    rng.Font.Bold = 1;
                    rng.InsertParagraphAfter();
                    rng.SetRange(rng.End, rng.End);
                    //设置表格
                    int rowsNum1 = qusList.Length;
                    int colsNum1 = 2;
                    rng.Tables.Add(rng, rowsNum1, colsNum1, ref oMissing, ref oMissing);
                    tbl = oDocAnswer.Tables[1];
                    tbl.Range.Font.Size = 12;
                    tbl.Range.Font.Bold = 0;
                    tbl.Range.Borders.OutsideLineStyle = Word.WdLineStyle.wdLineStyleSingle;//设置表格的外框线
                    tbl.Range.Borders.OutsideLineWidth = Word.WdLineWidth.wdLineWidth050pt;
                    tbl.Range.Cells.Borders.InsideLineStyle = Word.WdLineStyle.wdLineStyleSingle;//设置表格的内框线
                    tbl.Range.Cells.Borders.InsideLineWidth = Word.WdLineWidth.wdLineWidth050pt;
                    tbl.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    tbl.Range.Cells.VerticalAlignment =
                        Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;//设置表格框内容居中
                    //设置第一列表格的宽度
                    tbl.Columns.PreferredWidthType = Word.WdPreferredWidthType.wdPreferredWidthPoints;
                    tbl.Columns[1].PreferredWidth = 40.44f;
                    tbl.Columns[2].PreferredWidth = 400.44f;
                    tbl.Columns[1].Shading.ForegroundPatternColor = Word.WdColor.wdColorAutomatic;//设置表格的第一列的背景色
                    tbl.Columns[1].Shading.BackgroundPatternColor = Word.WdColor.wdColorGray15;
                    //给tatble添加数据
                    for (int i = 1; i <= rowsNum1; i++)
                    {
                        tbl.Cell(i, 1).Range.Text = i + "";
                        tbl.Cell(i, 2).Range.Text = qusList[i - 1].SubjectAnswer;
                        tbl.Cell(i, 2).Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphLeft;//设置里层的对齐方式
                    }

                }
                else
                {
                    // Appends at the end of the content, using the same heading format as
                    // printfQuestion, then one line per answer written as number, period and
                    // answer text.
                    Word.Paragraph para1 = oDocAnswer.Content.Paragraphs.Add(ref oMissing);
                    para1.Range.Font.Size = 10;//题型字体
                    para1.Range.Font.Bold = 1;
                    para1.LeftIndent = 0f;
                    para1.Range.Text = "\n" + themeName + "(共：" + qusList.Length + "题)";
                    para1.Format.Alignment = Word.WdParagraphAlignment.wdAlignParagraphLeft;
                    para1.Range.InsertParagraphAfter();
                    para1.Range.Font.Bold = 0;
                    for (int i = 1; i <= qusList.Length; i++)
                    {
                        para1.Range.Text = i+"." +qusList[i - 1].SubjectAnswer;
                        para1.Range.InsertParagraphAfter();
                        

                    }
                }
            }
            catch (Exception e)
            {
                // On failure the question document is closed and Word is quit. The caller gets
                // Wordflag false instead of an exception.
                oDoc.Close(ref oMissing, ref oMissing, ref oMissing);
                oWord.Quit(ref oMissing, ref oMissing, ref oMissing);
                objWordObject.Wordflag = false;
                return objWordObject;
            }
            return objWordObject;


        }
    }
}
