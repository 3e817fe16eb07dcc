/*
 * Assembles exam papers: it draws questions for each requested type, remembers which types were
 * drawn, and writes the paper header, the per-type settings and the finished document to the
 * database. getarr loads the lookup ArrayList whose second entry is the DataSet that
 * paperMainLogic reads, so it runs before paperMainLogic. The list field is state shared between
 * calls to paperMainLogic: a false flag clears it for a new paper and a true flag adds to it.
 * insertPaperInfo and set_Paper build SQL text and pass every string value through sqlText.
 */
using System;
using System.Collections.Generic;
using core.BusinessObject;
using core.DataAccessLayer;
using System.Collections;
using System.Data;
using System.IO;

namespace core.BusinessLogicLayer
{
    /// <summary>
    /// PaperLogicManager 组卷业务类
    /// </summary>
    public class PaperLogicManager
    {
        //添加试题时判断该试题是否已经存在
        List<PaperTitleNum> list = new List<PaperTitleNum>();

        //存放concentrateTestNumberDataSet类型的数据集
        private DataSet ds = new DataSet();

        //将concentrateTestNumberDataSet存入ds 而concentrateTestNumberDataSet除了DataSet还必须存入其他信息
        private ArrayList arrds = new ArrayList();

        //paperLogicDataAccess的引用
        private PaperLogicDataAccess paperLogicDataAccess = new PaperLogicDataAccess();

        //PaperLogicManager无参数构造器
        public PaperLogicManager()
        {
        }

