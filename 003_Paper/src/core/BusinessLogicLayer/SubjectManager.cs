/*
 * Business layer for subjects that passes queries and writes to one SubjectDataAccess and turns
 * lists of subjects into XML strings. SearchPaging and GetTitles write the same row layout inside
 * a dataset element. SearchPaging reports the count of all subjects, while GetTitles reports how
 * many subjects were found for the paper. GetPaper runs the same paper query but returns objects
 * instead of XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security;
using System.Data;
using core.BusinessObject;

namespace core.BusinessLogicLayer
{
    public class SubjectManager
    {
        private SubjectDataAccess subjectDao ;
        public SubjectManager()
        {
            subjectDao = new SubjectDataAccess();
        }
        public DataSet SelectCourseName()
        {
            return subjectDao.SelectCourseName();
        }
        public DataSet SelectType()
        {
            return subjectDao.SelectType();
        }
        public int Insert(Subject objSubject)
        {
            return subjectDao.Insert(objSubject);
        }
        public int Delete(Subject objSubject)
        {
            return subjectDao.Delete(objSubject);
        }
        /// <summary>
        /// 根据条件来得到所有符合条件的List子类，供后期不用转换成Dataview而上，需要时直接就是对象了。
        /// </summary>
        /// <param name="courseName">课程名称</param>
        /// <param name="themeType">题型名称</param>
        /// <param name="courseChapter">课程章节</param>
        /// <returns> List链表</returns>
        public List<Subject> Search(string courseName, string themeType, string courseChapter)
        {
            // All three filter values go to the data layer unchanged; no filtering happens here.
            return subjectDao.Search(courseName, themeType, courseChapter);
        }
        public int GetAllCount()
        {
            return subjectDao.GetAllCount();
        }
        /// <summary>
        /// The output has the shape dataset, then results, then one row per subject. results is the
        /// count of all subjects, so a page of 10 rows out of 57 still reports 57.
        /// </summary>
        public string SearchPaging(int start, int limit)
        {
            StringBuilder str = new StringBuilder();

            str.Append("<dataset>");
            str.Append("<results>" + subjectDao.GetAllCount() + "</results>");
            List<Subject> subjectList = subjectDao.SearchPaging(start,limit);
            foreach (Subject objSubject in subjectList)
            {
                str.Append("<row>");
                // Trim is called on every text field, so none may be null. SubjectID is written
                // without escaping.
                str.Append("<subjectID>" + objSubject.SubjectID.Trim() + "</subjectID>");
                // SecurityElement.Escape turns &, <, >, quotes and apostrophes into XML entities,
                // so these characters in names do not break the element structure.
                str.Append("<courseName>" + SecurityElement.Escape(objSubject.CourseName.Trim()) + "</courseName>");
                str.Append("<themeName>" + SecurityElement.Escape(objSubject.ThemeName.Trim()) + "</themeName>");
                // Content and answer go into CDATA sections instead of being escaped, so any
                // markup in them reaches the reader as raw text. The text must not contain ]]>,
                // because that would end the section early.
                str.Append("<subjectContent><![CDATA[" + objSubject.SubjectContent.Trim() + "]]></subjectContent>");
                str.Append("<subjectAnswer><![CDATA[" + objSubject.SubjectAnswer.Trim() + "]]></subjectAnswer>");
                str.Append("<courseChapter>" + SecurityElement.Escape(objSubject.CourseChapter.Trim()) + "</courseChapter>");
                str.Append("<difficultFactor>" + SecurityElement.Escape(objSubject.DifficultFactor.Trim()) + "</difficultFactor>");
                // The tag is Id here, but GetTitles writes lower-case id, so readers of the two
                // outputs must match the tag names separately.
                str.Append("<Id>" + objSubject.Id.ToString() + "</Id>");
                str.Append("</row>");
            }
            str.Append("</dataset>");

            return str.ToString();
        }
        /// <summary>
        /// 获得试卷信息.
        /// </summary>
        /// <param name="paperId">试卷编号</param>
        /// <returns>试卷信息</returns>
        public List<Subject> GetPaper(int paperId)
        {
            // Uses the same SearchTitles query as GetTitles but returns the Subject objects
            // themselves.
            return subjectDao.SearchTitles(paperId);
        }
        /// <summary>
        /// 根据试卷的编号得到试卷的具体信息
        /// </summary>
        /// <param name="paperId">试卷编号</param>
        /// <returns>试卷信息</returns>
        public string GetTitles(int paperId)
        {
            StringBuilder str = new StringBuilder();

            str.Append("<dataset>");
            List<Subject> subjectList = subjectDao.SearchTitles(paperId);
            // Counts only the rows returned for this paper, not a table-wide total.
            str.Append("<results>" + subjectList.Count + "</results>");
            foreach (Subject objSubject in subjectList)
            {
                str.Append("<row>");
                str.Append("<subjectID>" + objSubject.SubjectID.Trim() + "</subjectID>");
                str.Append("<courseName>" + SecurityElement.Escape(objSubject.CourseName.Trim()) + "</courseName>");
                str.Append("<themeName>" + SecurityElement.Escape(objSubject.ThemeName.Trim()) + "</themeName>");
                str.Append("<subjectContent><![CDATA[" + objSubject.SubjectContent.Trim() + "]]></subjectContent>");
                str.Append("<subjectAnswer><![CDATA[" + objSubject.SubjectAnswer.Trim() + "]]></subjectAnswer>");
                str.Append("<courseChapter>" + SecurityElement.Escape(objSubject.CourseChapter.Trim()) + "</courseChapter>");
                str.Append("<difficultFactor>" + SecurityElement.Escape(objSubject.DifficultFactor.Trim()) + "</difficultFactor>");
                str.Append("<id>" + objSubject.Id.ToString() + "</id>");
                str.Append("</row>");
            }
            str.Append("</dataset>");

            return str.ToString();
        }
        public int Update(Subject objSubject)
        {
            return subjectDao.Update(objSubject);
        }
        public void AddSubjectType(string explain, string type)
        {
            subjectDao.AddSubjectType(explain, type);
        }
        public DataSet SearchSubject(string subjectID)
        {
            return subjectDao.SearchSubject(subjectID);
        }
    }
}
