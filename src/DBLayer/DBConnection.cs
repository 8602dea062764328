/*
 * Opens OLE DB connections to an Access file given by its path. SetConnectionString probes the ACE
 * provider and then Jet to see whether the file opens at all. ExeSelectQuery and both ExecuteQuery
 * overloads each open a fresh connection from ReturnConnectionString, run a single command and
 * close it, so no connection is held between calls. The static ConnectionString records the
 * template that opened, and DSTableName names the DataSet table for unpaged selects.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

namespace DBLayer {
    /// <summary>
    /// DBLayer = Database Layer
    /// </summary>
    /// 
    public class DBConnection {
        public DBConnection()
        {
        }

        /// <summary>
        /// Opens a throwaway connection only to test it. Any exception, such as an unregistered
        /// provider or an unreadable file, yields false, and the connection is closed and disposed
        /// either way.
        /// </summary>
        static private bool IsConnection(string TempConnectionString)
        {
            Boolean IsConnectionSuccess = true;
            OleDbConnection Conn = new OleDbConnection(TempConnectionString);
            try
            {
                Conn.Open();
            }
            catch (Exception)
            {
                IsConnectionSuccess = false;
            }
            finally
            {
                Conn.Close();
                Conn.Dispose();
            }
            return IsConnectionSuccess;
        }

        /// <summary>
        /// Tries ACE first and falls back to Jet. On success it keeps the template whose provider
        /// opened the file, with the placeholder left in. If neither opens, ConnectionString keeps
        /// its previous value and the method returns false.
        /// </summary>
        static public bool SetConnectionString(string RootRelativeFilePath)
        {
            string AceConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=[[FILEPATH]];User Id=admin;Password=;";
            string JetConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=[[FILEPATH]];User Id=admin;Password=;";
            bool IsConnectionSuccess = IsConnection(AceConnectionString.Replace("[[FILEPATH]]", RootRelativeFilePath));
            if (IsConnectionSuccess)
                ConnectionString = AceConnectionString;
            else
            {
                IsConnectionSuccess = IsConnection(JetConnectionString.Replace("[[FILEPATH]]", RootRelativeFilePath));
                if (IsConnectionSuccess)
                    ConnectionString = JetConnectionString;
            }
            return IsConnectionSuccess;

        }

        /// <summary>
        /// ExeSelectQuery and both ExecuteQuery overloads open through this method, so they use the
        /// Jet 4.0 provider whatever SetConnectionString chose.
        /// </summary>
        static public string ReturnConnectionString(string RootRelativeFilePath)
        {
            string JetConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=[[FILEPATH]];User Id=admin;Password=;";
            JetConnectionString = JetConnectionString.Replace("[[FILEPATH]]", RootRelativeFilePath);
            return JetConnectionString;
        }

        // this is the variable for connection string
        static public string ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=[[FILEPATH]];User Id=admin;Password=;";

        
        // this function select sql query and return dataset
        // 1st Parameter = Query as a string
        // 2nd Parameter = Limit as a string in format 'start, few records each time to return'; If the value empty, it returns all records
        public DataSet ExeSelectQuery(string Query, string Limit, string RootRelativeFilePath)
        {
            DataSet ds = new DataSet();

            OleDbConnection conn = new OleDbConnection(ReturnConnectionString(RootRelativeFilePath));

            try
            {
                conn.Open();

                OleDbDataAdapter adpt = new OleDbDataAdapter(Query, conn);

                // Limit is "start,count". For example, "30,10" on a 25-row result first returns
                // nothing, then steps back to 20 and fills rows 20 to 24. A malformed Limit makes
                // int.Parse throw into the catch below.
                if (Limit == "")
                {
                    adpt.Fill(ds, DSTableName);
                }
                else
                {
                    int FetchPos = int.Parse(Limit.Split(',')[0]);
                    int FetchRow = int.Parse(Limit.Split(',')[1]);
                    while (true)
                    {
                        adpt.Fill(ds, FetchPos, FetchRow, "QueryResult");
                        if (ds.Tables["QueryResult"].Rows.Count == 0 && FetchPos > 0)
                        {
                            FetchPos -= FetchRow;
                            if (FetchPos < 0)
                                FetchPos = 0;
                        }
                        else
                            break;
                    }
                }

                adpt.Dispose();
                conn.Close();
                conn.Dispose();

            }
            catch (Exception e)
            {
                // After an error the application is asked to exit, but ds is still returned,
                // possibly empty.
                MessageBox.Show("Error: "+ e.Message);
                Application.Exit();

            }
            finally
            {
                conn.Dispose();
                conn.Close();
                
            }

            return ds;

        }

        // this function execute update, delete, insert sql query
        // 1st Parameter = Query as a string
        // returns affected row
        public static int ExecuteQuery(string Query, string RootRelativeFilePath)
        {
            // Exceptions from Open or ExecuteNonQuery are not caught here and reach the caller.
            int efr = 0;

            using (OleDbConnection conn = new OleDbConnection(ReturnConnectionString(RootRelativeFilePath)))
            {
                conn.Open();

                using (OleDbCommand cmd = new OleDbCommand(Query, conn))
                    efr = cmd.ExecuteNonQuery();
            }

            return efr;
        }

        // executes an update, delete or insert query whose '?' placeholders are filled in order from Values
        // returns affected row
        public static int ExecuteQuery(string Query, string RootRelativeFilePath, object[] Values)
        {
            int efr = 0;

            using (OleDbConnection conn = new OleDbConnection(ReturnConnectionString(RootRelativeFilePath)))
            {
                conn.Open();

                using (OleDbCommand cmd = new OleDbCommand(Query, conn))
                {
                    for (int i = 0; i < Values.Length; i++)
                        cmd.Parameters.AddWithValue("@p" + i, Values[i]);
                    efr = cmd.ExecuteNonQuery();
                }
            }

            return efr;
        }

        /// <summary>
        /// Used only by the unpaged Fill; the paged path writes to a "QueryResult" literal of the
        /// same value.
        /// </summary>
        static public string DSTableName = "QueryResult";
    }
}
