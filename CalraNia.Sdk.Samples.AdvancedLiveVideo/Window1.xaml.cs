namespace CalraNia.Sdk.Samples.AdvancedLiveVideo
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using CalraNia.Sdk.ControlsLib.Common;
    using CalraNia.Sdk.Recorders;

    /// <summary>
    /// The AdvancedLiveVideo application main window.
    /// </summary>
    /// <remarks>
    /// This window is a simple example of viewing multi-pane, multi-recorder media mainly by dragging camera objects
    /// into panes from recorders added.
    /// More advanced media control functionality is demostrated, such as turning on/off overlays, setting overlay date/time type,
    /// multiple pane layouts, etc.
    /// </remarks>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Development environment doesn't have access to latest tools")]
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Development environment doesn't have access to latest tools")]
    public partial class Window1 : Window
    {
        /// <summary>
        /// Stays false until the window has loaded. Handlers can run while InitializeComponent is
        /// still building the window, for example SelectionChanged from the combo's
        /// SelectedIndex="0", and every handler that touches MediaControl returns early until this
        /// is set.
        /// </summary>
        private bool _initialised;
        /// <summary>
        /// Holds 1, 4, 9 or 16 once a layout is set, and 0 before that. It must equal the number of
        /// panes in the layout XML, because recorder drops and monitor numbering use pane ids 0 to
        /// this count minus one.
        /// </summary>
        private int _currentLayoutPaneCount;
        private TreeViewItem _dragItem;
        /// <summary>
        /// Stored in coordinates relative to the window's root element, and compared with later
        /// positions taken the same way.
        /// </summary>
        private Point _startDragPoint;

        /// <summary>
        /// Initializes a new instance of the <see cref="Window1"/> class.
        /// </summary>
        public Window1()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Handles the Loaded event of the Window1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this._initialised = true;
            // The first layout is applied only after loading. The combo starts at index 0, which
            // gives 1x1.
            this.SetVideoLayout();
        }

        #region Control Initiated Callbacks

        /// <summary>
        /// Handles the Click event of the Exit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void HandleExitClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Handles the SelectionChanged event of the VideoLayoutCombo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void HandleVideoLayoutComboSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!this._initialised)
            {
                return;
            }

            this.SetVideoLayout();
        }

        /// <summary>
        /// Handles the Checked/Unchecked event of the view menu controls.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void HandleViewChanged(object sender, RoutedEventArgs e)
        {
            if (!this._initialised)
            {
                return;
            }

            // All nine menu items are read again on every change, not just the sender, so the
            // overlay flags always match the full menu state.
            this.MediaControl.SetOverlayProperties(this.GetOverlayDisplaySettings());

            // Enable/Disable the date display configurations
            if (this._menuViewDateTime.IsChecked == true && this._menuViewRecorderTime.IsEnabled == false)
            {
                this._menuViewRecorderTime.IsEnabled = true;
                this._menuViewUtcTime.IsEnabled = true;
                this._menuViewLocalTime.IsEnabled = true;
            }
            else if (this._menuViewDateTime.IsChecked != true && this._menuViewRecorderTime.IsEnabled == true)
            {
                this._menuViewRecorderTime.IsEnabled = false;
                this._menuViewUtcTime.IsEnabled = false;
                this._menuViewLocalTime.IsEnabled = false;
            }
        }

        /// <summary>
        /// Handles the Checked/Unchecked event of the date view menu controls.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void HandleDateViewChanged(object sender, RoutedEventArgs e)
        {
            if (!this._initialised)
            {
                return;
            }

            // Only the button that is currently checked is sent, never the sender. The Unchecked
            // event of the old choice and the Checked event of the new one therefore both send the
            // same type.
            if (this._menuViewRecorderTime.IsChecked == true)
            {
                this.MediaControl.SetOverlayDateTimeType(OverlayDateTimeType.Recorder);
            }

            if (this._menuViewUtcTime.IsChecked == true)
            {
                this.MediaControl.SetOverlayDateTimeType(OverlayDateTimeType.Utc);
            }

            if (this._menuViewLocalTime.IsChecked == true)
            {
                this.MediaControl.SetOverlayDateTimeType(OverlayDateTimeType.Local);
            }
        }

        /// <summary>
        /// Handles the Click event of the AddIntellex control. Attempts to bring up the Add Intellex dialog.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void HandleAddIntellexClick(object sender, RoutedEventArgs e)
        { 
            DialogAddIntellex intellexDialog = new DialogAddIntellex();
            intellexDialog.Owner = this;
            intellexDialog.ShowDialog();

            // NewUnit is read after the modal dialog closes. Null stops before any recorder is
            // created.
            UnitInfo newIntellex = intellexDialog.NewUnit;
            if (null == newIntellex)
            {
                // user cancelled dialog
                return;
            }

            this.AddNewRecorder(newIntellex);
        }

        /// <summary>
        /// Handles the Click event of the AddVideoEdgeNvr control. Attempts to bring up the Add VideoEdgeNvr dialog.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void HandleAddVideoEdgeNvrClick(object sender, RoutedEventArgs e)
        {
            DialogAddVideoEdgeNvr nvrDialog = new DialogAddVideoEdgeNvr();
            nvrDialog.Owner = this;
            nvrDialog.ShowDialog();

            UnitInfo newBox = nvrDialog.NewUnit;
            if (null == newBox)
            {
                // user cancelled dialog
                return;
            }

            this.AddNewRecorder(newBox);
        }
        #endregion Control Initiated Callbacks

        #region MediaManager Event Handlers

        /// <summary>
        /// Handles the MediaConnectError event of the MediaControl (MediaManager object).
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void HandleMediaControlMediaConnectError(object sender, MediaManagerEventArgs e)
        {
            string text = "Could not connect to the requested recorder address. \nAn connection error was encountered.";
            text = text + "\n\tThe error code was: " + e.Result.ToString();
            text = text + "\n\tThe error occurred in the stream in pane: " + e.PaneId.ToString(CultureInfo.CurrentCulture);

            MessageBox.Show(text, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>
        /// Handles the MediaPipelineError event of the MediaControl (MediaManager object).
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void HandleMediaControlMediaPipelineError(object sender, MediaManagerEventArgs e)
        {
            string text = "An error was encountered.";
            text = text + "\n\tThe error code was: " + e.Result.ToString();
            text = text + "\n\tThe error occurred in the stream in pane: " + e.PaneId.ToString(CultureInfo.CurrentCulture);

            MessageBox.Show(text, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>
        /// Handles the MediaPaneStateChange event of the MediaControl (MediaManager object).
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void HandleMediaControlPaneStateChange(object sender, MediaStateChangeEventArgs e)
        {
        }
        #endregion MediaManager Event Handlers

        #region DragAndDrop
        /// <summary>
        /// Handles PreviewLeftMouseButton event of the RecorderTree TreeView.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void HandleTreePreviewLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Preview events tunnel from the outermost item inward, so pressing a camera first
            // runs this for its recorder item and then for the camera item. The last assignment
            // wins, leaving the innermost pressed item as the one to drag.
            this._dragItem = sender as TreeViewItem;
            if (null != this._dragItem)
            {
                this._startDragPoint = e.GetPosition(null);
            }
        }

        /// <summary>
        /// Handles PreviewMouseMove event of the RecorderTree TreeView.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The instance containing the event data.</param>
        /// <remarks>
        /// If a recorder item is dragged, the URIs of all its cameras are put into the DragDrop source;
        /// if a camera item is dragged, only its own URI is put into it.
        /// </remarks>
        private void HandleTreePreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (null == this._dragItem)
            {
                return;
            }

            if (e.LeftButton == MouseButtonState.Pressed)
            {
                Point currentPos = e.GetPosition(null);

                // The system drag thresholds keep a plain click with slight mouse jitter from
                // starting a drag.
                if ((Math.Abs(currentPos.X - this._startDragPoint.X) > SystemParameters.MinimumHorizontalDragDistance)
                    || (Math.Abs(currentPos.Y - this._startDragPoint.Y) > SystemParameters.MinimumVerticalDragDistance))
                {
                    // The move handler also runs once per ancestor item, but it always drags
                    // _dragItem rather than the sender, so the item pressed is the one dragged.
                    // DoDragDrop blocks until the drop ends.
                    if (this._dragItem.HasItems)
                    {
                        string[] dragItemArray;
                        dragItemArray = new string[this._dragItem.Items.Count];
                        for (int i = 0; i < this._dragItem.Items.Count; i++)
                        {
                            TreeViewItem singleCameraItem = this._dragItem.Items[i] as TreeViewItem;
                            // Each camera item's Tag holds the media URI set when the tree was
                            // built.
                            dragItemArray[i] = singleCameraItem.Tag.ToString();
                        }

                        DragDrop.DoDragDrop(this._dragItem, dragItemArray, DragDropEffects.Move);
                    }
                    else if (null != this._dragItem.Tag)
                    {
                        string[] dragItemArray = new string[1];
                        dragItemArray[0] = this._dragItem.Tag.ToString();

                        DragDrop.DoDragDrop(this._dragItem, dragItemArray, DragDropEffects.Move);
                    }
                }
            }
        }

        /// <summary>
        /// Handles DragEnter event
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void HandleMediaControlDragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                e.Effects = DragDropEffects.Move;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Handles Drop event for a single item (e.g. one camera) or many items (e.g. from a whole recorder)
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void HandleMediaControlDrop(object sender, DragEventArgs e)
        {
            string[] streamStringArray;
            // A string array placed in a drag by object is stored under its type's full name, so
            // this format string must match the string[] built in the mouse-move handler.
            object item = e.Data.GetData("System.String[]");
            if (null == item)
            {
                return;
            }

            // try to convert to a string array
            streamStringArray = item as string[];

            if (null == streamStringArray)
            {
                return;
            }

            // One URI means a single camera, which goes to the pane under the cursor. Several URIs
            // mean a whole recorder, which fills panes in order from pane 0.
            if (streamStringArray.Length == 1)
            {
                Point screenDropPos;
                int targetPaneId = -1;

                // translate the drop position to a screen point
                screenDropPos = this.PointToScreen(e.GetPosition(this));

                if (this.MediaControl.GetPaneIdFromPoint(screenDropPos, out targetPaneId) == MediaResultCode.Success)
                {
                    this.StartMediaStream(targetPaneId, streamStringArray[0]);
                }
            }
            else if (streamStringArray.Length > 1)
            {
                // determine how many streams can be displayed
                int maxStreamCount = -1;
                // Surplus cameras are dropped, and panes beyond the camera count keep their
                // streams. For example, five cameras on a 2x2 layout give Min(4, 5) = 4, so
                // cameras 0 to 3 fill panes 0 to 3 and the fifth is not shown. Two cameras on a
                // 3x3 layout fill only panes 0 and 1.
                maxStreamCount = Math.Min(this._currentLayoutPaneCount, streamStringArray.Length);

                // Start the streams. StartMediaStream will stop specified pane if it has a stream running
                for (int paneId = 0; paneId < maxStreamCount; paneId++)
                {
                    this.StartMediaStream(paneId, streamStringArray[paneId]);
                }
            }
        }
        #endregion DragAndDrop

        #region PrivateMethods
        /// <summary>
        /// Starts the media stream. First stops any existing stream, then displays the requested stream in the
        /// selected pane.
        /// </summary>
        /// <param name="paneId">The pane id.</param>
        /// <param name="streamUri">The stream URI.</param>
        private void StartMediaStream(int paneId, string streamUri)
        {
            MediaResultCode rc = MediaResultCode.Success;

            // shutdown running stream, if any
            rc = MediaControl.MediaStreamStop(paneId);
            if (rc != MediaResultCode.Success)
            {
                // This is not a fatal error, the pane may already have been blank
                MessageBox.Show("Failed to clear specified media pane, it may already be blank", "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
            }

            // Open the media
            rc = MediaControl.MediaStreamRender(paneId, streamUri);
            if (rc != MediaResultCode.Success)
            {
                // Error in media display
                MessageBox.Show("Failed to start specified stream - " + streamUri + " - in pane " + paneId.ToString(CultureInfo.CurrentCulture), "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Adds the new recorder to the tree control and connect to the recorder
        /// </summary>
        /// <param name="info">The info about the new unit.</param>
        private void AddNewRecorder(UnitInfo info)
        {
            // whole function runs on the main GUI thread. This is allowable, as this function is usually only accessed as new recorders
            // added by the user which is fairly rare. In a sophisticated application with a need to hot-add recorders, you will most
            // likely want a mechanism to add recorders in the background (similar to how the media renderer connects with background threads.)
            RecorderClass recorder = CreateRecorder(info);

            if (null == recorder)
            {
                // already reported via msgbox
                return;
            }

            // The wait cursor covers only the tree building. Setting OverrideCursor back to null
            // restores the normal cursor.
            Mouse.OverrideCursor = Cursors.Wait;

            bool result = this.AddToTree(recorder, info);

            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// Adds the specified camera objects on a new recorder to the media explorer tree.
        /// </summary>
        /// <param name="theUnit">The new unit.</param>
        /// <param name="info">The info - needed to construct the media URI object.</param>
        /// <returns>true if successful, else false</returns>
        private bool AddToTree(RecorderClass theUnit, UnitInfo info)
        {
            ResultCode rc;
            string unitName;

            // The name labels the tree node and the error messages. If it cannot be read, nothing
            // is added to the tree.
            rc = theUnit.GetRecorderName(out unitName);
            if (rc != ResultCode.Success)
            {
                MessageBox.Show("Failed to get device name. The device may not exist", "Error");
                return false;
            }

            // Get the camera list
            Array cameraIndexes;
            rc = theUnit.GetCameraList(out cameraIndexes);
            if (rc != ResultCode.Success)
            {
                MessageBox.Show("Failed to get camera list from recorder: " + unitName, "Error");
                return false;
            }

            // Build the recorders media explorer entry
            TreeViewItem unitItem = new TreeViewItem();
            unitItem.Header = unitName;
            // The recorder node is added before its cameras are read, so it stays in the tree with
            // only the cameras that succeeded.
            this._recorderTree.Items.Add(unitItem);

            foreach (int cameraIndex in cameraIndexes)
            {
                string cameraName;
                ICamera c = theUnit as ICamera;
                rc = c.GetCameraName(cameraIndex, out cameraName);
                if (rc == ResultCode.Success)
                {
                    // Build the camera uri
                    string strMediaURI = GenerateURI(info, cameraIndex);

                    if (!string.IsNullOrEmpty(strMediaURI))
                    {
                        // Add camera to the recorders media list
                        TreeViewItem cameraItem = new TreeViewItem();
                        cameraItem.Header = cameraName;
                        // The drag handler reads this Tag back as the stream URI.
                        cameraItem.Tag = strMediaURI;
                        unitItem.Items.Add(cameraItem);
                    }
                    else
                    {
                        MessageBox.Show("Failed to generate media URI for camera " + cameraIndex.ToString(CultureInfo.CurrentCulture), "Error");
                    }
                }
                else
                {
                    MessageBox.Show("Failed to get camera name for camera " + cameraIndex.ToString(CultureInfo.CurrentCulture), "Error");
                }
            }

            return true;
        }

        /// <summary>
        /// Creates the recorder instance..
        /// </summary>
        /// <param name="info">The info.</param>
        /// <returns>the recorder if successful, else null</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Development environment doesn't have access to latest tools")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Function needs to take parameters")]
        private static RecorderClass CreateRecorder(UnitInfo info)
        {
            // A null return is the failure signal to the caller. The default branch reports an
            // unknown model before returning null.
            RecorderFactory recorderFactory = new RecorderFactoryClass();

            // Choose the type of recorder
            switch (info.Model)
            {
                case UnitType.Intellex:
                    return recorderFactory.CreateIntellex(info.Address, info.AdminPort, info.MediaPort, info.EventPort) as RecorderClass;

                case UnitType.VideoEdgeNvr:
                    return recorderFactory.CreateVideoEdgeNvr(info.Address, info.UserName, info.Password, info.AdminPort) as RecorderClass;

                default:
                    MessageBox.Show("Unknown unit type", "Error");
                    break;
            }

            return null;
        }

        /// <summary>
        /// Sets the pane layout based upon the QuadCam option selected.
        /// </summary>
        private void SetVideoLayout()
        {
            if (!this._initialised)
            {
                // Skip if not initialized
                return;
            }

            // Index 1 is 2x2, 2 is 3x3 and 3 is 4x4. Index 0, and any other value including -1 for
            // no selection, falls to the default 1x1 layout.
            int comboIndex = this._videoLayoutCombo.SelectedIndex;

            switch (comboIndex)
            {
                case 1:
                    this._currentLayoutPaneCount = 4;
                    string layout2x2 = @"<?xml version=""1.0"" encoding=""utf-8"" ?><Layout xmlns=""urn:VideoLayoutSchema"" Name=""2x2"" Rows=""2"" Columns=""2"" AspectRatio=""4:3""><Pane Id=""0"" RowSpan=""1"" ColumnSpan=""1"" RowNumber=""0"" ColumnNumber=""0"" IsMasterPane=""true"" /><Pane Id=""1"" RowSpan=""1"" ColumnSpan=""1"" RowNumber=""0"" ColumnNumber=""1"" IsMasterPane=""false"" /><Pane Id=""2"" RowSpan=""1"" ColumnSpan=""1"" RowNumber=""1"" ColumnNumber=""0"" IsMasterPane=""false"" /><Pane Id=""3"" RowSpan=""1"" ColumnSpan=""1"" RowNumber=""1"" ColumnNumber=""1"" IsMasterPane=""false"" /></Layout>";
                    this.MediaControl.SetPaneLayout(layout2x2);
                    break;

                case 2:
                    this._currentLayoutPaneCount = 9;
                    string layout3x3 = @"<?xml version=""1.0"" encoding=""utf-8"" ?><Layout xmlns=""urn:VideoLayoutSchema"" Name=""3x3"" Rows=""3"" Columns=""3"" AspectRatio=""4:3""><Pane Id=""0"" RowSpan=""1"" ColumnSpan=""1"" RowNumber=""0"" ColumnNumber=""0"" IsMasterPane=""true"" /><Pane Id=""1"" RowSpan=""1"" ColumnSpan=""1"" RowNumber=""0"" ColumnNumber=""1"" IsMasterPane=""false"" /><Pane Id=""2"" RowSpan=""1"" ColumnSpan=""1"" RowNumber=""0"" ColumnNumber=""2"" IsMasterPane=""false"" /><Pane Id=""3"" RowSpan=""1"" ColumnSpan=""1"" RowNumber=""1"" ColumnNumber=""0"" IsMasterPane=""false"" /><Pane Id=""4"" RowSpan=""1"" ColumnSpan=""1"" RowNumber=""1"" ColumnNumber=""1"" IsMasterPane=""false"" /><Pane Id=""5"" RowSpan=""1"" ColumnSpan=""1"" RowNumber=""1"" ColumnNumber=""2"" IsMasterPane=""false"" /><Pane Id=""6"" RowSpan=""1"" ColumnSpan=""1"" RowNumber=""2"" ColumnNumber=""0"" IsMasterPane=""false"" /><Pane Id=""7"" RowSpan=""1"" ColumnSpan=""1"" RowNumber=""2"" ColumnNumber=""1"" IsMasterPane=""false"" /><Pane Id=""8"" RowSpan=""1"" ColumnSpan=""1"" RowNumber=""2"" ColumnNumber=""2"" IsMasterPane=""false"" /></Layout>";
                    this.MediaControl.SetPaneLayout(layout3x3);
                    break;

                case 3:
                    this._currentLayoutPaneCount = 16;
                    string layout4x4 = @"<?xml version=""1.0"" encoding=""utf-8"" ?><Layout xmlns=""urn:VideoLayoutSchema"" Name=""4x4"" Rows=""4"" Columns=""4"" AspectRatio=""4:3""><Pane Id=""0"" RowSpan=""1"" ColumnSpan=""1"" RowNumber=""0"" ColumnNumber=""0"" IsMasterPane=""true"" /><Pane Id=""1"" RowSpan=""1"" ColumnSpan=""1"" RowNumber=""0"" ColumnNumber=""1"" IsMasterPane=""false"" /><Pane Id=""2"" RowSpan=""1"" ColumnSpan=""1"" RowNumber=""0"" ColumnNumber=""2"" IsMasterPane=""false"" /><Pane Id=""3"" RowSpan=""1"" ColumnSpan=""1"" RowNumber=""0"" ColumnNumber=""3"" IsMasterPane=""false"" /><Pane Id=""4"" RowSpan=""1"" ColumnSpan=""1"" RowNumber=""1"" ColumnNumber=""0"" IsMasterPane=""true"" /><Pane Id=""5"" RowSpan=""1"" ColumnSpan=""1"" RowNumber=""1"" ColumnNumber=""1"" IsMasterPane=""false"" /><Pane Id=""6"" RowSpan=""1"" ColumnSpan=""1"" RowNumber=""1"" ColumnNumber=""2"" IsMasterPane=""false"" /><Pane Id=""7"" RowSpan=""1"" ColumnSpan=""1"" RowNumber=""1"" ColumnNumber=""3"" IsMasterPane=""false"" /><Pane Id=""8"" RowSpan=""1"" ColumnSpan=""1"" RowNumber=""2"" ColumnNumber=""0"" IsMasterPane=""false"" /><Pane Id=""9"" RowSpan=""1"" ColumnSpan=""1"" RowNumber=""2"" ColumnNumber=""1"" IsMasterPane=""false"" /><Pane Id=""10"" RowSpan=""1"" ColumnSpan=""1"" RowNumber=""2"" ColumnNumber=""2"" IsMasterPane=""false"" /><Pane Id=""11"" RowSpan=""1"" ColumnSpan=""1"" RowNumber=""2"" ColumnNumber=""3"" IsMasterPane=""false"" /><Pane Id=""12"" RowSpan=""1"" ColumnSpan=""1"" RowNumber=""3"" ColumnNumber=""0"" IsMasterPane=""false"" /><Pane Id=""13"" RowSpan=""1"" ColumnSpan=""1"" RowNumber=""3"" ColumnNumber=""1"" IsMasterPane=""false"" /><Pane Id=""14"" RowSpan=""1"" ColumnSpan=""1"" RowNumber=""3"" ColumnNumber=""2"" IsMasterPane=""false"" /><Pane Id=""15"" RowSpan=""1"" ColumnSpan=""1"" RowNumber=""3"" ColumnNumber=""3"" IsMasterPane=""false"" /></Layout>";
                    this.MediaControl.SetPaneLayout(layout4x4);
                    break;

                default:
                    this._currentLayoutPaneCount = 1;
                    string layout1x1 = @"<?xml version=""1.0"" encoding=""utf-8"" ?><Layout xmlns=""urn:VideoLayoutSchema"" Name=""1x1"" Rows=""1"" Columns=""1"" AspectRatio=""4:3""><Pane Id=""0"" RowSpan=""1"" ColumnSpan=""1"" RowNumber=""0"" ColumnNumber=""0"" IsMasterPane=""true"" /></Layout>";
                    this.MediaControl.SetPaneLayout(layout1x1);
                    break;
            }

            // Monitor ids are reapplied after every layout change because the set of panes has
            // just been replaced.
            this.SetPaneMonitorId();
        }

        /// <summary>
        /// Sets the pane IDs that should be monitored as side-by-side windows.
        /// </summary>
        /// <remarks>
        /// Supports monitor option 2 and monitor option X (all controls live in a single MediaManager instance)
        /// </remarks>
        private void SetPaneMonitorId()
        {
            if (!this._initialised)
            {
                return;
            }
            
            int monitorCount = 1;
            int paneIndex = 0;

            // Configure the pane monitor IDs
            while (monitorCount <= this._currentLayoutPaneCount)
            {
                this.MediaControl.SetPaneMonitorId(paneIndex, monitorCount);
                monitorCount++;
                paneIndex++;
            }
        }

        /// <summary>
        /// Generates the URI for the specified recorder and camera index.
        /// </summary>
        /// <param name="info">The info - holds the recorder details.</param>
        /// <param name="cameraIndex">Index of the camera.</param>
        /// <returns>the media URI</returns>
        private static string GenerateURI(UnitInfo info, int cameraIndex)
        {
            string uri = string.Empty;

            switch (info.Model)
            {
                case UnitType.Intellex:
                    uri = "ntlx://" + info.Address + ":" + info.MediaPort.ToString(CultureInfo.CurrentCulture) + "/video/" + cameraIndex + "/4cif";

                    break;

                case UnitType.VideoEdgeNvr:
                    uri = "nvr://" + info.UserName + ":" + info.Password + "@" + info.Address + ":" + info.MediaPort.ToString(CultureInfo.CurrentCulture) + "/media/" + cameraIndex + "/video/0";

                    break;

                default:
                    // An empty string marks an unknown model. AddToTree then reports the camera
                    // and leaves it out of the tree.
                    uri = string.Empty;
                    break;
            }

            return uri;
        }

        /// <summary>
        /// Gets the overlay display settings from the user control menu selections.
        /// </summary>
        /// <returns>the overlay display settings based upon selected menu options</returns>
        /// <seealso cref="OverlayOptions"/>
        /// <remarks>
        /// This, combined with the function SetOverlayDateTimeType, allows for menu control of all common overlay properties.
        ///</remarks>
        private OverlayOptions GetOverlayDisplaySettings()
        {
            // Flags start empty and are OR-ed in, so an unchecked item removes its overlay the
            // next time these settings are applied.
            OverlayOptions displayOptions = OverlayOptions.OverlayNone;

            if (this._menuViewStreaming.IsChecked)
            {
                displayOptions |= OverlayOptions.OverlayStreamingIndicator;
            }

            if (this._menuViewPaneBorder.IsChecked)
            {
                displayOptions |= OverlayOptions.OverlayPaneBorder;
            }

            if (this._menuViewDomeControl.IsChecked)
            {
                displayOptions |= OverlayOptions.OverlayPtzIndicator;
            }

            if (this._menuViewCameraName.IsChecked)
            {
                displayOptions |= OverlayOptions.OverlayCameraName;
            }

            if (this._menuViewRecorderName.IsChecked)
            {
                displayOptions |= OverlayOptions.OverlayRecorderName;
            }

            if (this._menuViewAudioControl.IsChecked)
            {
                displayOptions |= OverlayOptions.OverlayAudioControls;
            }

            if (this._menuViewMonitorNumber.IsChecked)
            {
                displayOptions |= OverlayOptions.OverlayMonitorNumber;
            }

            if (this._menuViewDateTime.IsChecked)
            {
                displayOptions |= OverlayOptions.OverlayDateTime;
            }

            if (this._menuViewFrameRate.IsChecked)
            {
                displayOptions |= OverlayOptions.OverlayFrameRate;
            }

            return displayOptions;
        }
        #endregion PrivateMethods
    }
}
