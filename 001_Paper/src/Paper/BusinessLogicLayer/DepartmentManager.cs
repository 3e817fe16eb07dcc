/*
 * Delegates department reads and writes to a single DepartmentDAO made in the constructor, and
 * formats one page of departments as a JsonHelper string with the overall row count.
 */
using System.Collections.Generic;
using Paper.BusinessObject;
using Paper.DataAccessLayer;
using Sky.Darkness.Commons.Util;

namespace Paper.BusinessLogicLayer
{
    public class DepartmentManager
    {
        private DepartmentDAO departmentDao;

        public DepartmentManager()
        {
            this.departmentDao = new DepartmentDAO();
        }

        public List<Department> SelectAll()
        {
            return this.departmentDao.SelectAll();
        }

        public string SearchPaging(int start, int limit)
        {
            JsonHelper joHelper = new JsonHelper();

            joHelper.Success = true;
            // The page comes straight from the DAO for the given start and limit. Every department
            // adds six fields in a fixed order, then ItemOk ends that item.
            List<Department> departments = this.departmentDao.SearchPaging(start, limit);
            foreach (Department department in departments)
            {
                joHelper.AddItem("DepartmentID", department.DepartmentID);
                joHelper.AddItem("DepartmentName", department.DepartmentName);
                joHelper.AddItem("BelongToAcademy", department.BelongToAcademy);
                // The founding time is passed through ToString, so it is sent in that value's
                // default text form, not in a format chosen here.
                joHelper.AddItem("FoundDepartmentTime", department.FoundDepartmentTime.ToString());
                joHelper.AddItem("BearingOfCultivate", department.BearingOfCultivate);
                joHelper.AddItem("Id", department.Id.ToString());
                joHelper.ItemOk();
            }
            // The count is taken after the page is read, and it covers all departments, not just
            // this page.
            joHelper.TotalCount = departmentDao.GetAllCount();
            return joHelper.ToString();
        }

        public int Update(Department departmentToUpdate)
        {
            return this.departmentDao.Update(departmentToUpdate);
        }

        public int Insert(Department newDepartment)
        {
            return this.departmentDao.Insert(newDepartment);
        }

        public int Delete(string departmentID)
        {
            return this.departmentDao.Delete(departmentID);
        }
    }
}
