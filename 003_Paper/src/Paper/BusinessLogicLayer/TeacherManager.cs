/*
 * Business layer for teachers. Reads, writes and the JsonHelper page all go through the TeacherDAO
 * built in the constructor, and listing by department is filtered in memory.
 */
using System.Collections.Generic;
using Paper.BusinessObject;
using Paper.BusinessLogicLayer;
using Paper.DataAccessLayer;
using Sky.Darkness.Commons.Util;

namespace Paper.BusinessLogicLayer
{
    public class TeacherManager
    {
        private TeacherDAO teacherDao;
        public TeacherManager()
        {
            teacherDao = new TeacherDAO();
        }

        /// <summary>
        /// Loads every teacher and keeps those whose DepartmentID equals departmentID by ordinal
        /// comparison. A null departmentID matches only teachers with a null DepartmentID, and no
        /// match gives an empty list.
        /// </summary>
        public List<Teacher> SelectAll(string departmentID)
        {
            return teacherDao.SelectAll().FindAll(teacher => teacher.DepartmentID == departmentID);
        }
        
        public string SearchPaging(int start,int limit)
        {
            JsonHelper jsonObj = new JsonHelper();
            jsonObj.Success = true;
            List<Teacher> teacherList = teacherDao.SearchPaging(start, limit);
            // For each teacher, five text fields plus Id as a string form one item, which ItemOk
            // closes. The PID key is upper-case; the others are camel-case.
            foreach (Teacher teacher in teacherList)
            {
                jsonObj.AddItem("teacherID", teacher.TeacherID);
                jsonObj.AddItem("teacherName", teacher.TeacherName);
                jsonObj.AddItem("teacherSex", teacher.TeacherSex);
                jsonObj.AddItem("postName", teacher.PostName);
                jsonObj.AddItem("PID", teacher.PID);
                jsonObj.AddItem("Id", teacher.Id.ToString());
                jsonObj.ItemOk();
            }          
            // Counts all teachers, regardless of start and limit.
            jsonObj.TotalCount = teacherDao.GetAllCount();
            return jsonObj.ToString();
        }
        public int Update(Teacher teacherToUpdate)
        {
            return teacherDao.Update(teacherToUpdate);
        }

        public int Insert(Teacher newTeacher)
        {
            return teacherDao.Insert(newTeacher);
        }
        
        public int Delete(string teacherID)
        {
            return teacherDao.Delete(teacherID);
        }
        
    }
}
