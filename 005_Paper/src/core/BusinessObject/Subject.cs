/*
 * Holds one question record: its ID, course name, theme, content, answer, chapter and difficulty,
 * all as strings, plus an integer id. The two full constructors differ only in whether they set
 * id, and the empty one leaves every field unset. The properties read and write the fields
 * directly without validation.
 */
using System;
using System.Data.SqlClient;

namespace core.BusinessObject
{
	/// <summary>
	/// TB_SubjectEntity 的摘要说明
	/// </summary>
    public class Subject
	{		
		private String _subjectID;
		private String _courseName;
        private String _themeName;
        private String _subjectContent;
        private String _subjectAnswer;
        /// <summary>
        /// The chapter is a string here, while Course and PaperTitleNum hold chapters as ints, so
        /// comparing them needs a conversion.
        /// </summary>
        private String _courseChapter;
        private String _difficultFactor;	
        /// <summary>
        /// Integer id held alongside the string SubjectID; this class never links the two.
        /// </summary>
        private int id;
        public Subject()
		{
		}

        public Subject(String subjectID, String courseName, String themeName, String subjectContent, String subjectAnswer, String courseChapter, String difficultFactor, int id)
        {
            _subjectID = subjectID;
            _courseName = courseName;
            _themeName = themeName;
            _subjectContent = subjectContent;
            _subjectAnswer = subjectAnswer;
            _courseChapter = courseChapter;
            _difficultFactor = difficultFactor;
            // The this. prefix is needed because the parameter id hides the field; without it the
            // assignment would copy the parameter onto itself and leave the field 0.
            this.id = id;
        }

        /// <summary>
        /// Same as the eight-argument constructor, but id stays 0 until the Id property is set.
        /// </summary>
        public Subject(String subjectID, String courseName, String themeName, String subjectContent, String subjectAnswer, String courseChapter, String difficultFactor)
        {
            _subjectID = subjectID;
            _courseName = courseName;
            _themeName = themeName;
            _subjectContent = subjectContent;
            _subjectAnswer = subjectAnswer;
            _courseChapter = courseChapter;
            _difficultFactor = difficultFactor;
        }

			/// <summary>
			/// 题目编号(来自 TB_Subject.SubjectID)
			/// </summary>
		public String SubjectID
		{
			get { return _subjectID; }
			set { _subjectID = value; }
		}


			/// <summary>
			/// 课程名称(来自 TB_Subject.CourseName)
			/// </summary>
		public String CourseName
		{
			get { return _courseName; }
			set { _courseName = value; }
		}


			/// <summary>
			/// 主题名称(来自 TB_Subject.ThemeName)
			/// </summary>
		public String ThemeName
		{
			get { return _themeName; }
			set { _themeName = value; }
		}


			/// <summary>
			/// 题目内容(来自 TB_Subject.SubjectContent)
			/// </summary>
		public String SubjectContent
		{
			get { return _subjectContent; }
			set { _subjectContent = value; }
		}


			/// <summary>
			/// 题目答案(来自 TB_Subject.SubjectAnswer)
			/// </summary>
		public String SubjectAnswer
		{
			get { return _subjectAnswer; }
			set { _subjectAnswer = value; }
		}


			/// <summary>
			/// 课程章数(来自 TB_Subject.CourseChapter)
			/// </summary>
		public String CourseChapter
		{
			get { return _courseChapter; }
			set { _courseChapter = value; }
		}


			/// <summary>
			/// 难度系数(来自 TB_Subject.DifficultFactor)
			/// </summary>
		public String DifficultFactor
		{
			get { return _difficultFactor; }
			set { _difficultFactor = value; }
		}


        public int Id
        {
            get { return id; }
            set { id = value; }
        }
		
	}
}
