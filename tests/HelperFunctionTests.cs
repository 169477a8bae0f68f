/*
 * Checks that HelperFunction turns a one-row table into a JSON array of row objects, and a DataSet
 * into an object keyed by table name.
 */
using Newtonsoft.Json.Linq;
using System.Data;
using Xunit;

namespace FlowCal.Services.Tests
{
    public class HelperFunctionTests
    {
        [Fact]
        public void TableAndDataSetBecomeJson()
        {
            DataTable table = new DataTable("Wells");
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("NAME", typeof(string));
            table.Rows.Add(1, "North");
            DataSet set = new DataSet();
            set.Tables.Add(table);

            Assert.Equal("[{\"ID\":1,\"NAME\":\"North\"}]", HelperFunction.DataTableToJSONWithJSONNet(table));
            // The set's output is parsed rather than compared as a string, so only its values are
            // checked.
            JObject json = JObject.Parse(HelperFunction.DataSetToJSONWithJSONNet(set));
            Assert.Equal(1, (int)json["Wells"][0]["ID"]);
            Assert.Equal("North", (string)json["Wells"][0]["NAME"]);
        }
    }
}
