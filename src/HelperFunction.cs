using Newtonsoft.Json;
using System.Data;

namespace FlowCal.Services
{
    public static class HelperFunction
    {
        public static string DataTableToJSONWithJSONNet(DataTable table)
        {
            string JSONString = string.Empty;
            JSONString = JsonConvert.SerializeObject(table);
            return JSONString;
        }
        public static string DataSetToJSONWithJSONNet(DataSet _DataSet)
        {
            return JsonConvert.SerializeObject(_DataSet,Formatting.Indented);
        }
    }


}
