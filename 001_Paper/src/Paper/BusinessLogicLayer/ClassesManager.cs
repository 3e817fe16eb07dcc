/*
 * Exposes class records by passing reads, inserts, updates and deletes to one ClassesDAO, and
 * turns one page of records into a JsonHelper string. The constructor creates that DAO, so all
 * calls on an instance share it.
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
            this.classesDao = new ClassesDAO();
        }

        public List<Classes> SelectAll()
        {
            return this.classesDao.SelectAll();
        }

        public string SearchPaging(int start, int limit)
        {
            JsonHelper joHelper = new JsonHelper();

            joHelper.Success = true;
            // start and limit reach the DAO unchanged. Each record becomes one item: its fields
            // are added with AddItem, with numbers converted to strings first, and ItemOk closes
            // the item before the next record starts.
            List<Classes> classess = this.classesDao.SearchPaging(start, limit);
            foreach (Classes classes in classess)
            {
                joHelper.AddItem("SpecialtyID", classes.SpecialtyID);
                joHelper.AddItem("ClassID", classes.ClassID);
                joHelper.AddItem("ClassName", classes.ClassName);
                joHelper.AddItem("ClassNum", classes.ClassNum.ToString());
                joHelper.AddItem("YearOfGrade", classes.YearOfGrade);
                joHelper.AddItem("DepartmentID", classes.DepartmentID);
                joHelper.AddItem("Id", classes.Id.ToString());
                joHelper.ItemOk();
            }
            // The total comes from a separate count of every row, not from the page, so a page of
            // 10 records can report a total of 250.
            joHelper.TotalCount = classesDao.GetAllCount();
            return joHelper.ToString();
        }

        public int Update(Classes classesToUpdate)
        {
            return this.classesDao.Update(classesToUpdate);
        }

        public int Insert(Classes newClasses)
        {
            return this.classesDao.Insert(newClasses);
        }

        public int Delete(string classesID)
        {
            return this.classesDao.Delete(classesID);
        }
    }
}
