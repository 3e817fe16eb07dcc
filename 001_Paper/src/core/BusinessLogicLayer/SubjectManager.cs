/*
 * Passes subject (question) operations to one SubjectDataAccess and formats subjects as XML
 * datasets. A dataset is either a page of all subjects with the total count, or every subject on
 * one paper with that paper's count.
 */
using System.Data;
using System.Text;
using System.Security;
using System.Collections.Generic;
using core.DataAccessLayer;
using core.BusinessObject;

namespace core.BusinessLogicLayer
{
    public class SubjectManager
    {
        private SubjectDataAccess subjectDao;

        public SubjectManager()
        {
            subjectDao = new SubjectDataAccess();
        }

        public DataSet SelectCourseName()
        {
            return this.subjectDao.SelectCourseName();
        }

        public DataSet SelectType()
        {
            return this.subjectDao.SelectType();
        }

        public int Insert(Subject objSubject)
        {
            return this.subjectDao.Insert(objSubject);
        }

        public int Delete(Subject objSubject)
        {
            return this.subjectDao.Delete(objSubject);
        }

        public List<Subject> Search(string courseName, string themeType, string courseChapter)
        {
            return this.subjectDao.Search(courseName, themeType, courseChapter);
        }

        public int GetAllCount()
        {
            return this.subjectDao.GetAllCount();
        }

        /// <summary>
        /// The result has the shape
        /// &lt;dataset&gt;&lt;results&gt;N&lt;/results&gt;&lt;row&gt;...&lt;/row&gt;...&lt;/dataset&gt;,
        /// with one row per subject on the page.
        /// </summary>
        public string SearchPaging(int start, int limit)
        {
            StringBuilder sbXML = new StringBuilder();
            
            sbXML.Append("<dataset>");
            // results holds the count of all subjects, not of this page, so paging clients can
            // work out the number of pages.
            sbXML.Append("<results>" + subjectDao.GetAllCount() + "</results>");
            List<Subject> subjects = this.subjectDao.SearchPaging(start, limit);
            foreach(Subject subject in subjects)
            {
                sbXML.Append("<row>");
                sbXML.Append("<subjectID>" + subject.SubjectID.Trim() + "</subjectID>");
                // Plain text fields are trimmed and then XML-escaped with SecurityElement.Escape,
                // so & < > and quotes become entities. Every string field must be non-null,
                // because Trim is called on each one.
                sbXML.Append("<courseName>" + SecurityElement.Escape(subject.CourseName.Trim()) + "</courseName>");
                sbXML.Append("<themeName>" + SecurityElement.Escape(subject.ThemeName.Trim()) + "</themeName>");
                // Content and answer are wrapped in CDATA without escaping, so any markup inside
                // them reaches the client as text.
                sbXML.Append("<subjectContent><![CDATA[" + subject.SubjectContent.Trim() + "]]></subjectContent>");
                sbXML.Append("<subjectAnswer><![CDATA[" + subject.SubjectAnswer.Trim() + "]]></subjectAnswer>");
                sbXML.Append("<courseChapter>" + SecurityElement.Escape(subject.CourseChapter.Trim()) + "</courseChapter>");
                sbXML.Append("<difficultFactor>" + SecurityElement.Escape(subject.DifficultFactor.Trim()) + "</difficultFactor>");
                sbXML.Append("<id>" + subject.Id.ToString() + "</id>");
                sbXML.Append("</row>");
            }
            sbXML.Append("</dataset>");
            return sbXML.ToString();
        }

        /// <summary>
        /// Returns the same subject list that GetTitles formats, without building XML.
        /// </summary>
        public List<Subject> GetPaper(int paperId)
        {
            return this.subjectDao.SearchTitles(paperId);
        }

        public string GetTitles(int paperId)
        {
            StringBuilder sbXML = new StringBuilder();

            sbXML.Append("<dataset>");
            List<Subject> subjects = this.subjectDao.SearchTitles(paperId);
            // Here results is the number of subjects found for this paper, unlike SearchPaging,
            // which reports the table total.
            sbXML.Append("<results>" + subjects.Count + "</results>");
            foreach (Subject subject in subjects)
            {
                sbXML.Append("<row>");
                sbXML.Append("<subjectID>" + subject.SubjectID.Trim() + "</subjectID>");
                sbXML.Append("<courseName>" + SecurityElement.Escape(subject.CourseName.Trim()) + "</courseName>");
                sbXML.Append("<themeName>" + SecurityElement.Escape(subject.ThemeName.Trim()) + "</themeName>");
                sbXML.Append("<subjectContent><![CDATA[" + subject.SubjectContent.Trim() + "]]></subjectContent>");
                sbXML.Append("<subjectAnswer><![CDATA[" + subject.SubjectAnswer.Trim() + "]]></subjectAnswer>");
                sbXML.Append("<courseChapter>" + SecurityElement.Escape(subject.CourseChapter.Trim()) + "</courseChapter>");
                sbXML.Append("<difficultFactor>" + SecurityElement.Escape(subject.DifficultFactor.Trim()) + "</difficultFactor>");
                sbXML.Append("<id>" + subject.Id.ToString() + "</id>");
                sbXML.Append("</row>");
            }
            sbXML.Append("</dataset>");
            return sbXML.ToString();
        }

        public int Update(Subject objSubject)
        {
            return this.subjectDao.Update(objSubject);
        }

        public void AddSubjectType(string explain, string type)
        {
            this.subjectDao.AddSubjectType(explain, type);
        }

        public DataSet SearchSubject(string subjectID)
        {
            return this.subjectDao.SearchSubject(subjectID);
        }
    }
}
