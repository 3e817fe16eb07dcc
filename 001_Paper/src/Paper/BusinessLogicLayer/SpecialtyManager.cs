/*
 * Delegates specialty reads and writes to one SpecialtyDAO and produces two text forms: a list of
 * id/name pairs for drop-down data, and a JsonHelper page with the total row count.
 */
using System.Collections.Generic;
using Paper.BusinessObject;
using Paper.DataAccessLayer;
using Sky.Darkness.Commons.Util;

namespace Paper.BusinessLogicLayer
{
    public class SpecialtyManager
    {
        private SpecialtyDAO specialtyDao;

        public SpecialtyManager()
        {
            this.specialtyDao = new SpecialtyDAO();
        }

        public List<Specialty> SelectAll()
        {
            return this.specialtyDao.SelectAll();
        }

        /// <summary>
        /// Builds a bracketed list of [id, name] pairs from all specialties. For example, S1/Math
        /// and S2/Art give [['S1','Math'],['S2','Art']].
        /// </summary>
        public string GetAllSpecialty()
        {
            string resultstring="[";
            List<Specialty> list = this.specialtyDao.SelectAll();
            foreach (Specialty specialty in list)
            {
                // Each pair is written with a trailing comma, and the last comma is removed below.
                resultstring = resultstring + "['" + specialty.SpecialtyID + "','" + specialty.SpecialtyName + "'],";
            }
            // With no specialties there is no comma to remove, and the result is just [].
            if (resultstring.EndsWith(","))
                resultstring = resultstring.Substring(0, resultstring.Length - 1);
            resultstring += "]";
            return resultstring;
        }

        public string SearchPaging(int start, int limit)
        {
            JsonHelper joHelper = new JsonHelper();

            joHelper.Success = true;
            List<Specialty> specialtys = this.specialtyDao.SearchPaging(start, limit);
            foreach (Specialty specialty in specialtys)
            {
                // The keys here start in lower case, such as specialtyID and id, so clients must
                // read them with exactly this casing.
                joHelper.AddItem("specialtyID", specialty.SpecialtyID);
                joHelper.AddItem("specialtyName", specialty.SpecialtyName);
                joHelper.AddItem("lengthOfSchooling", specialty.LengthOfSchooling);
                joHelper.AddItem("compulsoryCreditHour", specialty.CompulsoryCreditHour.ToString());
                joHelper.AddItem("selectCreditHour", specialty.SelectCreditHour.ToString());
                joHelper.AddItem("minCreditHour", specialty.MinCreditHour.ToString());
                joHelper.AddItem("departmentID", specialty.DepartmentID);
                joHelper.AddItem("id", specialty.Id.ToString());
                joHelper.ItemOk();
            }
            // TotalCount counts all specialties, not the rows on this page.
            joHelper.TotalCount = specialtyDao.GetAllCount();
            return joHelper.ToString();
        }

        public int Update(Specialty specialtyToUpdate)
        {
            return this.specialtyDao.Update(specialtyToUpdate);
        }

        public int Insert(Specialty newSpecialty)
        {
            return this.specialtyDao.Insert(newSpecialty);
        }

        public int Delete(string specialtyID)
        {
            return this.specialtyDao.Delete(specialtyID);
        }
    }
}
