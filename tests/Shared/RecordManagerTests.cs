/*
 * Runs one shared add, list, page, update and delete sequence against the department, specialty,
 * class, course and teacher managers. Each test passes its manager's methods, plus accessors for
 * the record's ID and name, as delegates. IDs are expected to be 1 and 2 because every test starts
 * from a rebuilt database. SearchPaging returns JSON with success, totalCount and a data array
 * whose name field is spelled differently per record type, so each test passes that field name.
 * Several tests then check a field set only on the second record, which is the one left after the
 * delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Paper.BusinessLogicLayer;
using Paper.BusinessObject;
using Xunit;

namespace Paper.Tests
{
    /// <summary>Jobs 1 to 5: departments, specialties, classes, courses and teachers.</summary>
    public class RecordManagerTests : DatabaseTest
    {
        /// <summary>
        /// Adds two records, reads them back with SelectAll and SearchPaging, renames the second with
        /// Update and removes the first with Delete.
        /// </summary>
        private static void AddPageChangeDelete<T>(Func<T, int> insert, Func<List<T>> selectAll, Func<int, int, string> searchPaging,
            Func<T, int> update, Func<string, int> delete, Func<T, int> id, string nameField, Func<T, string> name, Action<T, string> rename,
            T first, T second)
        {
            Assert.Equal(1, insert(first));
            Assert.Equal(1, insert(second));
            List<T> all = selectAll();
            // SelectAll is expected to list records in insert order, so names and IDs line up as
            // first, then second.
            Assert.Equal(new[] { name(first), name(second) }, all.Select(name));
            Assert.Equal(new[] { 1, 2 }, all.Select(id));

            // The arguments are rows to skip and page size, so a page of ten from the start holds
            // both records.
            JsonElement page = JsonDocument.Parse(searchPaging(0, 10)).RootElement;
            Assert.True(page.GetProperty("success").GetBoolean());
            Assert.Equal(2, page.GetProperty("totalCount").GetInt64());
            Assert.Equal(new[] { name(first), name(second) },
                page.GetProperty("data").EnumerateArray().Select(row => row.GetProperty(nameField).GetString()));

            // The second record is renamed and the first is deleted by its ID passed as a string,
            // so only the changed name may remain.
            rename(all[1], "changed");
            Assert.Equal(1, update(all[1]));
            Assert.Equal(1, delete(id(all[0]).ToString()));
            Assert.Equal(new[] { "changed" }, selectAll().Select(name));
        }

        [Fact]
        public void Departments()
        {
            DepartmentManager manager = new DepartmentManager();
            AddPageChangeDelete(manager.Insert, manager.SelectAll, manager.SearchPaging, manager.Update, manager.Delete,
                d => d.Id, "DepartmentName", d => d.DepartmentName, (d, n) => d.DepartmentName = n,
                new Department { DepartmentID = "D01", DepartmentName = "计算机系" },
                new Department { DepartmentID = "D02", DepartmentName = "数学系", FoundDepartmentTime = new DateTime(2001, 9, 1) });
            // The record left is D02, and its founding date must survive the round trip.
            Assert.Equal(new DateTime(2001, 9, 1), manager.SelectAll()[0].FoundDepartmentTime);
        }

        [Fact]
        public void Specialties()
        {
            SpecialtyManager manager = new SpecialtyManager();
            AddPageChangeDelete(manager.Insert, manager.SelectAll, manager.SearchPaging, manager.Update, manager.Delete,
                s => s.Id, "specialtyName", s => s.SpecialtyName, (s, n) => s.SpecialtyName = n,
                new Specialty { SpecialtyID = "S01", SpecialtyName = "软件技术", CompulsoryCreditHour = 1200 },
                new Specialty { SpecialtyID = "S02", SpecialtyName = "网络技术", LengthOfSchooling = "三年" });
            // S02, the record left, must keep its length of schooling.
            Assert.Equal("三年", manager.SelectAll()[0].LengthOfSchooling);
        }

        [Fact]
        public void SpecialtySelectorListsIdAndName()
        {
            SpecialtyManager manager = new SpecialtyManager();
            manager.Insert(new Specialty { SpecialtyID = "S01", SpecialtyName = "软件技术" });
            manager.Insert(new Specialty { SpecialtyID = "S02", SpecialtyName = "网络技术" });
            // GetAllSpecialty returns [id, name] pairs as a single string, in insert order.
            Assert.Equal("[['S01','软件技术'],['S02','网络技术']]", manager.GetAllSpecialty());
        }

        [Fact]
        public void Classes()
        {
            ClassesManager manager = new ClassesManager();
            AddPageChangeDelete(manager.Insert, manager.SelectAll, manager.SearchPaging, manager.Update, manager.Delete,
                c => c.Id, "ClassName", c => c.ClassName, (c, n) => c.ClassName = n,
                new Classes { ClassID = "C0901", ClassName = "软件0901", ClassNum = 45, SpecialtyID = "S01" },
                new Classes { ClassID = "C0902", ClassName = "软件0902", ClassNum = 42, SpecialtyID = "S01" });
            Assert.Equal(42, manager.SelectAll()[0].ClassNum);
        }

        [Fact]
        public void Courses()
        {
            CourseManager manager = new CourseManager();
            AddPageChangeDelete(manager.Insert, manager.SelectAll, manager.SearchPaging, manager.Update, manager.Delete,
                c => c.Id, "CourseName", c => c.CourseName, (c, n) => c.CourseName = n,
                new Course { CourseID = "K01", CourseName = "数据结构", CourseType = "必修" },
                new Course { CourseID = "K02", CourseName = "操作系统", CourseType = "必修" });
        }

        [Fact]
        public void Teachers()
        {
            TeacherManager manager = new TeacherManager();
            // The test expects SelectAll with 870101 to list every teacher here, and with a
            // department ID to list only that department's teachers.
            AddPageChangeDelete(manager.Insert, () => manager.SelectAll("870101"), manager.SearchPaging, manager.Update, manager.Delete,
                t => t.Id, "teacherName", t => t.TeacherName, (t, n) => t.TeacherName = n,
                new Teacher { TeacherID = "T01", TeacherName = "张明", Photo = new byte[] { 1, 2, 3 } },
                new Teacher { TeacherID = "T02", TeacherName = "李华", Birthday = new DateTime(1970, 5, 6) });
            Assert.Equal(new DateTime(1970, 5, 6), manager.SelectAll("870101")[0].Birthday);

            // 王强 is the only teacher in D02, so the department filter must return just him.
            manager.Insert(new Teacher { TeacherID = "T03", TeacherName = "王强", DepartmentID = "D02", TeacherPassword = "mima123" });
            Assert.Equal(new[] { "王强" }, manager.SelectAll("D02").Select(t => t.TeacherName));
            // The paged JSON must not contain the password text.
            Assert.DoesNotContain("mima123", manager.SearchPaging(0, 10));
        }

        [Fact]
        public void APageStartsAfterTheRowsBeforeIt()
        {
            DepartmentManager manager = new DepartmentManager();
            foreach (string name in new[] { "一系", "二系", "三系" })
                manager.Insert(new Department { DepartmentName = name });
            // With two rows skipped, only the third is on the page, while totalCount still counts
            // all three.
            JsonElement second = JsonDocument.Parse(manager.SearchPaging(2, 2)).RootElement;
            Assert.Equal(3, second.GetProperty("totalCount").GetInt64());
            Assert.Equal(new[] { "三系" }, second.GetProperty("data").EnumerateArray().Select(row => row.GetProperty("DepartmentName").GetString()));
            // Starting from the first row, a page size of two caps the page at two rows.
            Assert.Equal(2, JsonDocument.Parse(manager.SearchPaging(0, 2)).RootElement.GetProperty("data").GetArrayLength());
        }
    }
}
