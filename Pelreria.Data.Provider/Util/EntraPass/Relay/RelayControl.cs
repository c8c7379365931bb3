/*
 * Renders one relay as a small clickable table in an ASP.NET page. It asks the device layer for
 * the relay's status and turns the returned state into a localized image and tooltip. The data
 * flow runs PkData into relayStruc, then CreateChildControls, then setProperty, then
 * GetRelayStatus through SmartDllCon. setProperty reads the first row of the result and sets
 * relayVisible, imgRelay and _armIsThere, which CreateChildControls and Render then read. PkData
 * has to be set before child controls are created, because it keys both the status request and the
 * child IDs.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Globalization;
using System.Web;
using Pelreria.Util.Security;
using System.Data;
using Pelreria.Util.Context;
using Pelreria.Data.Provider;
using Pelreria.Data.Provider.Base;
using System.ComponentModel;

namespace Pelreria.Util.EntraPass.Relay
{
  /// <summary>
  /// Acts as a naming container, so the "lbl"/"img" IDs built from PkData are prefixed with this
  /// control's own ID. Several relays can therefore sit on one page without ID clashes.
  /// </summary>
  public class RelayControl : WebControl, INamingContainer
  {
    /// <summary>
    /// Supplies LoginStruct for every status request in GetRelayStatus.
    /// </summary>
    private UserContext userContext;
      
    /// <summary>
    /// Culture passed to every AppResource lookup below, so all image paths and tooltips follow the
    /// culture given to the constructor.
    /// </summary>
    private CultureInfo theCultureInfo;

    /// <summary>
    /// Holds the last response from GetRelayStatus. setProperty works on its own local copy, which
    /// shadows this field.
    /// </summary>
    private ReturnSendData result = new ReturnSendData();
    SmartDllConnections SmartDllCon = new SmartDllConnections();
    /// <summary>
    /// Request structure sent to the device layer. Its PKDATA is set through the PkData property.
    /// </summary>
    Pelreria.Data.Provider.Base.Relay relayStruc = new Pelreria.Data.Provider.Base.Relay();
    

    private Label lblDescription;
    private Image imgRelay;
    private string _descriptionName = string.Empty;
    private string _pkdata = string.Empty;
    /// <summary>
    /// Starts true, so the arm image is shown unless setProperty finds no alarm system ID or no
    /// relay row.
    /// </summary>
    private bool _armIsThere = true;
    private Image imgArm;

    /// <summary>
    /// Never reset to false here. It only turns true in setProperty or when a caller sets
    /// relayVisible.
    /// </summary>
    private bool _relayVisible;

    #region language attributes
 
    /// <summary>
    /// Every property in this region reads the "AppResource" global resource for theCultureInfo.
    /// Each read repeats the lookup, so a changed resource value shows up on the next render.
    /// </summary>
    public string naTXT
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "naTXT", theCultureInfo);
      }
    }

    /// <summary>
    /// Unlike the state images, this key keeps its "_Image" suffix. It is the fallback image used
    /// when there is no relay row or the device returns the sub-error.
    /// </summary>
    public string NoRelay_Image
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "NoRelay_Image", theCultureInfo);
      }
    }

    /// <summary>
    /// State image properties drop the "_Image" suffix in their resource key, and the matching _TXT
    /// properties use the key with "TXT" appended.
    /// </summary>
    public string RelayDeactivate_Image
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayDeactivate", theCultureInfo);
      }
    }

    public string RelayDeactivate_TXT
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayDeactivateTXT", theCultureInfo);
      }
    }

    public string RelayActivateOperator_Image
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateOperator", theCultureInfo);
      }
    }

    public string RelayActivateOperator_TXT
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateOperatorTXT", theCultureInfo);
      }
    }

    public string RelayActivateSchedule_Image
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateSchedule", theCultureInfo);
      }
    }

    public string RelayActivateSchedule_TXT
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateScheduleTXT", theCultureInfo);
      }
    }

    public string RelayActivateInput_Image
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateInput", theCultureInfo);
      }
    }

    public string RelayActivateInput_TXT
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateInputTXT", theCultureInfo);
      }
    }


    public string RelayActivateEvent_Image
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateEvent", theCultureInfo);
      }
    }

    public string RelayActivateEvent_TXT
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateEventTXT", theCultureInfo);
      }
    }

    public string RelayActivateArea_Image
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateArea", theCultureInfo);
      }
    }

    public string RelayActivateArea_TXT
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateAreaTXT", theCultureInfo);
      }
    }

    public string RelayActivateAreaFull_Image
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateAreaFull", theCultureInfo);
      }
    }

    public string RelayActivateAreaFull_TXT
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateAreaFullTXT", theCultureInfo);
      }
    }

    public string RelayActivateAlarmSystem_TXT
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateAlarmSystemTXT", theCultureInfo);
      }
    }

    public string RelayActivateAlarmSystem_Image
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateAlarmSystem", theCultureInfo);
      }
    }

    public string RelayActivateAlarmSystemArm_TXT
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateAlarmSystemArmTXT", theCultureInfo);
      }
    }

    public string RelayActivateAlarmSystemArm_Image
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateAlarmSystemArm", theCultureInfo);
      }
    }

    public string RelayActivateAlarmSystemDisarm_TXT
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateAlarmSystemDisarmTXT", theCultureInfo);
      }
    }

    public string RelayActivateAlarmSystemDisarm_Image
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateAlarmSystemDisarm", theCultureInfo);
      }
    }

    public string RelayActivateAlarmSystemStatus_TXT
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateAlarmSystemStatusTXT", theCultureInfo);
      }
    }

    public string RelayActivateAlarmSystemStatus_Image
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateAlarmSystemStatus", theCultureInfo);
      }
    }

    public string RelayActivateAlarmSystemPostpone_TXT
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateAlarmSystemPostponeTXT", theCultureInfo);
      }
    }

    public string RelayActivateAlarmSystemPostpone_Image
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateAlarmSystemPostpone", theCultureInfo);
      }
    }

    public string RelayActivateAlarmSystemEntryDelay_TXT
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateAlarmSystemEntryDelayTXT", theCultureInfo);
      }
    }

    public string RelayActivateAlarmSystemEntryDelay_Image
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateAlarmSystemEntryDelay", theCultureInfo);
      }
    }

    public string RelayActivateAlarmSystemExitDelay_TXT
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateAlarmSystemExitDelayTXT", theCultureInfo);
      }
    }

    public string RelayActivateAlarmSystemExitDelay_Image
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateAlarmSystemExitDelay", theCultureInfo);
      }
    }

    public string RelayActivateAlarmSystemArmingDelay_TXT
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateAlarmSystemArmingDelayTXT", theCultureInfo);
      }
    }

    public string RelayActivateAlarmSystemArmingDelay_Image
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateAlarmSystemArmingDelay", theCultureInfo);
      }
    }

    public string RelayActivateAlarmSystemPreventArming_TXT
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateAlarmSystemPreventArmingTXT", theCultureInfo);
      }
    }

    public string RelayActivateAlarmSystemPreventArming_Image
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateAlarmSystemPreventArming", theCultureInfo);
      }
    }

    public string RelayActivateAlarmSystemAlarm1_TXT
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateAlarmSystemAlarm1TXT", theCultureInfo);
      }
    }

    public string RelayActivateAlarmSystemAlarm1_Image
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateAlarmSystemAlarm1", theCultureInfo);
      }
    }

    public string RelayActivateAlarmSystemAlarm2_TXT
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateAlarmSystemAlarm2TXT", theCultureInfo);
      }
    }

    public string RelayActivateAlarmSystemAlarm2_Image
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateAlarmSystemAlarm2", theCultureInfo);
      }
    }

    public string RelayActivateAlarmSystemBell_TXT
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateAlarmSystemBellTXT", theCultureInfo);
      }
    }

    public string RelayActivateAlarmSystemBell_Image
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateAlarmSystemBell", theCultureInfo);
      }
    }

    public string RelayActivateAlarmExtendedAccessDelay_TXT
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateAlarmExtendedAccessDelayTXT", theCultureInfo);
      }
    }

    public string RelayActivateAlarmExtendedAccessDelay_Image
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateAlarmExtendedAccessDelay", theCultureInfo);
      }
    }

    /// <summary>
    /// The image key for the timed activation has no suffix. Its tooltip key is
    /// "RelayActivateTempoTXT".
    /// </summary>
    public string RelayActivateTempo
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateTempo", theCultureInfo);
      }
    }

    public string RelayActivateTempo_TXT
    {
      get
      {
        return (string)HttpContext.GetGlobalResourceObject("AppResource", "RelayActivateTempoTXT", theCultureInfo);
      }
    }

    #endregion
       
    /// <summary>
    /// Stores the context and culture only. No status is fetched until child controls are created.
    /// </summary>
    public RelayControl(  UserContext uc, System.Globalization.CultureInfo cultureInfo  )
		{
			userContext     = uc;
     
      this.theCultureInfo = cultureInfo;
		}

    /// <summary>
    /// Returns the base collection unchanged. The child fields are created in CreateChildControls,
    /// which must run before Render uses them.
    /// </summary>
    public override ControlCollection Controls
    { get { return base.Controls; } }

    [Description("Description Name"),
    Category("Pelreria Door Name")]
    public string DescriptionName
    {
      get { return _descriptionName; }
      set { _descriptionName = value; }
    }

    /// <summary>
    /// Reads and writes relayStruc.PKDATA directly, so setting it changes the key of the next
    /// status request.
    /// </summary>
    [Category("Pelreria Door ID")]
    [Description("Door ID")]
    public string PkData
    {
      get { return relayStruc.PKDATA; }
      set { relayStruc.PKDATA = value; }
    }

    /// <summary>
    /// A caller can set this to true beforehand, and the control then renders even when the status
    /// row reports no relay.
    /// </summary>
    [
    Description("Show Door"),
    Category("Pelreria Door")
    ]
    public bool relayVisible
    {
      get { return _relayVisible; }
      set { _relayVisible = value; }
    }

    /// <summary>
    /// Maps the status response onto the child controls and flags. It needs imgRelay to exist, so
    /// it only works after CreateChildControls has created it. Only "OK" and
    /// "SMARTLINK_ASKCOMMAND_SUBERROR" change anything. Any other Detail leaves relayVisible,
    /// images and _armIsThere as they were.
    /// </summary>
    private void setProperty()
    {
      // This local hides the field of the same name. GetRelayStatus still updates the field as a
      // side effect.
      ReturnSendData result = GetRelayStatus();

      if (result.Detail == "OK") // all is ok
      {
        if (result.dataSet.Tables[0] != null)
        {
          DataTable dt = result.dataSet.Tables[0];

          if (dt.Rows.Count > 0)
          {
            // Only the first row is read, and any further rows are ignored.
            DataRow dr = dt.Rows[0];

            // If RELAYEXIST is anything other than "1", nothing is set, and visibility stays at
            // its prior value.
            if (dr["RELAYEXIST"].ToString() == "1")
            {
              relayVisible = true;

              // Picks the image and tooltip for the relay's current activation source. For
              // example, STATE "ACTIVATESCHEDULE" gives the schedule image and its tooltip.
              switch (dr["STATE"].ToString())
              {
                case "DEACTIVATE":
                  imgRelay.ImageUrl = RelayDeactivate_Image;
                  imgRelay.ToolTip = RelayDeactivate_TXT;
                  break;
                case "ACTIVATEOPERATOR":
                  imgRelay.ImageUrl = RelayActivateOperator_Image;
                  imgRelay.ToolTip = RelayActivateOperator_TXT;
                  break;
                case "ACTIVATESCHEDULE":
                  imgRelay.ImageUrl = RelayActivateSchedule_Image;
                  imgRelay.ToolTip = RelayActivateSchedule_TXT;
                  break;
                case "ACTIVATEINPUT":
                  imgRelay.ImageUrl = RelayActivateInput_Image;
                  imgRelay.ToolTip = RelayActivateInput_TXT;
                  break;
                case "ACTIVATEEVENT":
                  imgRelay.ImageUrl = RelayActivateEvent_Image;
                  imgRelay.ToolTip = RelayActivateEvent_TXT;
                  break;
                case "ACTIVATEAREAOPEN":
                  imgRelay.ImageUrl = RelayActivateArea_Image;
                  imgRelay.ToolTip = RelayActivateArea_TXT;
                  break;
                case "ACTIVATEAREAFULL":
                  imgRelay.ImageUrl = RelayActivateAreaFull_Image;
                  imgRelay.ToolTip = RelayActivateAreaFull_TXT;
                  break;
                case "ACTIVATEALARMSYSTEM":
                  imgRelay.ImageUrl = RelayActivateAlarmSystem_Image;
                  imgRelay.ToolTip = RelayActivateAlarmSystem_TXT;
                  break;
                case "ACTIVATEALARMSYSTEMARM":
                  imgRelay.ImageUrl = RelayActivateAlarmSystemArm_Image;
                  imgRelay.ToolTip = RelayActivateAlarmSystemArm_TXT;
                  break;
                case "ACTIVATEALARMSYSTEMDISARM":
                  imgRelay.ImageUrl = RelayActivateAlarmSystemDisarm_Image;
                  imgRelay.ToolTip = RelayActivateAlarmSystemDisarm_TXT;
                  break;
                case "ACTIVATEALARMSYSTEMSTATUS":
                  imgRelay.ImageUrl = RelayActivateAlarmSystemStatus_Image;
                  imgRelay.ToolTip = RelayActivateAlarmSystemStatus_TXT;
                  break;
                case "ACTIVATEALARMSYSTEMPOSTPONE":
                  imgRelay.ImageUrl = RelayActivateAlarmSystemPostpone_Image;
                  imgRelay.ToolTip = RelayActivateAlarmSystemPostpone_TXT;
                  break;
                case "ACTIVATEALARMSYSTEMENTRYDELAY":
                  imgRelay.ImageUrl = RelayActivateAlarmSystemEntryDelay_Image;
                  imgRelay.ToolTip = RelayActivateAlarmSystemEntryDelay_TXT;
                  break;
                case "ACTIVATEALARMSYSTEMEXITDELAY":
                  imgRelay.ImageUrl = RelayActivateAlarmSystemExitDelay_Image;
                  imgRelay.ToolTip = RelayActivateAlarmSystemExitDelay_TXT;
                  break;
                case "ACTIVATEALARMSYSTEMARMINGDELAY":
                  imgRelay.ImageUrl = RelayActivateAlarmSystemArmingDelay_Image;
                  imgRelay.ToolTip = RelayActivateAlarmSystemArmingDelay_TXT;
                  break;
                // This state shares the prevent-arming image and tooltip with the next case.
                case "ACTIVATEALARMSYSTEMPREVENTDELAY":
                  imgRelay.ImageUrl = RelayActivateAlarmSystemPreventArming_Image;
                  imgRelay.ToolTip = RelayActivateAlarmSystemPreventArming_TXT;
                  break;
                case "ACTIVATEALARMSYSTEMPREVENTARMING":
                  imgRelay.ImageUrl = RelayActivateAlarmSystemPreventArming_Image;
                  imgRelay.ToolTip = RelayActivateAlarmSystemPreventArming_TXT;
                  break;
                case "ACTIVATEALARMSYSTEMALARM1":
                  imgRelay.ImageUrl = RelayActivateAlarmSystemAlarm1_Image;
                  imgRelay.ToolTip = RelayActivateAlarmSystemAlarm1_TXT;
                  break;

                case "ACTIVATEALARMSYSTEMALARM2":
                  imgRelay.ImageUrl = RelayActivateAlarmSystemAlarm2_Image;
                  imgRelay.ToolTip = RelayActivateAlarmSystemAlarm2_TXT;
                  break;
                case "ACTIVATEALARMSYSTEMBELL":
                  imgRelay.ImageUrl = RelayActivateAlarmSystemBell_Image;
                  imgRelay.ToolTip = RelayActivateAlarmSystemBell_TXT;
                  break;
                case "ACTIVATEALARMSYSTEMEXTENDEDACCESSDELAY":
                  imgRelay.ImageUrl = RelayActivateAlarmExtendedAccessDelay_Image;
                  imgRelay.ToolTip = RelayActivateAlarmExtendedAccessDelay_TXT;
                  break;
                // An unlisted STATE leaves imgRelay with no ImageUrl unless the ACTIVATETEMPO
                // check below sets one.
                default:
                  break;
              }

              // Runs after the state switch and overwrites it. For example, STATE
              // "ACTIVATESCHEDULE" with ACTIVATETEMPO "1" shows the tempo image, not the schedule
              // one.
              switch (dr["ACTIVATETEMPO"].ToString())
              { 
                  case "1":
                  imgRelay.ImageUrl = RelayActivateTempo;
                  imgRelay.ToolTip = RelayActivateTempo_TXT;
                  break;
              }

              // Only an empty value hides the arm image. A DBNull column also gives "" through
              // ToString, while "0", "1" and any other value keep _armIsThere as it was.
              switch (dr["ALARMSYSTEMID"].ToString())
              {
                case "1":
                case "0":
                  break;
                case "":
                  _armIsThere = false;
                  break;
                default:
                  break;
              }
            } 
          }
          else
          {
            // No row at all still shows the control, with the no-relay image, the "n/a" tooltip
            // and no arm image.
            _armIsThere = false;
            relayVisible = true;
            imgRelay.ImageUrl = NoRelay_Image;
            imgRelay.ToolTip = naTXT;
          }
        }
      }
      else if (result.Detail == "SMARTLINK_ASKCOMMAND_SUBERROR")
      {
        // The device sub-error is shown the same way as an empty result: visible, with the
        // no-relay image and no arm image.
        _armIsThere = false;
        relayVisible = true;
        imgRelay.ImageUrl = NoRelay_Image;
        imgRelay.ToolTip = naTXT;
      }
 
    }

    /// <summary>
    /// Sends the login structure and relay key to the device layer and keeps the response in the
    /// result field. Each call makes a new request, and no response is cached between calls.
    /// </summary>
    public ReturnSendData GetRelayStatus()
    {
      result = SmartDllCon.GetRelayStatus(userContext.LoginStruct, relayStruc);
     return result;
    }

    /// <summary>
    /// Runs in three steps: build fresh children, fill them from the device status, then add them
    /// only if the relay is visible. Status is fetched once per child-control creation.
    /// </summary>
    protected override void CreateChildControls()
    {

      // Clearing first stops a repeated creation from adding a second image and label.
      this.Controls.Clear();

      lblDescription = new Label();
      imgRelay = new Image();
      imgArm = new Image();

      // This has to run after the three controls are created and before the relayVisible check,
      // because it sets both the images and that flag.
      setProperty();


      if (relayVisible)
      {

        // IDs come from PkData, so two relays with the same key under one naming container would
        // produce duplicate IDs. imgArm gets no ID.
        lblDescription.ID = "lbl" + PkData;
        imgRelay.ID = "img" + PkData;

      lblDescription.Text = DescriptionName;

        Controls.Add(imgRelay);
        Controls.Add(lblDescription);

        // The arm image always shows the "arm" resource, whatever the alarm state, and only its
        // presence depends on setProperty.
        if (_armIsThere)
        {
          imgArm.ImageUrl = RelayActivateAlarmSystemArm_Image;
          imgArm.ToolTip = RelayActivateAlarmSystemArm_TXT;
          Controls.Add(imgArm);
        }
      }  
    }

    /// <summary>
    /// Writes nothing when relayVisible is false, so a hidden relay leaves no markup. It uses the
    /// child fields directly, which relies on CreateChildControls having run.
    /// </summary>
    protected override void Render(HtmlTextWriter writer)
    {

      if (relayVisible)
      {

        // The wrapper div is written as raw text, so the attribute added next attaches to the
        // table and not to this div.
        writer.Write("<div class='controlDivZone'>");

        // PkData is inserted without quotes as the second argument. For example, key 12 gives
        // "showMenu(this,12);".
        writer.AddAttribute("onclick", "showMenu(this," + PkData + ");");

        writer.RenderBeginTag(HtmlTextWriterTag.Table);
 
        writer.RenderBeginTag(HtmlTextWriterTag.Tr);

        // The relay image cell spans three rows, so the next three rows each need only one cell in
        // the right column.
        writer.AddAttribute(HtmlTextWriterAttribute.Rowspan, "3");

        writer.RenderBeginTag(HtmlTextWriterTag.Td);

        imgRelay.RenderControl(writer);

        writer.RenderEndTag();

        writer.RenderBeginTag(HtmlTextWriterTag.Td);

        // The cell is always emitted, even when empty, to keep the two-column grid intact.
        if (_armIsThere)
        {
          imgArm.RenderControl(writer);
        }

        writer.RenderEndTag();
        writer.RenderEndTag(); //Tr

        // These two rows each hold one empty cell, filling the right column beside the
        // row-spanning image.
        writer.RenderBeginTag(HtmlTextWriterTag.Tr);

        writer.RenderBeginTag(HtmlTextWriterTag.Td);
        writer.RenderEndTag();

        writer.RenderEndTag(); //Tr
         
        writer.RenderBeginTag(HtmlTextWriterTag.Tr);
 
        writer.RenderBeginTag(HtmlTextWriterTag.Td);

        writer.RenderEndTag();
        writer.RenderEndTag(); //Tr

        writer.RenderBeginTag(HtmlTextWriterTag.Tr);

        // The description spans both columns under the image and arm cells.
        writer.AddAttribute(HtmlTextWriterAttribute.Colspan, "2");
        writer.AddAttribute("class", "doorDescription");
        writer.RenderBeginTag(HtmlTextWriterTag.Td);
        lblDescription.RenderControl(writer);

        writer.RenderEndTag();
        writer.RenderEndTag(); //Tr

        writer.RenderEndTag(); //Table     

        writer.Write("</div>");

      }

    }
  }
}
