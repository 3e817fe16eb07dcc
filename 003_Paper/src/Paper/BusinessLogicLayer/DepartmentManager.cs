/*
 * Serves department records from one DepartmentDAO, which the constructor creates and all methods
 * share. SelectAll, Update, Insert and Delete hand their argument to the DAO and return its result
 * unchanged. SearchPaging is the only method that reshapes data, turning a page of departments
 * into a JSON string.
 */
using System.Collections.Generic;
using Paper.DataAccessLayer;
using Paper.BusinessObject;
using Sky.Darkness.Commons.Util;
namespace Paper.BusinessLogicLayer
{
    public class DepartmentManager
    {
        private DepartmentDAO departmentDao;
        public DepartmentManager()
        {
            departmentDao = new DepartmentDAO();
        }

        public List<Department> SelectAll()
        {
            return departmentDao.SelectAll();
        }

        /// <summary>
        /// Fields are written for each department in a fixed order and the row is closed with
        /// ItemOk. FoundDepartmentTime and Id are converted with ToString, and the total comes from
        /// GetAllCount, independent of start and limit.
        /// </summary>
        public string SearchPaging(int start, int limit)
        {
            JsonHelper json = new JsonHelper();
            json.Success = true;
            List<Department> departmentList = departmentDao.SearchPaging(start, limit);
            foreach (Department department in departmentList)
            {
                json.AddItem("DepartmentID", department.DepartmentID);
                json.AddItem("DepartmentName", department.DepartmentName);
                json.AddItem("BelongToAcademy", department.BelongToAcademy);
                json.AddItem("FoundDepartmentTime", department.FoundDepartmentTime.ToString());
                json.AddItem("BearingOfCultivate", department.BearingOfCultivate);
                json.AddItem("Id", department.Id.ToString());
                json.ItemOk();
            }
            json.TotalCount = departmentDao.GetAllCount();
            return json.ToString();
        }

        public int Update(Department departmentToUpdate)
        {
            return departmentDao.Update(departmentToUpdate);
        }

        public int Insert(Department newDepartment)
        {
            return departmentDao.Insert(newDepartment);
        }

        public int Delete(string departmentID)
        {
            return departmentDao.Delete(departmentID);
        }
    }
}
