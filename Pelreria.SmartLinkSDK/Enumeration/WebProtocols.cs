/*
 * Two protocols: Http as 0 and default, Https as 1.
 */
namespace Pelreria.Enumeration
{
	public enum WebProtocols
	{
		Http,
		Https
	}
}
