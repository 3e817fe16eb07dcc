/*
 * Carries a course name, teacher name, theme type, difficulty and chapter number together. Besides
 * the empty constructor, one constructor fills all five, one fills a single string field chosen by
 * a type code, and one fills only the chapter. Fields a constructor does not fill stay null or 0,
 * and the lower-case properties read and write the same fields with no checks.
 */
using System;
using System.Data.SqlClient;

namespace core.BusinessObject
{
    /// <summary>
    /// Course 的摘要说明
    /// </summary>
    public class Course
    {		
        private String _courseName;
        private String _teacherName;
        private String _themeType;
        private String _difficultFactor;
        private int _courseChapter;

        public Course()
        {

        }

        /// <summary>
        /// Parameters arrive as name, teacher, theme, difficulty, chapter; the assignments run in a
        /// different order, but each value reaches its matching field.
        /// </summary>
        public Course(String courseName, String teacherName, string themeType, string difficultFactor, int courseChapter)
        {
            _courseName = courseName;
            _teacherName = teacherName;
            _difficultFactor = difficultFactor;
            _themeType = themeType;
            _courseChapter = courseChapter;
        }

        /// <summary>
        /// The type code picks which field receives the string: 0 course name, 1 teacher name, 2
        /// theme type, 3 difficulty. Any other code matches no case, so every field stays unset;
        /// for example new Course("x", 2) sets only themeType.
        /// </summary>
        public Course(String courseName,int type)
        {
            switch (type)
            {
                case 0:
                    _courseName = courseName;
                    break;
                case 1:
                    _teacherName = courseName;
                    break;
                case 2:
                    _themeType = courseName;
                    break;
                case 3:
                    _difficultFactor = courseName;
                    break;
            }
        }

        /// <summary>
        /// Sets only the chapter; all four strings stay null.
        /// </summary>
        public Course(int courseChapter)
        {
            _courseChapter = courseChapter;
        }

        /// <summary>
        /// 课程名称(来自 TB_Subject.CourseName)
        /// </summary>
        public String courseName
        {
            get { return _courseName; }
            set { _courseName = value; }
        }


        /// <summary>
        /// 教师名称(来自 TB_Subject.TeacherName)
        /// </summary>
        public String teacherName
        {
            get { return _teacherName; }
            set { _teacherName = value; }
        }


        /// <summary>
        /// 主题类型(来自 TB_Subject.ThemeType)
        /// </summary>
        public String themeType
        {
            get { return _themeType; }
            set { _themeType = value; }
        }


        /// <summary>
        /// 难度系数(来自 TB_Subject.DifficultFactor)
        /// </summary>
        public String difficultFactor
        {
            get { return _difficultFactor; }
            set { _difficultFactor = value; }
        }

        /// <summary>
        /// 课程章数(来自 TB_Subject.CourseChapter)
        /// </summary>
        public int courseChapter
        {
            get { return _courseChapter; }
            set { _courseChapter = value; }
        }
    }
}
