/*
 * Business layer for specialties that passes reads and writes to one SpecialtyDAO and builds two
 * string forms of the data. The first is a bracketed list of ID and name pairs; the second is a
 * JsonHelper page that also carries the total row count. Update, Insert and Delete return the
 * DAO's int result unchanged.
 */
using System.Collections.Generic;
using Paper.BusinessObject;
using Paper.BusinessLogicLayer;
using Paper.DataAccessLayer;
using Sky.Darkness.Commons.Util;

namespace Paper.BusinessLogicLayer
{
    public class SpecialtyManager
    {
        private SpecialtyDAO specialtyDao;
        public SpecialtyManager()
        {
            specialtyDao = new SpecialtyDAO();
        }

        public List<Specialty> SelectAll()
        {
            return specialtyDao.SelectAll();
        }

        /// <summary>
        /// Builds nested bracketed pairs. Two specialties give ['S1','Math'],['S2','Art'] inside an
        /// outer pair of brackets, and no specialties give [].
        /// </summary>
        public string GetAllSpecialty()
        {
            string rtnresult = "[";
            List<Specialty> specialtyList = specialtyDao.SelectAll();
            foreach (Specialty specialty in specialtyList)
            {
                // Every pair ends in a comma, and each value is placed between single quotes
                // exactly as stored.
                rtnresult += "['" + specialty.SpecialtyID + "','" + specialty.SpecialtyName + "'],";
            }
            // Drops the comma after the last pair. The check stops an empty list from losing its
            // opening bracket.
            if (rtnresult.EndsWith(","))
                rtnresult = rtnresult.Substring(0, rtnresult.Length - 1);
            rtnresult += "]";
            return rtnresult;
        }

        /// <SUMMARY>
        /// 翻页查找方法。
        /// </SUMMARY>
        public string SearchPaging(int start,int limit)
        {
            JsonHelper jsonObj = new JsonHelper();
            jsonObj.Success = true;

            // Keys here are camel-case (specialtyID, departmentID) while Id stays capitalised. The
            // three credit-hour values and Id are converted with ToString before they are added.
            List<Specialty> specialtyList = specialtyDao.SearchPaging(start, limit);
            foreach (Specialty specialty in specialtyList)
            {
                jsonObj.AddItem("specialtyID", specialty.SpecialtyID);
                jsonObj.AddItem("specialtyName", specialty.SpecialtyName);
                jsonObj.AddItem("lengthOfSchooling", specialty.LengthOfSchooling);
                jsonObj.AddItem("compulsoryCreditHour", specialty.CompulsoryCreditHour.ToString());
                jsonObj.AddItem("selectCreditHour", specialty.SelectCreditHour.ToString());
                jsonObj.AddItem("minCreditHour", specialty.MinCreditHour.ToString());
                jsonObj.AddItem("departmentID", specialty.DepartmentID);
                jsonObj.AddItem("Id", specialty.Id.ToString());
                jsonObj.ItemOk();
            }
            // The total counts all specialties, whatever start and limit are.
            jsonObj.TotalCount = specialtyDao.GetAllCount();

            return jsonObj.ToString();
        }


        public int Update(Specialty specialtyToUpdate)
        {
            return specialtyDao.Update(specialtyToUpdate);
        }

        public int Insert(Specialty newSpecialty)
        {
            return specialtyDao.Insert(newSpecialty);
        }
        
        public int Delete(string specialtyID)
        {
            return specialtyDao.Delete(specialtyID);
        }
        
    }
}
