/*
 * Plain holder for one repository file's path, URL and name. Nothing here is checked or derived.
 */
namespace Pelreria.Data.Provider.Base.Customization
{
    public class RepositoryFile
    {
        public RepositoryFile()
        {
        }

        public string FilePath { get; set; }
        public string FileUrl { get; set; }
        public string FileName { get; set; }
    }
}
