/*
 * Holds a read-only snapshot of device totals and commissioning tallies, one nullable int per
 * figure, and every figure is tagged for the Get operation only. The figures come in families: a
 * total for each device kind, followed by its NotDone, Requested, Passed and Failed commissioning
 * states. Because each property is int?, a figure the source never supplied stays null instead of
 * reading as zero, so callers must tell the two apart before adding or comparing.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;

namespace Pelreria.SmartLinkSDK
{
    [Serializable]
    [SmartLinkComponentType(ComponentTypes.DEVICECOUNTS)]
    [XmlRoot(Namespace = "")]
    public class DeviceCounts : DataComponent
    {
        #region Attributes

        /// <summary>
        /// Cluster and site totals have no commissioning breakdown, unlike the device kinds that
        /// follow.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? ClusterCount { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? SiteCount { get; set; }

        /// <summary>
        /// Controllers have a separate FailedControllerCount as well as two commissioning families,
        /// one for commissioning as a parent and one plain.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? ControllerCount { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? FailedControllerCount { get; set; }

        /// <summary>
        /// Nothing in this class ties these four states to ControllerCount; any such relation comes
        /// from whatever fills the object.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? ControllerCommissioningAsParentNotDone { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? ControllerCommissioningAsParentRequested { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? ControllerCommissioningAsParentPassed { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? ControllerCommissioningAsParentFailed { get; set; }

        /// <summary>
        /// This is the plain commissioning group for controllers, kept apart from the AsParent
        /// group, so a value of 3 here in Failed says nothing about
        /// ControllerCommissioningAsParentFailed.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? ControllerCommissioningNotDone { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? ControllerCommissioningRequested { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? ControllerCommissioningPassed { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? ControllerCommissioningFailed { get; set; }

        /// <summary>
        /// Doors follow the standard layout: DoorCount, then NotDone, Requested, Passed and Failed.
        /// Relays, inputs, matrices, cameras and both DSC kinds repeat it.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? DoorCount { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? DoorCommissioningNotDone { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? DoorCommissioningRequested { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? DoorCommissioningPassed { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? DoorCommissioningFailed { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? RelayCount { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? RelayCommissioningNotDone { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? RelayCommissioningRequested { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? RelayCommissioningPassed { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? RelayCommissioningFailed { get; set; }

        /// <summary>
        /// Inputs use the same five-field layout; on a fresh object all five read null.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? InputCount { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? InputCommissioningNotDone { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? InputCommissioningRequested { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? InputCommissioningPassed { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? InputCommissioningFailed { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? MatrixCount { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? MatrixCommissioningNotDone { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? MatrixCommissioningRequested { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? MatrixCommissioningPassed { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? MatrixCommissioningFailed { get; set; }

        /// <summary>
        /// Cameras use the same five-field layout as doors.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? CameraCount { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? CameraCommissioningNotDone { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? CameraCommissioningRequested { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? CameraCommissioningPassed { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? CameraCommissioningFailed { get; set; }

        /// <summary>
        /// DSC partitions and the DSC zones after them are counted as two separate kinds, each with
        /// its own total and four commissioning states.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? DSCPartitionCount { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? DSCPartitionCommissioningNotDone { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? DSCPartitionCommissioningRequested { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? DSCPartitionCommissioningPassed { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? DSCPartitionCommissioningFailed { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? DSCZoneCount { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? DSCZoneCommissioningNotDone { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? DSCZoneCommissioningRequested { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? DSCZoneCommissioningPassed { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? DSCZoneCommissioningFailed { get; set; }

        /// <summary>
        /// These are private auto-properties. XmlSerializer and Json.NET's default settings write
        /// only public properties, so none of these three appear in serialized output, and
        /// subclasses cannot see them.
        /// </summary>
        private int? ID { get; set; }
        private OperatorSession Session { get; set; }
        private DataComponentState State { get; set; }

        #endregion
    }
}
