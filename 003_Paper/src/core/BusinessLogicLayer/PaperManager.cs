/*
 * Builds strings of [value, label] pairs in single-quoted array syntax for teachers, courses,
 * difficulty factors, question types and chapters. Every method follows the same steps: open with
 * '[', append one pair and a comma per row, trim the final comma and close with ']'. Teacher and
 * course names come from Paper DAOs. The other three lists come from static queries on
 * core.DataAccessLayer.courseNameDataAccess and repeat one field as both value and label.
 */
using System;
using System.Collections.Generic;
using Paper.BusinessObject;
using Paper.DataAccessLayer;

namespace core.BusinessLogicLayer
{
    public class PaperManager
    {
        public PaperManager()
        {
        }

        public string SelectTeacherName()
        {
            string s = "[";
            TeacherDAO td = new TeacherDAO();
            List<Teacher> teacherList = td.SelectAll();
            foreach (Teacher teacher in teacherList)
            {
                // Each teacher becomes ['id','name'] followed by a comma, so two teachers give
                // [['1','A'],['2','B']] once the last comma is trimmed.
                s = s + "['" + teacher.TeacherID + "','" + teacher.TeacherName + "']" + ",";
            }
            // The trailing comma is cut only when at least one row was added; an empty list
            // returns [].
            if (s.EndsWith(","))
                s = s.Substring(0, s.Length - 1);
            s = s + "]";
            return s;
        }
        
        public String selectDifficultFactor()
        {
            string s = "[";
            // This list uses core.BusinessObject.Course from a static query, fully qualified to
            // tell it apart from the Paper.BusinessObject.Course used in SelectCourseName.
            List<core.BusinessObject.Course> courseList = core.DataAccessLayer.courseNameDataAccess.selectDifficultFactor();
            foreach (core.BusinessObject.Course course in courseList)
            {
                // The difficulty serves as both value and label.
                s = s + "['" + course.difficultFactor + "','" + course.difficultFactor + "']" + ",";
            }
            if (s.EndsWith(","))
                s = s.Substring(0, s.Length - 1);
            s = s + "]";
            return s;
        }
        public String selectThemeType()
        {
            string s = "[";
            List<core.BusinessObject.Course> courseList = core.DataAccessLayer.courseNameDataAccess.selectThemeType();
            foreach (core.BusinessObject.Course course in courseList)
            {
                s = s + "['" + course.themeType + "','" + course.themeType + "']" + ",";
            }
            if (s.EndsWith(","))
                s = s.Substring(0, s.Length - 1);
            s = s + "]";
            return s;
        }
        public String selectCourseChapter()
        {
            string s = "[";
            List<core.BusinessObject.Course> courseList = core.DataAccessLayer.courseNameDataAccess.selectCourseChapter();
            foreach (core.BusinessObject.Course course in courseList)
            {
                s = s + "['" + course.courseChapter + "','" + course.courseChapter + "']" + ",";
            }
            if (s.EndsWith(","))
                s = s.Substring(0, s.Length - 1);
            s = s + "]";
            return s;
        }

        public string SelectCourseName()
        {
            string s = "[";
            CourseDAO cd = new CourseDAO();
            List<Course> courseList = cd.SelectAll();
            foreach (Course course in courseList)
            {
                s = s + "['" + course.CourseID + "','" + course.CourseName + "']" + ",";
            }
            if (s.EndsWith(","))
                s = s.Substring(0, s.Length - 1);
            s = s + "]";
            return s;
        }
    }
}
