/*
 * Three-way result where NoResult, 0, is the default value.
 */
namespace Pelreria.Enumeration
{
	public enum ResultValue
	{
		NoResult,
		Yes,
		No
	}
}
