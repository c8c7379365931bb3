/*
 * View types start at 1, Camera 1 and Graphic 2; 0 is unnamed.
 */
namespace Pelreria.Enumeration
{
	public enum ViewTypes
	{
		Camera = 1,
		Graphic
	}
}
