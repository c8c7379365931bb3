/*
 * A list of OperationInfo items, one per table row, built through ObjectBuilder.
 */
namespace Pelreria.SmartLinkSDK
{
    public class OperationInfos : ListComponent<OperationInfo>
    {
        public OperationInfos()
        {
        }

        public OperationInfos(SmartLinkDataTable table)
            : base(table, true)
        {
        }
    }
}
