/*
 * Drives building an exam paper. It draws questions one type at a time and remembers which types
 * have been drawn. It then writes the paper header and its type rows, or an uploaded document, as
 * SQL inserts that return status messages. The data-access object and the drawn-type list live in
 * fields, so the order of calls on one instance matters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using core.DataAccessLayer;
using core.BusinessObject;
using System.Collections;


namespace core.BusinessLogicLayer
{
    public class PaperLogicManager
    {
        /// <summary>
        /// Question types drawn so far for the current paper. The list is cleared when a new paper
        /// is started and grows only when a draw succeeds.
        /// </summary>
        private List<PaperTitleNum> list = new List<PaperTitleNum>();
        private DataSet ds = new DataSet();
        /// <summary>
        /// Holds the last result of getarr.
        /// </summary>
        private ArrayList arrds=new ArrayList();
        private PaperLogicDataAccess paperLogicDataAccess = new PaperLogicDataAccess();
        public PaperLogicManager() { 
        
        }

        public ArrayList getarr()
        {
            arrds = paperLogicDataAccess.getlist();
            return arrds;
        }

        //判断题型是否已经存在，进行试卷的题型出题
        public string paperMainLogic(PaperTitleNum paperTitleNum, PaperHeadInfo paperHeadInfo, ArrayList arr, bool flag) {
            int n = 0;
            ds=(DataSet)arr[1];
            string str;
            //章节号判断
            if (paperTitleNum.courseChapterFrom >= paperTitleNum.courseChapterTo) {
                return "起始章节落后于末章节，不合理，请重新填充";
            }
            // When flag is true, questions are being added to an existing paper. A type already
            // present as a table name in arr[1] is refused, so arr must hold a DataSet at index 1.
            if (flag==true) {
                for (; n < ds.Tables.Count; n++)
                {
                    if (paperTitleNum.titleType.Equals(ds.Tables[n].TableName))
                        return "该题型已存在，如果要在该题型上继续添加的话，请点击添加按钮，否则请重新选择题型！！！";
                }
            }
            else list.Clear();//新建试卷，已抽题型清空
            // For a new paper, list is empty and n is 0, so the check passes. When adding, n
            // equals the number of tables scanned; if that is below list.Count, no draw happens
            // and the success message is returned.
            if (n >= list.Count)
            {
                //题型编号解析
                paperTitleNum = PaperLogicDataAccess.getThemeTypeID(paperTitleNum);
                //对该题型进行拆解出题
                str = paperLogicDataAccess.getTheme(paperTitleNum, paperHeadInfo, arr, flag);
                //最后需要回调的值
                if (str == "试题已经成功获取"){
                    list.Add(paperTitleNum);
                }else{
                    return str;
                }
            }
            //成功返回值
            return "试题已经成功获取";
        }

        //paper全局试题题型获取与填充，预留
        public bool paperThemeLogic() {
            return false;
        }
   
        //写入试卷信息的Logic
        public string insertPaperInfo(PaperHeadInfo paperHeadInfo, PaperInfo paperInfo,List<PaperTitleNum> list) {
            string str=("insert into paperInformation (paperID,teacherID,courseID,suitSpecialty,testType,paperTime) values(" + paperHeadInfo.paperID + ",'" + EscapeSqlText(paperHeadInfo.teacherID) + "','" + EscapeSqlText(paperHeadInfo.courseID) + "','" + EscapeSqlText(paperInfo.suitSpecialty) + "','" + EscapeSqlText(paperInfo.testType) + "','" + EscapeSqlText(paperInfo.paperTime) + "')");
            string flag = paperLogicDataAccess.setData(str);
            for (int i = 0; i < list.Count; i++){
                PaperTitleNum ptn = list[i];
                str = ("insert into paperTitleNumber values(" + paperHeadInfo.paperID + ",'"+EscapeSqlText(paperHeadInfo.teacherID)+"','" + EscapeSqlText(ptn.titleType) + "','" + EscapeSqlText(ptn.titleNumber) + "','" + EscapeSqlText(ptn.difficultFactor) + "'," + ptn.courseChapterFrom + "," + ptn.courseChapterTo + ")");
                string result = paperLogicDataAccess.setData(str);
                if (flag == "数据写入成功") flag = result;
            }
            return flag;
        }

        public PaperHeadInfo getPaperHeadInfoID(PaperHeadInfo paperHeadInfo) {
            return PaperLogicDataAccess.getID(paperHeadInfo);
        }

        //转化文件为Byte[]
        public byte[] get_Byte(string fileName)
        {
            // The whole file is read into an array sized from its length. Convert.ToInt32 throws
            // OverflowException for a file longer than int.MaxValue bytes.
            FileInfo fileInfo = new FileInfo(fileName);
            using (FileStream fs = fileInfo.OpenRead())
            {
                byte[] bytes = new byte[fs.Length];
                fs.Read(bytes, 0, Convert.ToInt32(fs.Length));
                return bytes;
            }
        }

        /// <summary>
        /// 写入本地的试卷文档数据：试卷信息写入paperInformation表，文档转换为二进制格式写入paper表
        /// </summary>
        public string set_Paper(PaperHeadInfo paperHeadInfo, PaperInfo paperInfo, Byte[] bytes) {
            string str=("insert into paperInformation (paperID,teacherID,courseID,suitSpecialty,testType,paperTime) values(" + paperHeadInfo.paperID + ",'" + EscapeSqlText(paperHeadInfo.teacherID) + "','" + EscapeSqlText(paperHeadInfo.courseID) + "','" + EscapeSqlText(paperInfo.suitSpecialty) + "','" + EscapeSqlText(paperInfo.testType) + "','" + EscapeSqlText(paperInfo.paperTime) + "')");
            string flag = paperLogicDataAccess.setData(str);
            //paper转换doc二进制格式插入
            str = ("insert into paper (paperID,teacherID,courseID,PaperContent) values(" + paperHeadInfo.paperID + ",'" + EscapeSqlText(paperHeadInfo.teacherID) + "','" + EscapeSqlText(paperHeadInfo.courseID) + "',@file)");
            // The document bytes are bound to @file, not written into the SQL text. The header
            // reply wins unless it was the success text.
            string saved = paperLogicDataAccess.setData(bytes,str);
            if (flag == "数据写入成功") flag = saved;
            return flag;
        }

        //SQL字符串中的单引号转义
        private static string EscapeSqlText(object value)
        {
            // Doubles single quotes so that values stay inside their quoted SQL literals; O'Neil
            // becomes O''Neil. A null becomes an empty string through Convert.ToString.
            return Convert.ToString(value).Replace("'", "''");
        }

    }
}
