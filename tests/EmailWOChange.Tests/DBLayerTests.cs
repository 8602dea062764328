/*
 * Checks the DBLayer query helpers directly against a fresh database file for each test; xUnit
 * builds the class anew per test, so the constructor seeds 25 work-order rows and Dispose deletes
 * the file. The tests cover plain selects, paged reads through AutoFetch and ExeSelectQuery,
 * single-value and list lookups, row counts from updates and deletes, and a path with no file.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using DBLayer;
using Xunit;

namespace EmailWOChange.Tests
{
    public class DBLayerTests : IDisposable
    {
        readonly string DirPath = App.NewDatabase();

        public DBLayerTests()
        {
            // Seeds WOnumber 00 to 24 as two-digit text, so string comparison and ordering match
            // number order; even rows get an empty EmailAddress and odd rows an address.
            for (int i = 0; i < 25; i++)
                DBConnection.ExecuteQuery("Insert into tblEmailWOchange (WOnumber, Employee, EmailAddress) values (?,?,?)",
                    DirPath, new object[] { i.ToString("00"), "Emp" + i, i % 2 == 0 ? "" : "e" + i + "@example.com" });
        }

        public void Dispose()
        {
            File.Delete(DirPath);
        }

        [Fact]
        public void CallersQueryAndChangeTheDatabase()
        {
            Assert.True(DBConnection.SetConnectionString(DirPath));
            Assert.Equal(25, new DBConnection().ExeSelectQuery("Select * from tblEmailWOchange", "", DirPath).Tables["QueryResult"].Rows.Count);

            // Rows 10 to 24 match; the page 5,3 skips five and takes three, giving 15, 16 and 17,
            // and GetRecord and GetColumnName count from zero.
            AutoFetch oAuto = new AutoFetch(DirPath, "WOnumber, Employee", "tblEmailWOchange", "WOnumber >= '10'", "WOnumber", "5,3");
            Assert.Equal(3, oAuto.RecordCount);
            Assert.Equal(2, oAuto.ColumnCount);
            Assert.Equal("15", oAuto.Field["WOnumber"].ToString());
            oAuto.GetRecord(2);
            Assert.Equal("Emp17", oAuto.Field["Employee"].ToString());
            Assert.Equal("Employee", oAuto.GetColumnName(1));
            Assert.True(oAuto.IsFieldExist("WOnumber"));
            Assert.False(oAuto.IsFieldExist("Priority"));

            Assert.Equal("Emp3", AutoFetch.GetSingleFieldValue(DirPath, "Employee", "tblEmailWOchange", "WOnumber='03'", ""));
            // Rows 00 to 04 match, but only 01 and 03 have addresses, so the empty values are left
            // out and the separator is joined with a following space.
            Assert.Equal("e1@example.com; e3@example.com", AutoFetch.GetSingleFieldValueList(DirPath, "EmailAddress", "tblEmailWOchange", "WOnumber < '05'", "WOnumber", ';'));

            Assert.Equal(1, DBConnection.ExecuteQuery("Update tblEmailWOchange set Employee='Zed' Where WOnumber='00'", DirPath));
            Assert.Equal(25, DBConnection.ExecuteQuery("Delete from tblEmailWOchange", DirPath));
            Assert.Equal(0, new AutoFetch(DirPath, "*", "tblEmailWOchange").RecordCount);
        }

        [Fact]
        public void APagePastTheEndStepsBackToTheLastPage()
        {
            // Offset 30 lies past the 25 rows, so the read falls back to the last ten-row window
            // starting at 20, which holds only five rows.
            DataTable Page = new DBConnection().ExeSelectQuery("Select WOnumber from tblEmailWOchange Order By WOnumber", "30,10", DirPath).Tables["QueryResult"];
            Assert.Equal(new[] { "20", "21", "22", "23", "24" }, Page.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        [Fact]
        public void NoRowsGiveEmptyValues()
        {
            Assert.Equal("", AutoFetch.GetSingleFieldValue(DirPath, "Employee", "tblEmailWOchange", "WOnumber='99'", ""));
            Assert.Equal("", AutoFetch.GetSingleFieldValueList(DirPath, "EmailAddress", "tblEmailWOchange", "WOnumber='00'", "", ','));
        }

        [Fact]
        public void AMissingFileDoesNotConnect()
        {
            // The failed attempt must not create the file either.
            Assert.False(DBConnection.SetConnectionString(DirPath + ".none"));
            Assert.False(File.Exists(DirPath + ".none"));
        }
    }
}
