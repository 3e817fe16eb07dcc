/*
 * Business layer for courses that passes each call to one CourseDAO created in the constructor.
 * The paging method turns one page of courses into a JsonHelper string that also carries the total
 * number of courses.
 */
using System.Collections.Generic;
using Paper.BusinessObject;
using Paper.BusinessLogicLayer;
using Paper.DataAccessLayer;
using Sky.Darkness.Commons.Util;

namespace Paper.BusinessLogicLayer
{
    public class CourseManager
    {
        /// <summary>
        /// Created once per manager and used by every method below.
        /// </summary>
        private CourseDAO courseDao;
        public CourseManager()
        {
            courseDao = new CourseDAO();
        }

        public List<Course> SelectAll()
        {
            return courseDao.SelectAll();
        }

        /// <summary>
        /// start and limit go to the DAO unchanged; this method neither checks nor adjusts them.
        /// </summary>
        public string SearchPaging(int start,int limit)
        {
            JsonHelper jsonObj = new JsonHelper();
            jsonObj.Success = true;

            List<Course> courseList = courseDao.SearchPaging(start, limit);
            // Each course becomes one item: its fields are added by name, then ItemOk closes the
            // item before the next course; Id is the only value converted with ToString.
            foreach (Course course in courseList)
            {
                jsonObj.AddItem("DepartmentID", course.DepartmentID);
                jsonObj.AddItem("SpecialtyID", course.SpecialtyID);
                jsonObj.AddItem("CourseID", course.CourseID);
                jsonObj.AddItem("CourseName", course.CourseName);
                jsonObj.AddItem("CourseType", course.CourseType);
                jsonObj.AddItem("Remark", course.Remark);
                jsonObj.AddItem("Id", course.Id.ToString());
                jsonObj.ItemOk();
            }
            // The total counts all courses, not this page. With 25 courses and limit 10, the page
            // holds 10 items while TotalCount is 25.
            jsonObj.TotalCount = courseDao.GetAllCount();

            return jsonObj.ToString();
        }

        public int Update(Course courseToUpdate)
        {
            return courseDao.Update(courseToUpdate);
        }

        public int Insert(Course newCourse)
        {
            return courseDao.Insert(newCourse);
        }

        public int Delete(string courseID)
        {
            return courseDao.Delete(courseID);
        }
    }
}
