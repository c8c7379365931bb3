/*
 * Plain holder for a gateway site's ID, two names and its controllers. Nothing here fills
 * Controllers, so it stays null until assigned.
 */
using System.Collections.Generic;
using Pelreria.Data.Provider.Base;

namespace Pelreria.Data.Provider.Base
{
    public class GatewaySite
    {
        public int GatewaySiteID { get; set; }

        public string PrimaryName { get; set; }

        public string SecondaryName { get; set; }

        public List<Controller> Controllers { get; set; }

        /// <summary>
        /// Construct GatewaySite.
        /// </summary>
        public GatewaySite()
        {
        }

    }
}
