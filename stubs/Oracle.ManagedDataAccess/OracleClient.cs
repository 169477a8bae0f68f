// Stand-in for the Oracle client together with its server, holding only the members the services call.
// The work is done by Microsoft.Data.Sqlite: the connection string's Data Source names a SQLite file.
using Microsoft.Data.Sqlite;
using System;
using System.Data;
using System.Data.Common;

namespace Oracle.ManagedDataAccess.Client
{
    public class OracleException : DbException
    {
        public OracleException(string message, Exception inner) : base(message, inner) { }
    }

    public class OracleConnection : SqliteConnection
    {
        public OracleConnection(string connectionString) : base(connectionString) { }

        public override void Open()
        {
            try
            {
                base.Open();
            }
            catch (SqliteException ex)
            {
                throw new OracleException(ex.Message, ex);
            }
        }
    }

    public class OracleCommand : SqliteCommand
    {
    }

    public class OracleDataAdapter : DbDataAdapter
    {
        public OracleDataAdapter(OracleCommand command)
        {
            SelectCommand = command;
        }

        public override int Fill(DataSet dataSet)
        {
            try
            {
                return base.Fill(dataSet);
            }
            catch (SqliteException ex)
            {
                throw new OracleException(ex.Message, ex);
            }
        }
    }
}
