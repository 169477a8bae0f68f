/*
 * Reads the rows of one Oracle table, either all columns or only the named ones, and returns them
 * as a single-line XML string. Table and column names are checked against an identifier pattern
 * before they are joined into the query text. A rejected name, a fill that yields no table, or an
 * Oracle error all give the caller an empty string, while other exceptions propagate.
 */
using Oracle.ManagedDataAccess.Client;
using System;
using System.Configuration;
using System.Data;
using System.Text.RegularExpressions;

namespace FlowCal.Services
{
    public class TableData
    {
        /// <summary>
        /// Accepts one or more dot-separated names, each starting with a letter or underscore and
        /// continuing with letters, digits, underscore, $ or #; SCHEMA.METER_1 matches, while
        /// 1METER or METER-1 does not.
        /// </summary>
        private static readonly Regex IdentifierPattern = new Regex(@"^[A-Za-z_][A-Za-z0-9_$#]*(\.[A-Za-z_][A-Za-z0-9_$#]*)*$");

        private static bool IsValidIdentifier(string name)
        {
            // A lone asterisk also passes, so a field list of just "*" selects every column; null
            // always fails.
            return name != null && (name == "*" || IdentifierPattern.IsMatch(name));
        }

        public object GetTableData(string TableName,string[] Fields)
        {
            string strXmlData = string.Empty;

            // The table name may not be the asterisk, even though IsValidIdentifier accepts it.
            if (!IsValidIdentifier(TableName) || TableName == "*")
            {
                return strXmlData;
            }
            // A null field list skips this check; both null and an empty array fall through to the
            // select-all query below.
            if (Fields != null)
            {
                foreach (string field in Fields)
                {
                    if (!IsValidIdentifier(field))
                    {
                        return strXmlData;
                    }
                }
            }

            try
            {
              
                using OracleConnection con = new OracleConnection(System.Configuration.ConfigurationManager.ConnectionStrings["Flowcal"].ConnectionString);

                con.Open();
                using (OracleCommand cmd = new OracleCommand())
                {
                    cmd.Connection = con;
                    Console.WriteLine("Connected to Oracle Database {0}", con.ServerVersion);

                    if (Fields != null && Fields.Length > 0)
                    {
                        cmd.CommandText = "select " + String.Join(",",Fields) + " from " + TableName;
                    }
                    else
                    {
                        cmd.CommandText = "select * from " + TableName;
                    }
                    OracleDataAdapter da = new OracleDataAdapter(cmd);

                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    if(ds != null && ds.Tables.Count > 0)
                    {
                        ds.DataSetName = "FlowCal";
                        // Renaming the filled table makes each row element in the XML carry the
                        // table name, under a FlowCal root element.
                        ds.Tables[0].TableName = TableName;
                        strXmlData = ds.GetXml();
                        // Newlines are stripped so the XML fits on one line; the Trim on return
                        // removes any whitespace left at the ends.
                        strXmlData = strXmlData.Replace(Environment.NewLine, string.Empty);
                    }
                }

                con.Close();
                con.Dispose();
            }
            catch (OracleException ex)
            {
                Console.WriteLine(ex.Message);
            }
            catch (Exception ex)
            {
                throw ex;
             
            }

            return strXmlData.Trim();
        }
    }
}