        /// <summary>
        /// 从数据库中获取arrds
        /// </summary>
        /// <returns>ArrayList类型 里面装了很多有用的东西</returns>
        public ArrayList getarr()
        {
            // The loaded list replaces arrds and is also returned, so the field keeps the most
            // recent load.
            arrds = paperLogicDataAccess.getlist();
            return arrds;
        }
        /// <summary>
        /// 组卷业务逻辑方法 获得符合条件的题目
        /// </summary>
        /// <param name="paperTitleNum">paperTitleNum 装备了要获取的各种题目的类型 数量 难度系数两个章节点的int类型对象</param>
        /// <param name="paperHeadInfo">paperHeadInfo装备了试卷号 教师号 课程号的int类型对象</param>
        /// <param name="arr">包括concentrateTestNumberDataSet的DataSet、从数据库中转换而来题型对应表 难度系数对应表 课程结构表 知识点结构表 能力结构表 这五张表的颠倒对应表</param>
        /// <param name="flag">为true时表示在原来的试卷上添加另外一种题型 为false时表示创建一张新的试卷</param>
        /// <returns>返回调用DataAccessLayer的paperLogicDataAccess的getTheme</returns>
        public String paperMainLogic(PaperTitleNum paperTitleNum, PaperHeadInfo paperHeadInfo, ArrayList arr, bool flag)
        {
            // i stays 0 when flag is false; when flag is true, the duplicate loop leaves it equal
            // to the DataSet's table count. For example, two tables against two listed types gives
            // 2 >= 2 and questions are fetched, while a new paper has an empty list and 0 >= 0
            // passes.
            int i = 0;
            //第二项是DataSet类型的concentrateTestNumberDataSet 里面包含了除了题型对应表 难度系数对应表这些表之外的有用的信息
            ds = (DataSet)arr[1];

            //判断章节起始知否正确
            if (paperTitleNum.courseChapterFrom >= paperTitleNum.courseChapterTo)
            {
                // Equal chapters are rejected too, so chapter 3 to 3 fails while 3 to 4 passes.
                return "起始章节落后于末章节，不合理，请重新填充";
            }

            //这个异函数的作用是在判断是在新建试卷时要重复的添加相同类型的试题 这是不合法操作
            if (flag == true)
            {

                // Each table name is compared with the requested type, so a match means that type
                // already has questions on this paper and the request is refused.
                for (; i < ds.Tables.Count; i++)
                {
                    if (paperTitleNum.titleType.Equals(ds.Tables[i].TableName))
                        return "该题型已存在，如果要在该题型上继续添加的话，请点击添加按钮，否则请重新选择题型！！！";
                }
            }
            else
                list.Clear();//创建新试卷时 原来试卷的题型不再算数
            
            //将添加过的同种题型存入list
            if (i >= list.Count)
            {
                // The object returned by getThemeTypeID replaces the argument, and that returned
                // object is the one passed to getTheme and stored in list.
                paperTitleNum = PaperLogicDataAccess.getThemeTypeID(paperTitleNum);//获取题型对应编号

                //调用paperTitleNum的getTheme方法 处理主要业务
                String s = paperLogicDataAccess.getTheme(paperTitleNum, paperHeadInfo, arr, flag);

                //当返回值为"试题已经成功获取"时 才添加进list
                if (s.Equals("试题已经成功获取"))
                {
                    // Only the success message adds the type; any other message goes back to the
                    // caller and list stays unchanged.
                    list.Add(paperTitleNum);
                }
                else
                    return s;
            }
            // Also reached when arr holds fewer types than list (an arr not drawn by this instance)
            // and nothing is fetched.
            return "试题已经成功获取";

        }
        //抽取题目规则的业务方法 始终返回false
        public Boolean paperThemeLogic()
        {
            return false;
        }
        //写入试卷的信息的业务方法
        public String insertPaperInfo(PaperHeadInfo paperHeadInfo, PaperInfo paperInfo, List<PaperTitleNum> list)
        {
            //写入PaperInformation表
            String sql = "insert into paperInformation (paperID,teacherID,courseID,suitSpecialty,testType,paperTime) values(" + paperHeadInfo.paperID + ",'" + sqlText(paperHeadInfo.teacherID) + "','" + sqlText(paperHeadInfo.courseID) + "','" + sqlText(paperInfo.suitSpecialty) + "','" + sqlText(paperInfo.testType) + "','" + sqlText(paperInfo.paperTime) + "')";
            // The header row is written first; paperID is concatenated unquoted as a number, and
            // the other values are quoted after going through sqlText.
            String s = paperLogicDataAccess.setData(sql);

            //写入编排试卷题目的题量 难度系数的表
            for (int i = 0; i < list.Count; i++)
            {
                PaperTitleNum paperTitleNum = list[i];
                // The insert names no columns, so the values must follow the table's column order:
                // paper, teacher, type, number, difficulty, first chapter and last chapter.
                sql = "insert into paperTitleNumber values(" + paperHeadInfo.paperID + ",'" + sqlText(paperHeadInfo.teacherID) + "','" + sqlText(paperTitleNum.titleType) + "','" + sqlText(paperTitleNum.titleNumber) + "','" + sqlText(paperTitleNum.difficultFactor) + "'," + paperTitleNum.courseChapterFrom + "," + paperTitleNum.courseChapterTo + ")";
                String result = paperLogicDataAccess.setData(sql);
                if (s.Equals("数据写入成功"))
                    s = result;
            }
            // The first failure is returned; all inserts are still attempted.
            return s;
        }
        //获取试卷的页面的ID信息
        public PaperHeadInfo getPaperHeadInfoID(PaperHeadInfo paperHeadInfo)
        {
            return PaperLogicDataAccess.getID(paperHeadInfo);
        }
        /// <summary>
        /// 获取要插入的试卷的文档
        /// </summary>
        /// <param name="fileName">路径</param>
        /// <returns>字节流</returns>
        public byte[] get_Byte(string fileName)
        {
            FileInfo file = new FileInfo(fileName);
            using (FileStream filestream = file.OpenRead())
            {
                // The whole file goes into one array sized to its length. Convert.ToInt32 throws
                // OverflowException for a length above Int32.MaxValue, and the using block closes
                // the stream on return or on an exception.
                byte[] bytes = new byte[filestream.Length];
                filestream.Read(bytes, 0, Convert.ToInt32(filestream.Length));
                return bytes;
            }
        }
        /// <summary>
        /// 写入试卷的文档
        /// </summary>
        /// <param name="paperHeadInfo">试卷头信息类</param>
        /// <param name="paperInfo">试卷信息类</param>
        /// <param name="bytes">试卷的字节流</param>
        public string set_Paper(PaperHeadInfo paperHeadInfo, PaperInfo paperInfo, byte[] bytes)
        {
            String sql = "insert into paperInformation (paperID,teacherID,courseID,suitSpecialty,testType,paperTime) values(" + paperHeadInfo.paperID + ",'" + sqlText(paperHeadInfo.teacherID) + "','" + sqlText(paperHeadInfo.courseID) + "','" + sqlText(paperInfo.suitSpecialty) + "','" + sqlText(paperInfo.testType) + "','" + sqlText(paperInfo.paperTime) + "')";
            String s = paperLogicDataAccess.setData(sql);
            // The document bytes enter through the @file placeholder, handed to the setData
            // overload that takes the byte array, rather than being spliced into the text.
            sql = "insert into paper (paperID,teacherID,courseID,PaperContent) values(" + paperHeadInfo.paperID + ",'" + sqlText(paperHeadInfo.teacherID) + "','" + sqlText(paperHeadInfo.courseID) + "',@file)";
            // A failure of either insert is returned; the first one when both fail.
            String saved = paperLogicDataAccess.setData(bytes, sql);
            if (s.Equals("数据写入成功"))
                s = saved;
            return s;
        }
        //转义SQL字符串中的单引号
        private static string sqlText(object value)
        {
            // Doubles each single quote so the value stays inside its quoted SQL literal, so it's
            // becomes it''s; a null value becomes an empty string through Convert.ToString.
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
