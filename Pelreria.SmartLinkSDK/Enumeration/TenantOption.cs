/*
 * Two options: Tenants250 as 0 and default, Tenants3000 as 1.
 */
namespace Pelreria.Enumeration
{
	public enum TenantOption
	{
		Tenants250,
		Tenants3000
	}
}
