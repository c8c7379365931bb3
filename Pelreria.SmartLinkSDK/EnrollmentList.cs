/*
 * Wraps Enrollment records as a ListComponent that can be built from a SmartLinkDataTable with
 * isTemplateOnly set to true.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;
using log4net;
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;

namespace Pelreria.SmartLinkSDK
{
    public class EnrollmentList : ListComponent<Enrollment>
    {
        public EnrollmentList()
		{
		}

        public EnrollmentList(SmartLinkDataTable table)
            : base(table, isTemplateOnly: true)
        {
        }
	}
}
