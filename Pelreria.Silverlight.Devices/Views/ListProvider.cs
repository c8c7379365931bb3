/*
 * Builds the option lists that device-configuration views bind to, each item pairing a string ID
 * with a display Description. Connection, resistor, keypad and anti-passback descriptions are
 * looked up by resource key through Localization.ApplicationResources.CurrentInstance, while
 * controller-type descriptions come from the enum names and protocol descriptions are fixed text.
 * Each method or property builds a new list on every call, and the class keeps no state of its
 * own. Several lists depend on a Site.KTTypes argument: KT400 and KT401 are handled as one group,
 * and every other value falls through to the default set.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Pelreria.Silverlight.Common;

namespace Pelreria.Silverlight.Devices.Views
{

    /// <summary>
    /// Every member rebuilds its list from scratch, so callers can change a returned list without
    /// affecting later calls.
    /// </summary>
    public class ListProvider
    { 
        /// <summary>
        /// The deviceID value is only compared against -1 and is never stored. The returned IDs are
        /// the integer values of the Helpers.ConnectionType members, turned into strings.
        /// </summary>
        public List<ConnectionTypeModel> GetConnectionTypes(int deviceID)
        {
            List<ConnectionTypeModel> types = new List<ConnectionTypeModel>();
            
            // Any deviceID of 0 or more yields all six entries. For example, deviceID 0 gives
            // Direct, Ethernet polling, Dialup, KTES, KT400 and IPLink. A deviceID of -1 or lower
            // skips this block and yields only the last two.
            if ( deviceID > -1)
            {
                // IPconfig is false for the first three connection types and true for the other
                // three.
                types.Add(new ConnectionTypeModel { ID = ((int)Pelreria.Silverlight.Devices.Helpers.ConnectionType.DirectConnect).ToString(), 
                    Description = Localization.ApplicationResources.CurrentInstance.Get("ConnectionTypeDirect"), 
                    IPconfig = false });
                types.Add(new ConnectionTypeModel { ID = ((int)Pelreria.Silverlight.Devices.Helpers.ConnectionType.EthernetPolling).ToString(), 
                    Description = Localization.ApplicationResources.CurrentInstance.Get("ConnectionTypeEthernetPolling"), 
                    IPconfig = false });
                types.Add(new ConnectionTypeModel { ID = ((int)Pelreria.Silverlight.Devices.Helpers.ConnectionType.Dialup).ToString(), 
                    Description = Localization.ApplicationResources.CurrentInstance.Get("ConnectionTypeDialup"), 
                    IPconfig = false });
                types.Add(new ConnectionTypeModel { ID = ((int)Pelreria.Silverlight.Devices.Helpers.ConnectionType.KTESEnterprise).ToString(), 
                    Description = Localization.ApplicationResources.CurrentInstance.Get("ConnectionTypeKTES"), 
                    IPconfig = true });
            }
            // These two entries are added whatever deviceID is, so the list is never empty.
            types.Add(new ConnectionTypeModel { ID = ((int)Pelreria.Silverlight.Devices.Helpers.ConnectionType.KT400RS485).ToString(), 
                Description = Localization.ApplicationResources.CurrentInstance.Get("ConnectionTypeKT400"), 
                IPconfig = true });
            types.Add(new ConnectionTypeModel { ID = ((int)Pelreria.Silverlight.Devices.Helpers.ConnectionType.IPLink).ToString(), 
                Description = Localization.ApplicationResources.CurrentInstance.Get("ConnectionTypeIPLink"), IPconfig = true });

            return types;
        }

        /// <summary>
        /// This is a property despite its Get prefix, and each read allocates a new five-item list.
        /// Description is the enum member's own name from ToString, not a localized string, and
        /// KT401 is not among the options.
        /// </summary>
        public List<ControllerTypeModel> GetControllerTypes
        {
            get
            {
                return new List<ControllerTypeModel> { 
                    new ControllerTypeModel { ID = ((int)Site.KTTypes.KT100).ToString(), Description = Site.KTTypes.KT100.ToString() }, 
                    new ControllerTypeModel { ID = ((int)Site.KTTypes.KT200).ToString(), Description = Site.KTTypes.KT200.ToString() }, 
                    new ControllerTypeModel { ID = ((int)Site.KTTypes.KT300).ToString(), Description = Site.KTTypes.KT300.ToString() }, 
                    new ControllerTypeModel { ID = ((int)Site.KTTypes.KT400).ToString(), Description = Site.KTTypes.KT400.ToString() }, 
                    new ControllerTypeModel { ID = ((int)Site.KTTypes.KTES).ToString(), Description = Site.KTTypes.KTES.ToString() } }; 
            }
        }

        /// <summary>
        /// Offers KT400 as the only controller choice.
        /// </summary>
        public List<ControllerTypeModel> GetControllerTypesForFirstKT400
        {
            get
            {
                return new List<ControllerTypeModel> { 
                    new ControllerTypeModel { ID = ((int)Site.KTTypes.KT400).ToString(), Description = Site.KTTypes.KT400.ToString() } };
            }
        }

        /// <summary>
        /// Protocol descriptions are hard-coded as "TCP" and "UDP" rather than loaded from
        /// resources.
        /// </summary>
        public List<ProtocolModel> GetProtocols
        {
            get
            {
                return new List<ProtocolModel> { 
                    new ProtocolModel { ID = ((int)Helpers.Protocol.TCP).ToString(), Description = "TCP" }, 
                    new ProtocolModel { ID = ((int)Helpers.Protocol.UDP).ToString(), Description = "UDP" } }; 
            }
        }

        /// <summary>
        /// Returns a non-generic IEnumerable, so callers see the items as object rather than
        /// ResistorTypeModel.
        /// </summary>
        internal IEnumerable GetResistanceType(Site.KTTypes kTTypes)
        {
            List<ResistorTypeModel> types = new List<ResistorTypeModel>();

            // IDs here are literal strings instead of enum values: "0" is none and "1" is single.
            types.Add(new ResistorTypeModel { ID = "0", Description = Localization.ApplicationResources.CurrentInstance.Get("ResistorTypeNone") });
            types.Add(new ResistorTypeModel { ID = "1", Description = Localization.ApplicationResources.CurrentInstance.Get("ResistorTypeSingle") });
            // Only KT400 and KT401 get the double-resistor entry "2". For example, KT300 yields
            // two items and KT401 yields three.
            if (kTTypes == Site.KTTypes.KT400 || kTTypes == Site.KTTypes.KT401)
            {
                types.Add(new ResistorTypeModel { ID = "2", Description = Localization.ApplicationResources.CurrentInstance.Get("ResistorTypeDouble") });
            }
            return types;
        }        

        /// <summary>
        /// Both branches put "99" (none) first. The KT400/KT401 list skips IDs "0" and "1", so its
        /// IDs are not contiguous.
        /// </summary>
        public List<KeypadTypeModel> GetKeypadTypes(Site.KTTypes ktType)
        {
            List<KeypadTypeModel> types = new List<KeypadTypeModel>();

            // The KT400/KT401 branch yields three entries ("99", "4", "5"). Any other value,
            // including KTES, yields five ("99", "0", "1", "4", "5").
            if ( ktType == Site.KTTypes.KT400 || ktType == Site.KTTypes.KT401 )
            {
                types.Add(new KeypadTypeModel { ID = "99", Description = Localization.ApplicationResources.CurrentInstance.Get("KeypadTypeNone") });
                types.Add(new KeypadTypeModel { ID = "4", Description = Localization.ApplicationResources.CurrentInstance.Get("KeypadTypeIoProx") });
                types.Add(new KeypadTypeModel { ID = "5", Description = Localization.ApplicationResources.CurrentInstance.Get("KeypadTypePOL2KP") });
            }
            else
            {
                types.Add(new KeypadTypeModel { ID = "99", Description = Localization.ApplicationResources.CurrentInstance.Get("KeypadTypeNone") });
                types.Add(new KeypadTypeModel { ID = "0", Description = Localization.ApplicationResources.CurrentInstance.Get("KeypadTypeKP1003H") });
                types.Add(new KeypadTypeModel { ID = "1", Description = Localization.ApplicationResources.CurrentInstance.Get("KeypadTypeKP500") });
                types.Add(new KeypadTypeModel { ID = "4", Description = Localization.ApplicationResources.CurrentInstance.Get("KeypadTypeIoProx") });
                types.Add(new KeypadTypeModel { ID = "5", Description = Localization.ApplicationResources.CurrentInstance.Get("KeypadTypePOL2KP") });
            }

            return types;
        }

        /// <summary>
        /// Like GetResistanceType, this returns a non-generic IEnumerable of AntiPassbackModel
        /// items.
        /// </summary>
        internal IEnumerable GetAntiPassbackTypes(Site.KTTypes kTTypes)
        {
            List<AntiPassbackModel> types = new List<AntiPassbackModel>();

            types.Add(new AntiPassbackModel { ID = "0", Description = Localization.ApplicationResources.CurrentInstance.Get("AntiPassbackNone") });
            types.Add(new AntiPassbackModel { ID = "1", Description = Localization.ApplicationResources.CurrentInstance.Get("AntiPassbackSoft") });
            types.Add(new AntiPassbackModel { ID = "2", Description = Localization.ApplicationResources.CurrentInstance.Get("AntiPassbackHard") });
            // The fourth option, ID "3", is added only for KT400 and KT401. For example, KT200
            // gets IDs 0 to 2, and KT400 gets IDs 0 to 3.
            if ( kTTypes == Site.KTTypes.KT400 || kTTypes == Site.KTTypes.KT401)
            {
                types.Add(new AntiPassbackModel { ID = "3", Description = Localization.ApplicationResources.CurrentInstance.Get("AntiPassbackControllerLocalArea") });
            }
            return types;
        }
    }

    /// <summary>
    /// Has the same ID and Description pair as the other models, with no extra flag.
    /// </summary>
    public class TimeZoneModel
    {
        public String Description { get; set; }

        public String ID { get; set; }
    }

    /// <summary>
    /// Unlike the other models, this one carries an extra IPconfig flag alongside ID and
    /// Description, and GetConnectionTypes sets that flag for each entry.
    /// </summary>
    public class ConnectionTypeModel
    {
        public String ID { get; set; }

        public String Description { get; set; }

        /// <summary>
        /// Set to true only for the KTES, KT400 RS-485 and IPLink entries.
        /// </summary>
        public Boolean IPconfig { get; set; }
    }

    /// <summary>
    /// Filled only by GetProtocols, with IDs taken from Helpers.Protocol.
    /// </summary>
    public class ProtocolModel
    {
        public String ID { get; set; }

        public String Description { get; set; }
    }

    /// <summary>
    /// Filled by both controller-type properties, with ID set to the enum's integer value and
    /// Description set to its name.
    /// </summary>
    public class ControllerTypeModel
    {
        public String ID { get; set; }

        public String Description { get; set; }
    }

    /// <summary>
    /// ID holds a string digit from "0" to "3", as filled by GetAntiPassbackTypes.
    /// </summary>
    public class AntiPassbackModel
    {
        public String ID { get; set; }
        
        public String Description { get; set; }
    }

    /// <summary>
    /// ID holds one of "0", "1", "4", "5" or "99", as filled by GetKeypadTypes.
    /// </summary>
    public class KeypadTypeModel
    {
        public String ID { get; set; }

        public String Description { get; set; }
    }
}
