using System.Xml.Linq;

namespace Pelreria.Data.Provider.Base.Customization
{
    /// <summary>
    /// Base of every customization item: its ID, category and localized names, and the XML element
    /// it is saved as.
    /// </summary>
    public abstract class ICustomizable
    {
        public int ID { get; set; }
        public Category Category { get; set; }
        public Names Names { get; set; }

        public abstract XElement GenerateXML();
    }

    /// <summary>
    /// An item whose content is kept in its own file under the customization's Resources folder.
    /// </summary>
    public interface ISaveToFileContent
    {
        string FileName { get; set; }
        string[] FileContent { get; set; }
        string[] GetContent(string CustomizationFileDirectory);
    }

    /// <summary>
    /// An item the operator can replace by uploading a file of one of the allowed extensions.
    /// </summary>
    public interface IFileUploadable
    {
        string FileName { get; set; }
        AllowedExtensions AllowedExtension { get; set; }
    }

    public class CustomizationException : System.Exception
    {
        public CustomizationException(string message) : base(message) { }
        public CustomizationException(string message, System.Exception innerException) : base(message, innerException) { }
    }
}
