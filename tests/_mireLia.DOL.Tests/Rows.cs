using System;

namespace _mireLia.DOL.Tests
{
	/// <summary>
	/// Rows of the tests' own, with names no other test uses.
	/// </summary>
	internal static class Rows
	{
		public static string Unique(string prefix)
		{
			return prefix + Guid.NewGuid().ToString("N").Substring(0, 12);
		}

		public static int AddProvince(string name)
		{
			Province province = new Province();
			province.ProvinceName = name;
			province.Add();
			foreach (Province listed in province.List())
				if (listed.ProvinceName == name)
					return listed.ID;
			throw new InvalidOperationException(name + " was not added.");
		}
	}
}
