/*
 * Builds bracketed lists of value pairs for picker data: teachers, courses, difficulty factors,
 * question types and chapters. Each method loads its rows, adds a quoted pair with a trailing
 * comma for each row, removes the last comma and closes the bracket, so an empty source gives [].
 */
using System.Collections.Generic;
using core.BusinessObject;
using core.DataAccessLayer;
using Paper.DataAccessLayer;
using Paper.BusinessObject;

namespace core.BusinessLogicLayer
{
    public class PaperManager
    {
        public PaperManager() {

        }
        //获取教师姓名和ID
        public string SelectTeacherName()
        {
            // Pairs have the form ['teacherID','teacherName'] and cover every teacher returned by
            // SelectAll.
            string resultstring = "[";
            TeacherDAO teacherDao = new TeacherDAO();

            List<Teacher> list = teacherDao.SelectAll();
            foreach (Teacher objteacher in list)
            {
                resultstring = resultstring + "['" + objteacher.TeacherID + "','" + objteacher.TeacherName + "'],";
            }
            if (resultstring.EndsWith(","))
                resultstring = resultstring.Substring(0, resultstring.Length - 1);
            resultstring += "]";
            return resultstring;
        }
        //获取难度系数
        public string selectDifficultFactor()
        {
            string resultstring = "[";
            // Course is written with its full namespace because both core.BusinessObject and
            // Paper.BusinessObject are imported, and a bare Course would be ambiguous.
            List<core.BusinessObject.Course> list = courseNameDataAccess.selectDifficultFactor();
            foreach (core.BusinessObject.Course course in list)
            {
                // The factor is both the value and the label, so a factor of 0.5 gives
                // ['0.5','0.5']. selectThemeType and selectCourseChapter repeat their value in the
                // same way.
                resultstring = resultstring + "['" + course.difficultFactor + "','" + course.difficultFactor + "'],";
            }
            if (resultstring.EndsWith(","))
                resultstring = resultstring.Substring(0, resultstring.Length - 1);
            resultstring += "]";
            return resultstring;
        }
        //获取sthemeType
        public string selectThemeType()
        {
            string resultstring = "[";
            List<core.BusinessObject.Course> list = courseNameDataAccess.selectThemeType();
            foreach (core.BusinessObject.Course course in list)
            {
                resultstring = resultstring + "['" + course.themeType + "','" + course.themeType + "'],";
            }
            if (resultstring.EndsWith(","))
                resultstring = resultstring.Substring(0, resultstring.Length - 1);
            resultstring += "]";
            return resultstring;
        }
        //获取courseChapter
        public string selectCourseChapter()
        {
            string resultstring = "[";
            List<core.BusinessObject.Course> list = courseNameDataAccess.selectCourseChapter();
            foreach (core.BusinessObject.Course course in list)
            {
                resultstring = resultstring + "['" + course.courseChapter + "','" + course.courseChapter + "'],";
            }
            if (resultstring.EndsWith(","))
                resultstring = resultstring.Substring(0, resultstring.Length - 1);
            resultstring += "]";
            return resultstring;
        }
        //获取课程名称和编号
        public string SelectCourseName()
        {

            string resultstring = "[";
            CourseDAO courseDao = new CourseDAO();

            // Course data here comes from the Paper.BusinessObject Course through CourseDAO, so
            // each pair is a course ID with its course name.
            List<Paper.BusinessObject.Course> list = courseDao.SelectAll();
            foreach (Paper.BusinessObject.Course course in list)
            {
                resultstring = resultstring + "['" + course.CourseID + "','" + course.CourseName + "'],";
            }
            if (resultstring.EndsWith(","))
                resultstring = resultstring.Substring(0, resultstring.Length - 1);
            resultstring += "]";
            return resultstring;
        }
    }
}
