/*
 * Forwards the renderer's pane queries, PTZ and session commands and streaming commands to the
 * inner `_videoControlInstance`, and turns its `ResultCode` into a `MediaResultCode` through
 * `GetMediaResultCode`. Three query methods take a shutdown guard by hand with
 * `CanForestallShutdown` and release it in a `finally` with `PermitShutdown`. Every other public
 * method passes a delegate to `ShutdownGuardResult` and returns what that delegate returns. Inside
 * the guard, each method checks `IsValidControl` before touching the inner control. Exceptions
 * from the inner call are logged through `ADSDKControlsLibTrace` and converted to a result code,
 * so they do not propagate. The session, streaming-status and selection-change events are raised
 * through helpers that copy the delegate to a local first.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using CalraNia.Sdk;
using CalraNia.Sdk.ControlsLib.Common;
using CalraNia.Sdk.ControlsLib.Interface;

namespace CalraNia.Sdk.ControlsLib.UserControls
{
	/// <summary>
	/// Interaction logic for MediaRendererV2.xaml
	/// </summary>
	public partial class MediaRendererV2 : UserControl, IMediaManager, IPtz, IStreaming, IInvestigator, IVideoSuspension, 
		IBandwidthLimiter, IStillImageCapture, IOverlay, IPlayback, IExternalInteraction, IDisposable
	{
		/// <summary>
		/// Returns the image buffer captured from the specified pane id.
		/// </summary>
		public MediaResultCode GetCurrentImageFromPaneId(int paneId, out int imageHeight, out int imageWidth, out byte[] imageBuffer)
		{
			// C# requires every out parameter to be definitely assigned on every return path,
			// including the early `ERROR_NO_CAMERA` returns below. Setting them first also means a
			// caller whose request never reaches the inner control gets 0, 0 and null.
			imageHeight = 0;
			imageWidth = 0;
			imageBuffer = null;

			// Start an operation which will prevent disposal from proceeding, if we haven't begun disposal yet 
			if (this.CanForestallShutdown())
			{
				// `ERROR_SYSTEM` is only the starting value, because the try and the catch each
				// assign `result` on their own paths. When the guard cannot be taken, the else
				// branch answers `ERROR_NO_CAMERA`, the same code as an invalid control, so
				// callers cannot tell the two cases apart from the code alone.
				MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
				try
				{
					// This check sits inside the try so that its early return still runs the
					// `finally` and calls `PermitShutdown`. Moved above the try, an invalid
					// control would return while still holding the guard taken by
					// `CanForestallShutdown`.
					if (!IsValidControl())
						return MediaResultCode.ERROR_NO_CAMERA;

					// The inner control hands the pixels back as a non-generic `Array`, so they
					// are copied element by element into a typed `byte[]` before being given to
					// the caller.
					Array imageBufferArray;
					// `imageHeight` and `imageWidth` are passed straight through to the inner
					// call. After a failing inner call they therefore hold whatever it wrote,
					// which need not be the zeros set above.
					ResultCode iProResult = _videoControlInstance.GetCurrentImageFromPaneId(paneId, out imageHeight, out imageWidth, out imageBufferArray);
					if (iProResult == ResultCode.NO_ERROR)
					{
						// When the inner call reports `NO_ERROR` but gives no array, `imageBuffer`
						// stays null while the returned code still reflects success. Callers must
						// check the buffer as well as the code.
						if (imageBufferArray != null)
						{
							int i = 0;
							// `Length` counts the elements of every dimension, and `foreach` walks
							// them in row-major order, so a multidimensional array is flattened.
							// For example, a 2-by-3 array gives a 6-byte buffer filled at indexes
							// 0 to 5.
							imageBuffer = new byte[imageBufferArray.Length];
							// A `foreach` with a declared `byte` variable casts each element
							// explicitly. An element that is not a boxed byte throws
							// `InvalidCastException`, which the catch turns into a result code. In
							// that case `imageBuffer` is left holding the partly filled array,
							// because it was assigned before the loop.
							foreach (byte b in imageBufferArray)
								imageBuffer[i++] = b;
						}                        
					}
					// The inner code is mapped whether or not the copy ran. A non-success inner
					// code therefore comes back translated, with `imageBuffer` still null and the
					// dimensions as the inner call left them.
					result = GetMediaResultCode(iProResult);
				}
				catch (Exception ex)
				{
					// The exception is logged first, then its result code replaces anything
					// assigned earlier. Out parameters keep whatever had been written to them
					// before the throw.
					ADSDKControlsLibTrace.WriteException(ex);
					result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
				}
				finally
				{
					// The `finally` runs on every way out of the try, including the early
					// `ERROR_NO_CAMERA` return and any exception. This pairs each successful
					// `CanForestallShutdown` with exactly one `PermitShutdown`.
					PermitShutdown();
				}

				return result;
			}
			else
				return MediaResultCode.ERROR_NO_CAMERA;
		}

        //Sets pane tooltips if tool tips need to vary by control
        // Supply a Array of strings, a string per pane -
        // Input: an Array of strings, one per pane; 
        // the Array is zero-based, so pane 1's tooltip is element [0],
        // pane 2's tooltip is element [1], pane 3's tooltip is element [2]
        // and pane 4's tooltip is element [3]
        public MediaResultCode SetToolTipStrings(Array toolTipsStrings)
        {
            // Start an operation which will prevent disposal from proceeding, if we haven't begun disposal yet 
            return ShutdownGuardResult(delegate
            {
                // In the delegate form the validity check sits before the try. An exception raised
                // by `IsValidControl` itself is therefore not caught by this method's catch.
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;

                try
                {
                    // The caller's array goes through unchanged, with a fixed leading argument of
                    // 0. No null, length or element-type check happens here, so an array shorter
                    // than the pane count, or a null, is for the inner control to accept or
                    // reject.
                    ResultCode iProResult = _videoControlInstance.SetToolTipStrings(0, toolTipsStrings);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        //Gets stream origin and zoom. These parameters are necessary to pass to the
        //non-legacy snapshot function.
        public MediaResultCode GetOriginAndZoomForStillImageCapture(int iPaneId, out float fOriginX, out float fOriginY, out float fZoom)
        {
            // The chained assignment zeroes all three outputs. This satisfies definite assignment
            // for the early returns, and a caller whose request fails before the pane lookup sees
            // 0 for origin and zoom.
            fOriginX = fOriginY = fZoom = 0;

            // Start an operation which will prevent disposal from proceeding, if we haven't begun disposal yet 
            if (this.CanForestallShutdown())
            {
                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;

                try
                {
                    // As in the image query, this check lives inside the try so that the `finally`
                    // releases the guard on the early return.
                    if (!IsValidControl())
                        return MediaResultCode.ERROR_NO_CAMERA;

                    IVideoPaneDetails videoPaneDetails;
                    ResultCode iProResult = _videoControlInstance.GetPaneDetails(iPaneId, out videoPaneDetails);
                    // Values are copied only when the lookup succeeds and the details object
                    // exists. A `NO_ERROR` with null details returns a success-mapped code with
                    // all three values still 0, so a zoom of 0 can mean the details were missing.
                    if (iProResult == ResultCode.NO_ERROR && null != videoPaneDetails)
                    {
                        fOriginX = videoPaneDetails.VirtualOriginX;
                        fOriginY = videoPaneDetails.VirtualOriginY;
                        fZoom = videoPaneDetails.VirtualZoom;
                    }
                    // The code is mapped from the lookup result alone, whether or not the three
                    // values were copied.
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }
                finally
                {
                    PermitShutdown();
                }

                return result;
            }
            else
                return MediaResultCode.ERROR_NO_CAMERA;
        }

        /// <summary>
        /// Calculates the Aspect Ratio of the Container Window of a pane
        /// </summary>
        /// <param name="iPaneId">zero-based index of pane to get aspect ratio of</param>
        /// <param name="iOffsetX">x-axis offset in pixels of video from the enclosing pane window's upper-left corner</param>
        /// <param name="iOffsetY">y-axis offset in pixels of video from the enclosing pane window's upper-left corner</param>
        /// <param name="fAspectRatio">the containing window Height/Width aspect ratio </param>
        /// <param name="fVideoAspectRatio">the aspect ratio of the dimensions of the currently displayed video</param>
        public MediaResultCode GetPaneAspectRatio(int iPaneId, out int iOffsetX, out int iOffsetY, out float fAspectRatio, out float fVideoAspectRatio)
        {
            // The chain assigns right to left: `iOffsetY` and `iOffsetX` get 0, then that int 0 is
            // implicitly converted to 0.0f for both ratios. The zeroing is needed because the
            // guard-failure and invalid-control paths return before the inner call assigns
            // anything.
            fVideoAspectRatio = fAspectRatio = iOffsetX = iOffsetY = 0;

            // Start an operation which will prevent disposal from proceeding, if we haven't begun disposal yet 
            if (this.CanForestallShutdown())
            {
                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;

                try
                {
                    if (!IsValidControl())
                        return MediaResultCode.ERROR_NO_CAMERA;

                    // All four outputs are passed through directly. After a failing inner call
                    // they hold whatever the inner control wrote, not necessarily the zeros set
                    // above.
                    ResultCode iProResult = _videoControlInstance.GetPaneAspectRatio(iPaneId, out iOffsetX, out iOffsetY,
                        out fAspectRatio, out fVideoAspectRatio);

                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }
                finally
                {
                    // The guard is released here on success, on the `ERROR_NO_CAMERA` return and
                    // on exceptions alike.
                    PermitShutdown();
                }

                return result;
            }
            else
                return MediaResultCode.ERROR_NO_CAMERA;

        }

        #region IMediaManager / IPtz

        /// <summary>
        /// Subscribers are invoked only through `OnCameraControlSessionEvent`, with this renderer
        /// as sender.
        /// </summary>
        public event EventHandler<MediaManagerEventArgs> CameraControlSessionEvent;

        private void OnCameraControlSessionEvent(MediaManagerEventArgs e)
        {
            // The delegate is copied to a local before the null test. A handler removed on another
            // thread between the test and the call then cannot turn the field null under the
            // invocation.
            EventHandler<MediaManagerEventArgs> handler = CameraControlSessionEvent;
            if (handler != null)
                handler(this, e);
        }

        public MediaResultCode StartSession(int paneId)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // The wrapper keeps no session state. `StartSession` and `StopSession` can be
                    // called in any order or repeated, and any rule about that is enforced only by
                    // the inner control's result code.
                    ResultCode iProResult = _videoControlInstance.StartSession(paneId);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode StopSession(int paneId)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // The same pane id used for `StartSession` is expected here. Nothing in this
                    // method checks that a session was started on that pane.
                    ResultCode iProResult = _videoControlInstance.StopSession(paneId);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode ConfigurationMenu(int paneId)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // Like the other single-argument commands, only the pane id is forwarded. The
                    // returned code is the only report of what the inner control did.
                    ResultCode iProResult = _videoControlInstance.ConfigurationMenu(paneId);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode Flip(int paneId)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // No pane-id range check happens in this layer, so an out-of-range id surfaces
                    // only as whatever code the inner control returns, mapped by
                    // `GetMediaResultCode`.
                    ResultCode iProResult = _videoControlInstance.Flip(paneId);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode FocusOut(int paneId, bool start)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // The `start` flag is forwarded unchanged. This wrapper remembers nothing
                    // between a call with true and one with false, so pairing them is left to the
                    // caller.
                    ResultCode iProResult = _videoControlInstance.FocusOut(paneId, start);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode FocusIn(int paneId, bool start)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // This mirrors `FocusOut`: the same guard, validity check and mapping, with
                    // `start` passed through as given.
                    ResultCode iProResult = _videoControlInstance.FocusIn(paneId, start);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode IrisAuto(int paneId)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // Unlike the other iris commands, this one takes no `start` flag and makes a
                    // single inner call.
                    ResultCode iProResult = _videoControlInstance.IrisAuto(paneId);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode IrisIn(int paneId, bool start)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // `start` is passed through, and no record of an in-progress iris adjustment
                    // is kept here.
                    ResultCode iProResult = _videoControlInstance.IrisIn(paneId, start);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode IrisOut(int paneId, bool start)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // This mirrors `IrisIn`: both directions follow identical handling, differing
                    // only in the inner method called.
                    ResultCode iProResult = _videoControlInstance.IrisOut(paneId, start);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode PanLeft(int paneId, int speed)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // `speed` reaches the inner control as given, with no clamping or range check
                    // here. Zero or negative values are the inner control's to accept or reject.
                    ResultCode iProResult = _videoControlInstance.PanLeft(paneId, speed);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode PanRight(int paneId, int speed)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // This has the same shape as `PanLeft`. Only the inner method differs, so the
                    // two directions return codes mapped in exactly the same way.
                    ResultCode iProResult = _videoControlInstance.PanRight(paneId, speed);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode TiltUp(int paneId, int speed)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // `speed` is forwarded unchanged, as for the pan commands.
                    ResultCode iProResult = _videoControlInstance.TiltUp(paneId, speed);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode TiltUpLeft(int paneId, int speed)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // The diagonal is sent as one inner call rather than being built here from
                    // separate pan and tilt calls, so it yields a single result code.
                    ResultCode iProResult = _videoControlInstance.TiltUpLeft(paneId, speed);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode TiltUpRight(int paneId, int speed)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // This has the same handling as `TiltUpLeft`, with only the inner method
                    // changed.
                    ResultCode iProResult = _videoControlInstance.TiltUpRight(paneId, speed);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode TiltDown(int paneId, int speed)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // `speed` is passed through without adjustment.
                    ResultCode iProResult = _videoControlInstance.TiltDown(paneId, speed);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode TiltDownLeft(int paneId, int speed)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // This is another single diagonal inner call with `speed` passed through, so
                    // it yields a single result code.
                    ResultCode iProResult = _videoControlInstance.TiltDownLeft(paneId, speed);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode TiltDownRight(int paneId, int speed)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // This has the same handling as the other diagonal commands, differing only in
                    // the inner method.
                    ResultCode iProResult = _videoControlInstance.TiltDownRight(paneId, speed);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode ZoomIn(int paneId, bool start)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // `start` is forwarded unchanged, and this layer tracks no zoom state between
                    // calls.
                    ResultCode iProResult = _videoControlInstance.ZoomIn(paneId, start);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode ZoomOut(int paneId, bool start)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // This mirrors `ZoomIn`, with both directions sharing the guard, validity
                    // check and code mapping.
                    ResultCode iProResult = _videoControlInstance.ZoomOut(paneId, start);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode AddPreset(int paneId)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // Only the pane id is sent. No preset id comes back from this method, so the
                    // result code is its only output.
                    ResultCode iProResult = _videoControlInstance.AddPreset(paneId);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode ClearPreset(int paneId, int presetId)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // Both ids are forwarded as given, and nothing here checks that the preset
                    // exists on that pane.
                    ResultCode iProResult = _videoControlInstance.ClearPreset(paneId, presetId);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode RunPreset(int paneId, int presetId)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // Running a preset is forwarded with the same two ids, and any failure arrives
                    // only as the mapped code.
                    ResultCode iProResult = _videoControlInstance.RunPreset(paneId, presetId);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode SetPreset(int paneId, int presetId)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // `presetId` is passed straight through, with no range check in this layer.
                    ResultCode iProResult = _videoControlInstance.SetPreset(paneId, presetId);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode CancelDefinePattern(int paneId, int patternId)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // The wrapper holds no pattern-recording state. Whatever ordering the Begin,
                    // End and Cancel pattern calls need is checked only by the inner control and
                    // reported through its code.
                    ResultCode iProResult = _videoControlInstance.CancelDefinePattern(paneId, patternId);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode BeginDefinePattern(int paneId, int patternId)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // This starts the pattern sequence for `patternId` on the inner control. This
                    // method does not remember that a definition is open.
                    ResultCode iProResult = _videoControlInstance.BeginDefinePattern(paneId, patternId);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode EndDefinePattern(int paneId, int patternId)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // The same pane and pattern ids as the matching `BeginDefinePattern` are
                    // expected here, but they are not compared against it.
                    ResultCode iProResult = _videoControlInstance.EndDefinePattern(paneId, patternId);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode RunPattern(int paneId, bool repeat, int patternIndex)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // The arguments are forwarded in the same order as this method's parameters.
                    // `repeat` and `patternIndex` are not validated here.
                    ResultCode iProResult = _videoControlInstance.RunPattern(paneId, repeat, patternIndex);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        #endregion

        #region IStreaming

        public event EventHandler StreamingStarted;

        /// <summary>
        /// `StreamingStopped` is raised directly from `StreamingStop` below, not through a helper
        /// like the other events.
        /// </summary>
        public event EventHandler StreamingStopped;

        public event EventHandler<StreamingEventArgs> StreamingStatusEvent;

        /// <summary>
        /// Subscriptions made through the `IStreaming` interface are added to the same
        /// `StreamingStatusEvent` list as public ones, so one raise through
        /// `OnStreamingStatusEvent` reaches both groups.
        /// </summary>
        event EventHandler<StreamingEventArgs> IStreaming.StreamingStatus
        {
            add { StreamingStatusEvent += value; }
            remove { StreamingStatusEvent -= value; }
        }

        /// <summary>
        /// Because the method is protected virtual, a derived class can override it. An override
        /// that does not call the base stops every status handler, including those added through
        /// the interface.
        /// </summary>
        protected virtual void OnStreamingStatusEvent(StreamingEventArgs e)
        {
            EventHandler<StreamingEventArgs> handler = StreamingStatusEvent;
            if (handler != null)
                handler(this, e);
        }

        public event EventHandler<StreamingSelectionChangeEventArgs> StreamingSelectionChange;

        private void OnStreamingSelectionChangeEvent(StreamingSelectionChangeEventArgs e)
        {
            // The local copy guards against concurrent unsubscription in the same way as the
            // session event helper.
            EventHandler<StreamingSelectionChangeEventArgs> handler = StreamingSelectionChange;
            if (handler != null)
                handler(this, e);
        }

        public MediaResultCode StreamingAddPane(int paneId)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // The pane id is forwarded unchanged, and the set of streaming panes is held
                    // only by the inner control.
                    ResultCode iProResult = _videoControlInstance.StreamingAddPane(paneId);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode StreamingRemovePane(int paneId)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // This is the counterpart of `StreamingAddPane`. Removing a pane that was
                    // never added is left to the inner control to report.
                    ResultCode iProResult = _videoControlInstance.StreamingRemovePane(paneId);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode StreamingAddAllPanes()
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // No pane id is needed. The inner control decides which panes count as "all".
                    ResultCode iProResult = _videoControlInstance.StreamingAddAllPanes();
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode StreamingRemoveAllPanes()
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // This has the same shape as `StreamingAddAllPanes`, with one inner call and
                    // one mapped code.
                    ResultCode iProResult = _videoControlInstance.StreamingRemoveAllPanes();
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode StreamingStop()
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // `StreamingStopped` fires after the code is mapped, whatever that code is, so
                    // an inner error still raises the event. The event is skipped only when the
                    // inner call throws.
                    ResultCode iProResult = _videoControlInstance.StreamingStop();
                    result = GetMediaResultCode(iProResult);
                    // Handlers are invoked with a null `EventArgs`, so they must not dereference
                    // `e`. An exception from a handler is caught below and replaces the mapped
                    // result. The field is tested directly rather than through a local copy.
                    if (StreamingStopped != null)
                        StreamingStopped(this, null);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode StreamingExecute(StreamingAction action)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // The `StreamingAction` value is forwarded unchanged, and its meaning is
                    // interpreted entirely by the inner control.
                    ResultCode iProResult = _videoControlInstance.StreamingExecute(action);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode StreamingFrameStep(int speed)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // `speed` is passed through as given, with no range check or sign handling
                    // here.
                    ResultCode iProResult = _videoControlInstance.StreamingFrameStep(speed);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        /// <summary>
        /// The startTime goes to the viewer as a yyyyMMddHHmmssFFF string, with its DateTime Kind
        /// untouched. This method does not convert between local time and UTC.
        /// </summary>
        public MediaResultCode StreamingStartFrom(DateTime startTime)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // Invariant culture keeps Gregorian calendar digits whatever the thread
                    // culture is. `FFF` drops trailing zeros, so 120 ms ends in "12" and 0 ms adds
                    // nothing. The string is therefore 14 to 17 characters long.
                    ResultCode iProResult = _videoControlInstance.StreamingStartFrom(string.Format(CultureInfo.InvariantCulture, "{0:yyyyMMddHHmmssFFF}", startTime));
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        public MediaResultCode StreamingStartFrom(DateTime startTime, bool startPaused)
        {
            return ShutdownGuardResult(delegate
            {
                if (!IsValidControl())
                    return MediaResultCode.ERROR_NO_CAMERA;

                MediaResultCode result = MediaResultCode.ERROR_SYSTEM;
                try
                {
                    // This uses the same 17-digit-maximum format as the one-argument overload, but
                    // calls `StreamingStartFromEx` so that `startPaused` can be passed along with
                    // it.
                    ResultCode iProResult = _videoControlInstance.StreamingStartFromEx(string.Format(CultureInfo.InvariantCulture, "{0:yyyyMMddHHmmssFFF}", startTime), startPaused);
                    result = GetMediaResultCode(iProResult);
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }

                return result;
            });
        }

        #endregion
	}
}
