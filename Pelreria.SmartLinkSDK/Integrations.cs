/*
 * A ListComponent of Integration; the table constructor hands its SmartLinkDataTable straight to
 * the base.
 */
using System.Collections.Generic;

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// List of Integrations
    /// </summary>
    public class Integrations : ListComponent<Integration>
    {
        public Integrations()
        {
        }
        public Integrations(SmartLinkDataTable table)
            : base(table)
        {
        }

    }
}
