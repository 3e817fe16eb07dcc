/*
 * Wraps a TeacherDAO for teacher reads and writes. It filters teachers by department in memory and
 * formats a page of teachers with the total count as a JsonHelper string.
 */
using System.Collections.Generic;
using Paper.BusinessObject;
using Sky.Darkness.Commons.Util;

namespace Paper.BusinessLogicLayer
{
    public class TeacherManager
    {
        private TeacherDAO teacherDao;

        public TeacherManager()
        {
            this.teacherDao = new TeacherDAO();
        }

        public List<Teacher> SelectAll(string departmentID)
        {
            // Loads every teacher and then keeps those whose DepartmentID equals the argument
            // exactly, using ordinal string equality. A null argument matches only teachers whose
            // DepartmentID is null.
            return this.teacherDao.SelectAll().FindAll(teacher => teacher.DepartmentID == departmentID);
        }

        public string SearchPaging(int start, int limit)
        {
            JsonHelper joHelper = new JsonHelper();

            joHelper.Success = true;
            List<Teacher> teachers = this.teacherDao.SearchPaging(start, limit);
            foreach (Teacher teacher in teachers)
            {
                // Each teacher adds six fields, with mostly lower-case keys plus PID, and ItemOk
                // then ends the item.
                joHelper.AddItem("teacherID", teacher.TeacherID);
                joHelper.AddItem("teacherName", teacher.TeacherName);
                joHelper.AddItem("teacherSex", teacher.TeacherSex);
                joHelper.AddItem("postName", teacher.PostName);
                joHelper.AddItem("PID", teacher.PID);
                joHelper.AddItem("id", teacher.Id.ToString());
                joHelper.ItemOk();
            }
            // The count covers all teachers, not only those on the requested page.
            joHelper.TotalCount = teacherDao.GetAllCount();
            return joHelper.ToString();
        }

        public int Update(Teacher teacherToUpdate)
        {
            return this.teacherDao.Update(teacherToUpdate);
        }

        public int Insert(Teacher newTeacher)
        {
            return this.teacherDao.Insert(newTeacher);
        }

        public int Delete(string teacherID)
        {
            return this.teacherDao.Delete(teacherID);
        }
    }
}
