/*
 * Stand-in for the Access OLE DB provider (Microsoft.ACE.OLEDB.12.0 and Microsoft.Jet.OLEDB.4.0),
 * compiled into the program only away from Windows. It holds just the members DBLayer calls and
 * hands the work on to Mono.Data.Sqlite, on the file named by Data Source in the connection string.
 * As with Access, a file that is missing or is not a database fails to open.
 */
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection Connection;
        string DataSource = "";

        public OleDbConnection(string ConnectionString)
        {
            foreach (string Part in ConnectionString.Split(';'))
            {
                if (Part.StartsWith("Data Source="))
                    DataSource = Part.Substring("Data Source=".Length);
            }
            Connection = new SqliteConnection("Data Source=" + DataSource);
        }

        public void Open()
        {
            if (!File.Exists(DataSource))
                throw new FileNotFoundException("Could not find file '" + DataSource + "'.");
            Connection.Open();
            // Reading the schema version makes a file that is not a database fail here.
            new SqliteCommand("PRAGMA schema_version", Connection).ExecuteScalar();
        }

        public void Close()
        {
            Connection.Close();
        }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }

    public class OleDbCommand : IDisposable
    {
        SqliteCommand Command;
        public OleDbParameterCollection Parameters;

        public OleDbCommand(string CommandText, OleDbConnection Connection)
        {
            Command = new SqliteCommand(CommandText, Connection.Connection);
            Parameters = new OleDbParameterCollection(Command);
        }

        public int ExecuteNonQuery()
        {
            return Command.ExecuteNonQuery();
        }

        public void Dispose()
        {
            Command.Dispose();
        }
    }

    /// <summary>
    /// As in OLE DB, the names are ignored and the values fill the '?' marks in the order added.
    /// </summary>
    public class OleDbParameterCollection
    {
        SqliteCommand Command;

        internal OleDbParameterCollection(SqliteCommand Command)
        {
            this.Command = Command;
        }

        public SqliteParameter AddWithValue(string ParameterName, object Value)
        {
            SqliteParameter Parameter = new SqliteParameter();
            Parameter.Value = Value;
            Command.Parameters.Add(Parameter);
            return Parameter;
        }
    }

    /// <summary>
    /// Fill(DataSet, string) and the paged Fill(DataSet, int, int, string) come from DbDataAdapter.
    /// </summary>
    public class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter(string SelectCommandText, OleDbConnection Connection)
        {
            SelectCommand = new SqliteCommand(SelectCommandText, Connection.Connection);
        }
    }
}
