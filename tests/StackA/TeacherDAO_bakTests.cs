/*
 * Checks the static TeacherDAO_bak methods using three teachers spread over two departments, which
 * are added through DepartmentManager. The test does not rely on SelectAll's order, so IDs are
 * sorted before they are compared.
 */
using System.Linq;
using Paper.BusinessLogicLayer;
using Paper.BusinessObject;
using Paper.DataAccessLayer;
using Xunit;

namespace Paper.Tests
{
    /// <summary>Stack A's static teacher data access reads back what it inserts.</summary>
    public class TeacherDAO_bakTests : DatabaseTest
    {
        [Fact]
        public void ListsAllPagedAndByDepartment()
        {
            DepartmentManager departments = new DepartmentManager();
            departments.Insert(new Department { DepartmentID = "D01", DepartmentName = "计算机系" });
            departments.Insert(new Department { DepartmentID = "D02", DepartmentName = "数学系" });
            TeacherDAO_bak.Insert(new Teacher { TeacherID = "T01", TeacherName = "张明", DepartmentID = "D01" });
            TeacherDAO_bak.Insert(new Teacher { TeacherID = "T02", TeacherName = "李华", DepartmentID = "D02" });
            TeacherDAO_bak.Insert(new Teacher { TeacherID = "T03", TeacherName = "王芳", DepartmentID = "D01" });

            Assert.Equal(new[] { "T01", "T02", "T03" }, TeacherDAO_bak.SelectAll().Select(t => t.TeacherID).OrderBy(id => id));
            // SearchPaging(1, 5) skips the first teacher and returns the other two in insert
            // order.
            Assert.Equal(new[] { "李华", "王芳" }, TeacherDAO_bak.SearchPaging(1, 5).Select(t => t.TeacherName));
            // Given D01, SelectAll returns only T01 and T03, and each still carries D01.
            Assert.Equal(new[] { "T01:D01", "T03:D01" },
                TeacherDAO_bak.SelectAll("D01").Select(t => t.TeacherID + ":" + t.DepartmentID).OrderBy(s => s));
        }
    }
}
