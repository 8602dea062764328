/*
 * Runs a SELECT built from a field list, table, optional condition and order, and keeps the
 * resulting DataSet with its row and column counts and a current row. Every constructor with
 * arguments passes them to AutoFetchCommon, which builds the SQL, runs it through the inherited
 * ExeSelectQuery, records the counts and moves to the first row. GetRecord then changes the
 * current row. Two static helpers build the same query on a new DBConnection and return the first
 * column as one value or as a joined list. Every table lookup uses the inherited DSTableName.
 */
using System.Windows.Forms;
using System.Data;
namespace DBLayer
{
	public class AutoFetch : DBConnection
	{
		public DataSet DS;
		
		/// <summary>
		/// Holds the current row. It stays null until a query returns at least one row.
		/// </summary>
		private DataRow fldfield;
		public DataRow Field
		{
			get {
				return fldfield;
			}
	
			set {
				fldfield = value;
			}
		}
		
		public long RecordCount = 0 ;
		public int ColumnCount = 0 ;
		
		public AutoFetch()
		{
		}
		
		public AutoFetch(string RootRelativeFilePath, string FieldList, string TableName) 
		{
			AutoFetchCommon(RootRelativeFilePath, FieldList, TableName, "", "", "");
		}
		
		public AutoFetch(string RootRelativeFilePath, string FieldList, string TableName, string Condition) 
		{
			AutoFetchCommon(RootRelativeFilePath, FieldList, TableName, Condition, "", "");
		}

		public AutoFetch(string RootRelativeFilePath, string FieldList, string TableName, string Condition, string OrderBy) 
		{
			AutoFetchCommon(RootRelativeFilePath, FieldList, TableName, Condition, OrderBy, "");
		}

		public AutoFetch(string RootRelativeFilePath, string FieldList, string TableName, string Condition, string OrderBy, string Limit) 
		{
			AutoFetchCommon(RootRelativeFilePath, FieldList, TableName, Condition, OrderBy, Limit);
		}
		
		public void GetRecord(int Index)
		{
			// An index at or beyond RecordCount leaves Field unchanged.
			if (Index < RecordCount)
			{
				this.Field = this.DS.Tables[DSTableName].Rows[Index];
			}
		}
		public string GetColumnName(int index)
		{
			return DS.Tables[DSTableName].Columns[index].ColumnName;
		}
		public bool IsFieldExist(string FieldName)
		{
			if(DS.Tables[DSTableName].Columns[FieldName] != null)
				return true;
			return false;
		}
		public static string GetSingleFieldValueList(string RootRelativeFilePath, string FieldName, string TableName, string Condition, string OrderBy, char Seperator)
		{
			// If the query finds no rows, the result is an empty string.
			string ValueList = "";

			string SQL = BuildQuery(FieldName, TableName, Condition, OrderBy);

			DBConnection Conn = new DBConnection();

			DataSet DS = Conn.ExeSelectQuery(SQL, "", RootRelativeFilePath);
			Conn = null;

			if(DS.Tables.Count > 0 && DS.Tables[DSTableName].Rows.Count > 0)
			{
				for(int Index = 0; Index < DS.Tables[DSTableName].Rows.Count; Index++)
				{
					// Empty values are skipped. For example, values "a", "" and "b" with ',' build
					// "a, b, ", which the two trims turn into "a, b".
					if(DS.Tables[DSTableName].Rows[Index][0].ToString() != "")
						ValueList += DS.Tables[DSTableName].Rows[Index][0].ToString() + Seperator.ToString() + " ";
				}
				ValueList = ValueList.Trim();
				ValueList = ValueList.Trim(Seperator);
			}
			DS.Clear();
			DS.Dispose();
			DS = null;
			return ValueList;
		}
		public static string GetSingleFieldValue(string RootRelativeFilePath, string FieldName, string TableName, string Condition, string OrderBy)
		{
			string Value = "";

			string SQL = BuildQuery(FieldName, TableName, Condition, OrderBy);

			DBConnection Conn = new DBConnection();

			// Passes "0,1" as the limit argument, and only the first column of the first row is
			// read.
			DataSet DS = Conn.ExeSelectQuery(SQL, "0,1", RootRelativeFilePath);
			Conn = null;

			if(DS.Tables.Count > 0 && DS.Tables[DSTableName].Rows.Count > 0)
			{
				Value = DS.Tables[DSTableName].Rows[0][0].ToString();
			}
			DS.Dispose();
			DS = null;
			return Value;
		}

		private void AutoFetchCommon(string RootRelativeFilePath, string FieldList, string TableName, string Condition, string OrderBy, string Limit) 
		{			
			string SQL = BuildQuery(FieldList, TableName, Condition, OrderBy);
			
			this.DS = ExeSelectQuery(SQL, Limit, RootRelativeFilePath);
			
			// If no DataSet or no table comes back, RecordCount and ColumnCount stay 0 and Field
			// stays null.
			if(this.DS != null && this.DS.Tables.Count > 0)
			{
				this.RecordCount = this.DS.Tables[DSTableName].Rows.Count;
				this.ColumnCount = this.DS.Tables[DSTableName].Columns.Count;
				if(RecordCount > 0)
				{
					this.GetRecord(0);
				}
			}
		}
		private static string BuildQuery(string FieldList, string TableName, string Condition, string OrderBy)
		{
			string SQL = "Select " + FieldList + " from " + TableName;
			// Condition and OrderBy are trimmed, and null or blank values add no clause. For
			// example, ("id", "t", " x=1 ", "") gives "Select id from t Where x=1".
			if(Condition != null && Condition.Trim() != "")
				SQL += " Where " + Condition.Trim();

			if(OrderBy != null && OrderBy.Trim() != "")
				SQL += " Order By " + OrderBy.Trim();

			return SQL;                                                       
		}  
	}
}
