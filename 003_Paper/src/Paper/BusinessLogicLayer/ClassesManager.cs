/*
 * Serves class records from one ClassesDAO, which the constructor creates and every method shares.
 * SelectAll, Update, Insert and Delete pass straight through and return the DAO's own result,
 * while SearchPaging turns one page of rows into a JSON string for the caller.
 */
using System.Collections.Generic;
using Paper.BusinessObject;
using Paper.DataAccessLayer;
using Sky.Darkness.Commons.Util;

namespace Paper.BusinessLogicLayer
{
    public class ClassesManager
    {
        private ClassesDAO classesDao;
        public ClassesManager()
        {
            classesDao = new ClassesDAO();
        }
        public List<Classes> SelectAll()
        {
            return classesDao.SelectAll();
        }
        /// <summary>
        /// Each class becomes one JSON item: its fields are added, with the numeric ones converted
        /// to strings, and ItemOk is called once per row. TotalCount comes from a separate
        /// GetAllCount query, not from the number of rows on this page.
        /// </summary>
        public string SearchPaging(int start, int limit)
        {
            JsonHelper json = new JsonHelper();
            json.Success = true;
            List<Classes> classesList = classesDao.SearchPaging(start, limit);
            foreach (Classes classes in classesList)
            {
                json.AddItem("SpecialtyID", classes.SpecialtyID);
                json.AddItem("ClassID", classes.ClassID);
                json.AddItem("ClassName", classes.ClassName );
                json.AddItem("ClassNum", classes.ClassNum.ToString());
                json.AddItem("YearOfGrade", classes.YearOfGrade);
                json.AddItem("DepartmentID", classes.DepartmentID);
                json.AddItem("Id", classes.Id.ToString());
                json.ItemOk();
            }
            json.TotalCount = classesDao.GetAllCount();
            return json.ToString();
        }

        public int Update(Classes classesToUpdate)
        {
            return classesDao.Update(classesToUpdate);
        }

        public int Insert(Classes newClasses)
        {
            return classesDao.Insert(newClasses);
        }

        public int Delete(string classesID)
        {
            return classesDao.Delete(classesID);
        }
    }
}
