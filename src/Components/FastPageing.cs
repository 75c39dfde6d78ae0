namespace _mireLia.Components
{
	/// <summary>
	/// Builds the SQL that reads one page of a table.
	/// </summary>
	public sealed class FastPageing
	{
		private FastPageing()
		{
		}

		/// <summary>
		/// SQL for page pageIndex (from 1) of pageSize rows, ordered by the key field:
		/// ascending when asked, else descending, as the unpaged lists are.
		/// </summary>
		public static string GetPageingSQL(int pageSize, int pageIndex, string tableName, string fields, string keyField, bool ascending, string whereClause)
		{
			return GetPageingSQL(pageSize, pageIndex, tableName, fields, keyField, whereClause, "[" + keyField + "]" + (ascending ? " ASC" : " DESC"));
		}

		/// <summary>
		/// SQL for page pageIndex (from 1) of pageSize rows, ordered by orderByCondition.
		/// </summary>
		public static string GetPageingSQL(int pageSize, int pageIndex, string tableName, string fields, string keyField, string whereClause, string orderByCondition)
		{
			string sql = "SELECT " + fields + " FROM " + tableName;
			if (whereClause != null && whereClause.Length > 0)
				sql += " WHERE " + whereClause;
			return sql + " ORDER BY " + orderByCondition + " LIMIT " + pageSize + " OFFSET " + (pageIndex - 1) * pageSize;
		}
	}
}
