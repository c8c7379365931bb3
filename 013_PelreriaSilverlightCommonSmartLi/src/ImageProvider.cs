using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Pelreria.Silverlight.Common
{
    /// <summary>
    /// The application's images for XAML bindings (resource "ImageProvider"): the indexer gives
    /// the image /Images/NAME.png of the application package.
    /// </summary>
    public class ImageProvider
    {
        public static ImageProvider Current { get; } = new ImageProvider();

        public ImageSource this[string name]
        {
            get { return new BitmapImage(new Uri("/Images/" + name + ".png", UriKind.Relative)); }
        }
    }
}
