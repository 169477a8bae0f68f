/*
 * Checks only that a connection to the configured Oracle database can be opened. It returns true
 * on success and lets any connection or configuration exception reach the caller.
 */
using Oracle.ManagedDataAccess.Client;
using System;
using System.Configuration;

namespace FlowCal.Services
{
    public class UserAuth
    {
        public bool AuthUser()
        {
            try
            {
                OracleConnection con = new OracleConnection(System.Configuration.ConfigurationManager.ConnectionStrings["Flowcal"].ConnectionString);
                con.Open();
                Console.WriteLine("Connected to Oracle Database {0}", con.ServerVersion);
                con.Close();
                con.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }
    }
}
