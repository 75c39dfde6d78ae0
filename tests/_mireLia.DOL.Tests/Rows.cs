using System;
using System.Collections;
using System.Linq;

namespace _mireLia.DOL.Tests
{
	/// <summary>
	/// Rows of the tests' own, with names no other test uses, and what the tests read of them.
	/// </summary>
	internal static class Rows
	{
		public static string Unique(string prefix)
		{
			// Keeps twelve hex digits of a GUID: "Ontario" plus 12 characters, 19 in all.
			return prefix + Guid.NewGuid().ToString("N").Substring(0, 12);
		}

		public static string Quoted(string value)
		{
			// Doubling each quote makes a SQL literal: O'Brien becomes 'O''Brien'.
			return "'" + value.Replace("'", "''") + "'";
		}

		public static int AddProvince(string name)
		{
			Province province = new Province();
			province.ProvinceName = name;
			province.Add();
			// Returns the first listed row with that name, and throws if none matches.
			foreach (Province listed in province.List())
				if (listed.ProvinceName == name)
					return listed.ID;
			throw new InvalidOperationException(name + " was not added.");
		}

		/// <summary>
		/// The key of a row, read from its property named key (AdminID, LeadID, ...).
		/// </summary>
		public static int ID(object row, string key)
		{
			return (int)row.GetType().GetProperty(key).GetValue(row);
		}

		public static int[] IDs(IEnumerable rows, string key)
		{
			return rows.Cast<object>().Select(row => ID(row, key)).ToArray();
		}
	}
}
