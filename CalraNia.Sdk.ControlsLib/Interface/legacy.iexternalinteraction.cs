namespace CalraNia.Sdk.ControlsLib
{
    using System;
    using System.Collections.Generic;
    using CalraNia.Sdk.ControlsLib.Common;

    /// <summary>
    /// Defines the methods that are avaialble when using advance control interations
    /// </summary>
    public interface IExternalInteraction
    {
        /// <summary>
        /// Event raised when the user requests to add a new virtual preset
        /// </summary>
        event EventHandler<VirtualPresetEventArgs> AddVirtualPresetEvent;

        /// <summary>
        /// Event raised when the user requests to remove a virtual preset
        /// </summary>
        event EventHandler<VirtualPresetEventArgs> RemoveVirtualPresetEvent;

        /// <summary>
        /// Event raised when the user requests to update a virtual preset
        /// </summary>
        event EventHandler<VirtualPresetEventArgs> UpdateVirtualPresetEvent;

        /// <summary>
        /// Event raised when the user requests to send a set virtual preset command to the camera
        /// </summary>
        event EventHandler<VirtualPresetEventArgs> SetVirtualPresetEvent;

        /// <summary>
        /// Event raised when the user requests a begin
        /// </summary>
        event EventHandler<ExternalCameraPtzBeginRequestEventArgs> ExternalCameraPtzBeginRequest;

        /// <summary>
        /// Event raised when the user requests a action
        /// </summary>
        event EventHandler<ExternalCameraControlActionEventArgs> ExternalCameraControlAction;

        /// <summary>
        /// Method to indicate that this MediaRenderer should handle the external control functionality of a camera
        /// </summary>
        /// <param name="paneId">Pane ID this call applies to</param>
        /// <param name="externallyControlled">Turn the external control functionality on or off</param>
        /// <returns>Return code</returns>
        MediaResultCode SetPaneExternalControlState(int paneId, bool externallyControlled);
        
        /// <summary>
        /// Method to query the external control state of a specific pane
        /// </summary>
        /// <param name="paneId">Pane ID this call applies to</param>
        /// <returns>External control state</returns>
        bool GetPaneExternalControlState(int paneId);
        
        /// <summary>
        /// Set the list of virtual presets configured for the camera in the agg
        /// </summary>
        /// <param name="paneId">Pane ID this call applies to</param>
        /// <param name="virtualPresets"></param>
        /// <returns>Result status</returns>
        /// <remarks>Developer performing this call should supply a SortedDictionary object with the key as presetId and the value as the preset name</remarks>
        MediaResultCode SetVirtualPresets(int paneId, Array virtualPresets);
    }
}
