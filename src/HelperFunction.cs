/*
 * Serializes ADO.NET data containers to JSON text with Json.NET: a single table comes out compact,
 * a whole data set indented.
 */
using Newtonsoft.Json;
using System.Data;

namespace FlowCal.Services
{
    public static class HelperFunction
    {
        public static string DataTableToJSONWithJSONNet(DataTable table)
        {
            return JsonConvert.SerializeObject(table);
        }
        public static string DataSetToJSONWithJSONNet(DataSet _DataSet)
        {
            return JsonConvert.SerializeObject(_DataSet,Formatting.Indented);
        }
    }


}
