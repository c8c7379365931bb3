using System;

namespace Pelreria.Enumeration
{
	[Flags]
	public enum TransactionCategories
	{
		/// <summary>
		/// All is zero, so it has no bit of its own and testing it with HasFlag is always true; an
		/// empty mask is read as all categories.
		/// </summary>
		All = 0,
		AccessGranted = 1,
		AccessDenied = 2,
		Database = 4,
		TimeAndAttendance = 8,
		Miscellaneous = 0x10,
		Credential = 0x20,
		/// <summary>
		/// No category given: no CATEGORIES filter is sent.
		/// </summary>
		Undefined = -1
	}
}
