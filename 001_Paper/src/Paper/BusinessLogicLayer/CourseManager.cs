/*
 * Gives callers course records by delegating to one CourseDAO created in the constructor, and
 * builds the paging reply as a JsonHelper string.
 */
using System.Collections.Generic;
using Paper.BusinessObject;
using Paper.DataAccessLayer;
using Sky.Darkness.Commons.Util;

namespace Paper.BusinessLogicLayer
{
    public class CourseManager
    {
        private CourseDAO courseDao;

        public CourseManager()
        {
            this.courseDao = new CourseDAO();
        }

        public List<Course> SelectAll()
        {
            return this.courseDao.SelectAll();
        }

        public string SearchPaging(int start, int limit)
        {
            JsonHelper joHelper = new JsonHelper();

            joHelper.Success = true;
            // Each course on the requested page is written as one item of seven fields closed by
            // ItemOk. Only Id needs ToString here; the other fields go in as they are read.
            List<Course> courses = this.courseDao.SearchPaging(start, limit);
            foreach (Course course in courses)
            {
                joHelper.AddItem("DepartmentID", course.DepartmentID);
                joHelper.AddItem("SpecialtyID", course.SpecialtyID);
                joHelper.AddItem("CourseID", course.CourseID);
                joHelper.AddItem("CourseName", course.CourseName);
                joHelper.AddItem("CourseType", course.CourseType);
                joHelper.AddItem("Remark", course.Remark);
                joHelper.AddItem("Id", course.Id.ToString());
                joHelper.ItemOk();
            }
            // TotalCount is the count of all courses from its own query, so it stays the same
            // whatever start and limit ask for.
            joHelper.TotalCount = courseDao.GetAllCount();
            return joHelper.ToString();
        }

        public int Update(Course courseToUpdate)
        {
            return this.courseDao.Update(courseToUpdate);
        }

        public int Insert(Course newCourse)
        {
            return this.courseDao.Insert(newCourse);
        }

        public int Delete(string courseID)
        {
            return this.courseDao.Delete(courseID);
        }
    }
}
