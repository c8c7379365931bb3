/*
 * Typed list of AccessLevelTemplate rows; both constructors only forward to ListComponent, either
 * empty or filled from a SmartLinkDataTable.
 */
namespace Pelreria.SmartLinkSDK
{
    public class AccessLevelsTemplateList : ListComponent<AccessLevelTemplate>
    {
        public AccessLevelsTemplateList() : base()
        {
        }

        public AccessLevelsTemplateList(SmartLinkDataTable table) : base(table)
        {
        }
    }
}
