namespace MidaTra.RoleManagerTool.Data.Utils
{
	using System.Collections.Generic;

	public static class Extensions
	{
		/// <summary>
		/// Wraps the sequence with a relator that gives each element's related items.
		/// </summary>
		public static IRelMap<TFrom, TTo> ToRelMap<TFrom, TTo>(this IEnumerable<TFrom> me, System.Func<TFrom, IEnumerable<TTo>> relator)
		{
			return new RelMap<TFrom, TTo>(me, relator);
		}
	}
}

namespace MidaTra.RoleManagerTool.Data.Extensions
{
	/// <summary>
	/// The kinds IProject.Xform visits, by their stage index (users 0, groups 1, roles 2).
	/// </summary>
	public enum ExportImportLevel
	{
		UserOnly = 0,
		Principal = 1,
		Role = 2
	}
}
