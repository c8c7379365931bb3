namespace Pelreria.Silverlight.Common
{
    /// <summary>
    /// The application's images for XAML bindings (resource "ImageProvider"); no binding asks it for one here.
    /// </summary>
    public class ImageProvider
    {
        public static ImageProvider Current { get; } = new ImageProvider();
    }
}
