/*
 * Runs the services once from the command line: signs in with the given email and password, prints
 * each listed user's email and the AuthUser result, then prints the named table's fields as XML
 * and that XML converted to JSON.
 */
using FlowCal.Models;
using FlowCal.Services;
using System;
using System.Data;
using System.IO;
using System.Linq;

namespace FlowCal.Example
{
    public class Program
    {
        // Arguments: EMAIL PASSWORD TABLE FIELD...
        public static void Main(string[] args)
        {
            UserService userService = new UserService();
            // At least three arguments are required, or indexing throws.
            User user = userService.ValidateUser(args[0], args[1]);
            Console.WriteLine(user != null ? "Signed in: " + user.Name : "Sign-in refused");
            foreach (User listed in userService.GetUserList())
            {
                Console.WriteLine(listed.Email);
            }

            Console.WriteLine("AuthUser: " + new UserAuth().AuthUser());

            string xml = (string)new TableData().GetTableData(args[2], args.Skip(3).ToArray());
            Console.WriteLine(xml);
            // An empty result, given for rejected names and database errors, stops here because
            // ReadXml would find no root element.
            if (xml == string.Empty)
            {
                return;
            }

            DataSet ds = new DataSet();
            ds.ReadXml(new StringReader(xml));
            Console.WriteLine(HelperFunction.DataTableToJSONWithJSONNet(ds.Tables[0]));
            Console.WriteLine(HelperFunction.DataSetToJSONWithJSONNet(ds));
        }
    }
}
