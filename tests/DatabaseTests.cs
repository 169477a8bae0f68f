/*
 * Integration tests for TableData and UserAuth against the database named by the Flowcal
 * connection string. xUnit runs the constructor before each test, and it rebuilds a two-row WELLS
 * table so every test starts from the same data.
 */
using Microsoft.Data.Sqlite;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace FlowCal.Services.Tests
{
    public class DatabaseTests
    {
        public DatabaseTests()
        {
            using (SqliteConnection con = new SqliteConnection(ConfigurationManager.ConnectionStrings["Flowcal"].ConnectionString))
            {
                con.Open();
                SqliteCommand cmd = con.CreateCommand();
                cmd.CommandText = "DROP TABLE IF EXISTS WELLS; CREATE TABLE WELLS (ID INTEGER, NAME TEXT, DEPTH INTEGER);"
                    + " INSERT INTO WELLS VALUES (1, 'North', 1200), (2, 'South', 900);";
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Flattens the children of every WELLS element, in document order, to their text.
        /// </summary>
        private static string[] Values(object xml)
        {
            XElement root = XElement.Parse((string)xml);
            Assert.Equal("FlowCal", root.Name.LocalName);
            return root.Elements("WELLS").Elements().Select(e => e.Value).ToArray();
        }

        [Fact]
        public void GetTableDataReadsNamedFieldsOrEveryColumn()
        {
            TableData data = new TableData();

            // Asking for ID and NAME flattens row by row to 1, North, 2, South, and null fields
            // add DEPTH.
            Assert.Equal(new[] { "1", "North", "2", "South" }, Values(data.GetTableData("WELLS", new[] { "ID", "NAME" })));
            Assert.Equal(new[] { "1", "North", "1200", "2", "South", "900" }, Values(data.GetTableData("WELLS", null)));
        }

        /// <summary>
        /// Each case is either a name TableData rejects (a space, a wildcard or a semicolon) or a
        /// missing table, and each must give an empty string instead of throwing.
        /// </summary>
        [Theory]
        [InlineData("WELLS X", null)]
        [InlineData("*", null)]
        [InlineData("WELLS", "ID;drop")]
        [InlineData("NO_SUCH_TABLE", "ID")]
        public void GetTableDataGivesEmptyForRejectedNamesAndDatabaseErrors(string table, string field)
        {
            Assert.Equal("", new TableData().GetTableData(table, field == null ? null : new[] { field }));
        }

        [Fact]
        public void GetTableDataReleasesTheConnectionWhenTheQueryFails()
        {
            new TableData().GetTableData("NO_SUCH_TABLE", null);
            // Clearing the pools closes idle pooled connections, so only a connection that was
            // never disposed can still hold the file.
            SqliteConnection.ClearAllPools();

            Assert.DoesNotContain(Directory.GetFiles("/proc/self/fd").Select(fd => new FileInfo(fd).LinkTarget), target => target != null && target.EndsWith("services.db"));
        }

        [Fact]
        public void AuthUserOpensTheDatabase()
        {
            Assert.True(new UserAuth().AuthUser());
        }
    }
}
