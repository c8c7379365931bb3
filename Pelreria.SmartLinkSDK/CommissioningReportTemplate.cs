/*
 * Defines a report template identified by a nullable number with a Get-only description. A list
 * type loads such templates from a SmartLinkDataTable through ListComponent.
 */
using Pelreria.SmartLinkSDK.Attributes;

namespace Pelreria.SmartLinkSDK
{
    public class CommissioningReportTemplate : DataComponent
    {
        [SmartLinkDataField]
        public int? TemplateNumber { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string Description { get; set; }
    }

    public class CommissioningReportTemplates : ListComponent<CommissioningReportTemplate>
    {
        public CommissioningReportTemplates() : base() { }

        public CommissioningReportTemplates(SmartLinkDataTable table) : base(table, true) { }
    }
}
