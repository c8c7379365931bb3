/*
 * ElevatorControl is an ASP.NET web control that shows the state of one elevator door as a small
 * table of images with tooltips. When its child controls are built, it asks SmartDllConnections
 * for the elevator status using the user's login and the door structure keyed by PkData. It then
 * maps the first row's OPENSTATE, LOCKSTATE, READERDISABLE and ARMED columns to image URLs and
 * tooltips read from the "AppResource" global resources in the culture given to the constructor.
 * The flags it sets there decide which images are added as children and which cells Render fills.
 * The command methods send door actions through the same connection and overwrite the shared
 * result field, which the next status query replaces.
 */
using System.Data;
using Pelreria.Util.Context;
using Pelreria.Data.Provider;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Globalization;
using System.ComponentModel;
using System.Web;

namespace Pelreria.Util.EntraPass.Elevator
{
    /// <summary>
    /// Acts as a naming container, so the IDs given to child controls from PkData are prefixed by
    /// this control's own ID in the page.
    /// </summary>
    public class ElevatorControl: System.Web.UI.WebControls.WebControl,INamingContainer
    { 
        #region declaration


        #region Doors

        /// <summary>
        /// Every text and image getter below does a fresh global-resource lookup on each read, in
        /// theCultureInfo, with no caching; this one is the tooltip shown with NoDoor_Image.
        /// </summary>
        [Description("Get url image for open door")]
        [Category("Pelreria default Image")]
        public string naTXT
        {
            get { return (string)HttpContext.GetGlobalResourceObject("AppResource", "naTXT", theCultureInfo); }

        }

        /// <summary>
        /// Image URL used when the status query returns no row or reports the sub-error.
        /// </summary>
        public string NoDoor_Image
        {
            get { return (string)HttpContext.GetGlobalResourceObject("AppResource", "NoElevatorDoor_Image", theCultureInfo); }
        }


        /// <summary>
        /// Used for OPENSTATE "OPEN" and for every LOCKSTATE value that means unlocked.
        /// </summary>
        [Category("Pelreria default Image")]
        [Description("Get url image for open door")]
        public string DoorOpen_Image
        {
            get { return (string)HttpContext.GetGlobalResourceObject("AppResource", "ElevatorOpen", theCultureInfo); }
        }

        /// <summary>
        /// Used for OPENSTATE "CLOSE" and also for LOCKSTATE "LOCK", which overrides the open-state
        /// image.
        /// </summary>
        [Description("Get url image for closed door")]
        [Category("Pelreria default Image")]
        public string DoorClose_Image
        {
            get { return (string)HttpContext.GetGlobalResourceObject("AppResource", "ElevatorClose", theCultureInfo); }
        }


        [Category("Pelreria default text")]
        [Description("Get url image for open door")]
        public string DoorOpen_TXT
        {
            get { return (string)HttpContext.GetGlobalResourceObject("AppResource", "DoorOpenTXT", theCultureInfo); }
        }

        [Category("Pelreria default text")]
        [Description("Get url image for closed door")]
        public string DoorClose_TXT
        {
            get { return (string)HttpContext.GetGlobalResourceObject("AppResource", "DoorCloseTXT", theCultureInfo); }
        }
        #endregion

        #region Reader Property

        /// <summary>
        /// Shown when READERDISABLE is "0", meaning the reader is active.
        /// </summary>
        [Description("Get url image for Reader Enable")]
        [Category("Reader Enable")]
        public string ReaderEnable_Image
        {
            get { return (string)HttpContext.GetGlobalResourceObject("AppResource", "ReaderEnable", theCultureInfo); }
        }

        /// <summary>
        /// Shown when READERDISABLE is "1".
        /// </summary>
        [Description("Get url image for Reader Enable")]
        [Category("Reader Disable")]
        public string ReaderDisable_Image
        {
            get { return (string)HttpContext.GetGlobalResourceObject("AppResource", "ReaderDisable", theCultureInfo); }
        }




        [Description("Get TXT for Reader Enable")]
        [Category("Reader Enable")]
        public string ReaderEnable_TXT
        {
            get
            {
                return (string)HttpContext.GetGlobalResourceObject("AppResource", "ReaderEnableTXT", theCultureInfo);
              
              
            }
        }

        [Category("Reader Disable")]
        [Description("Get TXT for Reader Enable")]
        public string ReaderDisable_TXT
        {
            get { return (string)HttpContext.GetGlobalResourceObject("AppResource", "ReaderDisableTXT", theCultureInfo); }
        }




        #endregion

        #region Lock Property

        /// <summary>
        /// Lock-state image for LOCKSTATE "LOCK".
        /// </summary>
        [Category("Locked")]
        [Description("Get url image for Locked")]
        public string Locked_Image
        {
            get { return (string)HttpContext.GetGlobalResourceObject("AppResource", "Locked", theCultureInfo); }
        }


        /// <summary>
        /// Tooltip for LOCKSTATE "LOCKFIRSTMANIN"; that case leaves the door image chosen from
        /// OPENSTATE untouched.
        /// </summary>
        [Description("Get TXT for LockedFirstManIn")]
        [Category("LockedFirstManIn")]

        public string LockedFirstManIn_TXT
        {
            get { return (string)HttpContext.GetGlobalResourceObject("AppResource", "LockedFirstManInTXT", theCultureInfo); }
        }

        [Category("LockedFirstManIn")]
        [Description("Get url image for LockedFirstManIn")]
        public string LockedFirstManIn_Image
        {
            get { return (string)HttpContext.GetGlobalResourceObject("AppResource", "LockedFirstManIn", theCultureInfo); }
        }

        [Description("Get TXT for Locked")]
        [Category("Locked")]
        public string Locked_TXT
        {
            get
            {
                return (string)HttpContext.GetGlobalResourceObject("AppResource", "LockedTXT", theCultureInfo);
            }
        }



        /// <summary>
        /// Text and image pairs for the UNLOCKINPUT, UNLOCKOPERATOR and UNLOCKSCHEDULE lock states;
        /// each of those cases also switches the door image to open.
        /// </summary>
        [Description("Get TXT for UnLockedInput")]
        [Category("UnLockedInput")]
        public string UnLockedInput_TXT
        {
            get { return (string)HttpContext.GetGlobalResourceObject("AppResource", "UnLockedInputTXT", theCultureInfo); }
        }

        [Category("UnLockedInput")]
        [Description("Get url image for UnLockedInput")]
        public string UnLockedInput_Image
        {
            get { return (string)HttpContext.GetGlobalResourceObject("AppResource", "UnLockedInput", theCultureInfo); }
        }

        [Category("UnLockedOperator")]
        [Description("Get TXT for UnLockedOperator")]
        public string UnLockedOperator_TXT
        {
            get { return (string)HttpContext.GetGlobalResourceObject("AppResource", "UnLockedOperatorTXT", theCultureInfo); }
        }


        [Description("Get url image for UnLockedOperator")]
        [Category("UnLockedOperator")]
        public string UnLockedOperator_Image
        {
            get { return (string)HttpContext.GetGlobalResourceObject("AppResource", "UnLockedOperator", theCultureInfo); }
        }

        [Category("UnLockedSchedule")]
        [Description("Get TXT for UnLockedSchedule")]
        public string UnLockedSchedule_TXT
        {
            get { return (string)HttpContext.GetGlobalResourceObject("AppResource", "UnLockedScheduleTXT", theCultureInfo); }
        }


        [Description("Get url image for UnLockedSchedule")]
        [Category("UnLockedSchedule")]
        public string UnLockedSchedule_Image
        {
            get { return (string)HttpContext.GetGlobalResourceObject("AppResource", "UnLockedSchedule", theCultureInfo); }
        }
        /// <summary>
        /// Used for LOCKSTATE "UNLOCKONACCESS".
        /// </summary>
        [Description("Get TXT for UnLocked")]
        [Category("UnLocked")]
        public string UnLocked_TXT
        {
            get
            {
                return (string)HttpContext.GetGlobalResourceObject("AppResource", "UnLockedTXT", theCultureInfo);

            }
        }

        [Description("Get url image for UnLocked")]
        [Category("UnLocked")]
        public string UnLocked_Image
        {
            get { return (string)HttpContext.GetGlobalResourceObject("AppResource", "UnLocked", theCultureInfo); }
        }
        #endregion

        #region Arm Property

        /// <summary>
        /// Armed images are used for ARMED "1", the Disarmed ones for "0".
        /// </summary>
        [Category("Armed")]
        [Description("Get TXT for Armed")]
        public string Armed_TXT
        {
            get { return (string)HttpContext.GetGlobalResourceObject("AppResource", "ArmedTXT", theCultureInfo); }
        }

        [Description("Get url image for Armed")]
        [Category("Armed")]
        public string Armed_Image
        {
            get { return (string)HttpContext.GetGlobalResourceObject("AppResource", "Armed", theCultureInfo); }
        }

        [Category("Disarmed")]
        [Description("Get TXT for Disarmed")]
        public string Disarmed_TXT
        {
            get { return (string)HttpContext.GetGlobalResourceObject("AppResource", "DisarmedTXT", theCultureInfo); }
        }


        [Description("Get url image for Disarmed")]
        [Category("Disarmed")]
        public string Disarmed_Image
        {
            get { return (string)HttpContext.GetGlobalResourceObject("AppResource", "Disarmed", theCultureInfo); }
        }

        #endregion


        #region propriete
        /// <summary>
        /// Becomes the text of the description label in the bottom row of the rendered table.
        /// </summary>
        [Description("Description Name")]
        [Category("Pelreria Door Name")]
        public string DescriptionName
        {
            get
            {
                return _descriptionName;
            }
            set
            {
                _descriptionName = value;
            }
        }
        /// <summary>
        /// Stored directly in doorStruc.PKDATA, so it must be set before child controls are
        /// created: it selects the door for the status query and every command, and builds the
        /// child IDs and the onclick argument.
        /// </summary>
        [Category("Pelreria Door ID")]
        [Description("Door ID")]
        public string PkData
        {
            get
            {
                return doorStruc.PKDATA;
            }
            set
            {
                doorStruc.PKDATA = value;
                
            }
        }

        /// <summary>
        /// Gates both child creation and Render; setProperty sets it from the status reply, so a
        /// value assigned earlier is overwritten on the paths that set it.
        /// </summary>
        [Category("Pelreria Door")]
        [Description("Show Door")]
        public bool doorVisible
        {
            get
            {
                return _doorVisible;
            }
            set
            {
                _doorVisible = value;
            }
        }
        #endregion

        #region Attribut

        /// <summary>
        /// Shared reply slot: every command and status call replaces it, and setProperty reads its
        /// Detail and dataSet after calling GetDoorStatus.
        /// </summary>
        Pelreria.Data.Provider.Base.ReturnSendData result = new Pelreria.Data.Provider.Base.ReturnSendData();
        
        /// <summary>
        /// Each control instance holds its own connection object, used by every door call below.
        /// </summary>
        SmartDllConnections SmartDllCon = new SmartDllConnections();

        /// <summary>
        /// Door descriptor passed to every SmartDllCon call; only PKDATA is filled in by this
        /// class.
        /// </summary>
        Pelreria.Data.Provider.Base.Door doorStruc = new Pelreria.Data.Provider.Base.Door();        
    

        private string  _descriptionName = string.Empty;
        private string _pkdata = string.Empty;
        private bool _doorVisible;
        private Label lblDescription;
        private Image imgDoor;
        private Image imgLockState;
        private Image imgReaderState;
        private Image imgArm;
       
        /// <summary>
        /// Culture for all resource lookups; it and the user context are set only by the
        /// constructor.
        /// </summary>
        CultureInfo theCultureInfo;
        UserContext userContext;

        /// <summary>
        /// Start true and are only ever cleared by setProperty; a cleared flag hides the matching
        /// image both from Controls and from Render.
        /// </summary>
        bool _armIsThere = true;
        bool _LockStateIsThere = true;
        bool _ReaderIsThere = true;
        #endregion

        #endregion

        /// <summary>
        /// The only constructor takes a user context and culture, so instances are created in code
        /// rather than from markup without arguments.
        /// </summary>
        public   ElevatorControl(UserContext uc, CultureInfo cultureInfo)
        {

            userContext = uc;
            theCultureInfo = cultureInfo;           
        }

        #region Override
        public  override ControlCollection Controls
        {
            get
            {
                return base.Controls;
            }
        }
        #endregion

        #region property genral

        /// <summary>
        /// Queries the status and configures the child images and flags; callers must create
        /// imgDoor and the other images first, since every branch writes to them. Any Detail other
        /// than "OK" or the sub-error leaves everything unchanged, so doorVisible keeps its default
        /// false and nothing renders.
        /// </summary>
        private void setProperty()
        {
            GetDoorStatus();
            if (result.Detail == "OK")
            {
                if (result.dataSet.Tables[0] != null)
                {
                    DataTable tmpDataTable = result.dataSet.Tables[0];
                    if (tmpDataTable.Rows.Count > 0)
                    {
                        DataRow tmpRow = tmpDataTable.Rows[0];

                        // The door is shown only when both DOOREXIST and ELEVATOR are "1"; for
                        // example a row with DOOREXIST "1" and ELEVATOR "0" sets nothing, leaving
                        // doorVisible false.
                        if (tmpRow["DOOREXIST"].ToString() == "1" && tmpRow["ELEVATOR"].ToString() == "1")
                        {
                            doorVisible = true;


                            // Gestion description des closed des portes
                            switch (tmpRow["OPENSTATE"].ToString())
                            {
                                // Any OPENSTATE other than "OPEN" or "CLOSE" leaves imgDoor
                                // without a URL here, though the lock-state switch below may still
                                // set one.
                                case "OPEN":
                                    imgDoor.ImageUrl = DoorOpen_Image;
                                    imgDoor.ToolTip = DoorOpen_TXT;
                                    break;
                                case "CLOSE":
                                    imgDoor.ImageUrl = DoorClose_Image;
                                    imgDoor.ToolTip = DoorClose_TXT;
                                    break;
                            }

                            // Gestion du Lock state des portes
                            switch (tmpRow["LOCKSTATE"].ToString())
                            {
                                // Runs after the open-state switch and overrides its door image:
                                // OPENSTATE "OPEN" with LOCKSTATE "LOCK" ends with the closed
                                // image. An unknown LOCKSTATE leaves imgLockState blank, yet it is
                                // still added and rendered because _LockStateIsThere stays true.
                                case "LOCK":
                                    imgDoor.ImageUrl = DoorClose_Image;
                                    imgDoor.ToolTip = DoorClose_TXT;
                                    imgLockState.ImageUrl = Locked_Image;
                                    imgLockState.ToolTip = Locked_TXT;
                                    break;

                                case "UNLOCKINPUT":
                                    imgDoor.ImageUrl = DoorOpen_Image;
                                    imgDoor.ToolTip = DoorOpen_TXT;
                                    imgLockState.ImageUrl = UnLockedInput_Image;
                                    imgLockState.ToolTip = UnLockedInput_TXT;
                                    break;

                                case "UNLOCKOPERATOR":
                                    imgDoor.ImageUrl = DoorOpen_Image;
                                    imgDoor.ToolTip = DoorOpen_TXT;
                                    imgLockState.ImageUrl = UnLockedOperator_Image;
                                    imgLockState.ToolTip = UnLockedOperator_TXT;
                                    break;

                                case "UNLOCKSCHEDULE":
                                    imgDoor.ImageUrl = DoorOpen_Image;
                                    imgDoor.ToolTip = DoorOpen_TXT;
                                    imgLockState.ImageUrl = UnLockedSchedule_Image;
                                    imgLockState.ToolTip = UnLockedSchedule_TXT;
                                    break;

                                // Only the lock-state image changes here; the door image stays as
                                // OPENSTATE set it.
                                case "LOCKFIRSTMANIN":
                                    imgLockState.ImageUrl = LockedFirstManIn_Image;
                                    imgLockState.ToolTip = LockedFirstManIn_TXT;
                                    break;
                                case "UNLOCKONACCESS":
                                    imgDoor.ImageUrl = DoorOpen_Image;
                                    imgDoor.ToolTip = DoorOpen_TXT;
                                    imgLockState.ImageUrl = UnLocked_Image;
                                    imgLockState.ToolTip = UnLocked_TXT;
                                    break;
                            }



                            // Gestion du d'activation du reader sur les portes
                            switch (tmpRow["READERDISABLE"].ToString())
                            {
                                // "0" means the reader is enabled; other values leave
                                // imgReaderState blank but still shown.
                                case "0":
                                    imgReaderState.ImageUrl = ReaderEnable_Image;
                                    imgReaderState.ToolTip = ReaderEnable_TXT;
                                    break;
                                case "1":
                                    imgReaderState.ImageUrl = ReaderDisable_Image;
                                    imgReaderState.ToolTip = ReaderDisable_TXT;
                                    break;
                            }



                            // Gestion du Armed des portes
                            switch (tmpRow["ARMED"].ToString())
                            {

                                // An empty ARMED value hides the arm image entirely; values other
                                // than "1", "0" or empty leave it blank but still rendered.
                                case "1":
                                    imgArm.ImageUrl = Armed_Image;
                                    imgArm.ToolTip = Armed_TXT;
                                    break;
                                case "0":
                                    imgArm.ImageUrl = Disarmed_Image;
                                    imgArm.ToolTip = Disarmed_TXT;
                                    break;
                                case "":
                                    _armIsThere = false;
                                    break;
                            }


                        }

                    }
                    else
                    {
                        // No row: all optional images are hidden and doorVisible is false, so
                        // CreateChildControls adds nothing and Render writes no output for this
                        // control.
                        _LockStateIsThere = false;
                        _ReaderIsThere = false;
                        _armIsThere = false;
                        doorVisible = false;
                        imgDoor.ImageUrl = NoDoor_Image;
                        imgDoor.ToolTip = naTXT;

                    }
                }
            }
            else if (result.Detail == "SMARTLINK_ASKCOMMAND_SUBERROR")
            {
                // The sub-error keeps the control visible with only the no-door image and its
                // tooltip; the lock, reader and arm images are omitted.
                _LockStateIsThere = false;
                _ReaderIsThere = false;
                _armIsThere = false;
                doorVisible = true;
                imgDoor.ImageUrl = NoDoor_Image;
                imgDoor.ToolTip = naTXT;

            }
        }
        #endregion

        #region Fonction

        /// <summary>
        /// Lock le door 
        /// </summary>       
        public void LockDoor()
        {
            // Sends the lock command; the reply lands in result and the displayed state changes
            // only when setProperty runs again, which also replaces that reply.
            result = SmartDllCon.LockDoor(userContext.LoginStruct, doorStruc);
        }


        /// <summary>
        /// Unlock le door
        /// </summary>        
        public void UnlockDoor()
        {
            // Same pattern as LockDoor: the command reply overwrites result.
            result = SmartDllCon.UnlockDoor(userContext.LoginStruct, doorStruc);
        }

        /// <summary>
        /// Unlock Temporaire le door
        /// </summary>        
        public void UnlockTemporaryDoor()
        {
            // Same pattern as LockDoor, using the temporary-unlock call.
            result = SmartDllCon.UnlockTemporaryDoor(userContext.LoginStruct, doorStruc);
        }

        /// <summary>
        /// Return to schedule
        /// </summary>        
        public void ReturnToSchedule()
        {
            // Same pattern as LockDoor, using the return-to-schedule call.
            result = SmartDllCon.ReturnToScheduleDoor(userContext.LoginStruct, doorStruc);
        }

        /// <summary>
        /// Reader control goes through the connection's DisableDoor and EnableDoor calls with the
        /// same door structure.
        /// </summary>
        public void DisableReader()
        {
            result = SmartDllCon.DisableDoor(userContext.LoginStruct, doorStruc);
        }

        public void EnableReader()
        {
            result = SmartDllCon.EnableDoor(userContext.LoginStruct, doorStruc);
        }

        /// <summary>
        /// Uses the elevator-specific status call; the reply is both stored in result and returned,
        /// so setProperty reads it from the field.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData GetDoorStatus()
        {
            result = SmartDllCon.GetElevatorStatus(userContext.LoginStruct, doorStruc);
            return result;
        }


    #endregion


        /// <summary>
        /// The images are created before setProperty because it writes their URLs and tooltips. IDs
        /// come from PkData, so PkData "12" gives "lbl12" and "img12"; the lock, reader and arm
        /// images get no explicit ID. Children are added in the order door, lock, reader, label,
        /// arm.
        /// </summary>
        protected override void CreateChildControls()
        {
            Controls.Clear();
            lblDescription = new Label();
            imgDoor = new Image();
            imgLockState = new Image();
            imgReaderState = new Image();
            imgArm = new Image();
            
            this.setProperty();
            if (doorVisible)
            {

                lblDescription.ID = "lbl" + this.PkData;

                imgDoor.ID = "img" + this.PkData;

                lblDescription.Text = this.DescriptionName;

               

                Controls.Add(imgDoor);
                if (_LockStateIsThere)
                {
                    Controls.Add(imgLockState);
                    
                }
                if (_ReaderIsThere)
                {
                    Controls.Add(imgReaderState);
                }
                Controls.Add(lblDescription);
                if (_armIsThere)
                {
                    Controls.Add(imgArm);
                }
                         
             
             
            }
           

        }

        /// <summary>
        /// Writes the layout by hand rather than calling the base rendering, and relies on
        /// CreateChildControls having created the images. The table has four rows: the door image
        /// spans rows one to three, the lock, reader and arm images fill the second column of rows
        /// one to three, and the description spans both columns in row four.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            if (doorVisible)
            {
                // The wrapper div is written as raw text, so it is outside the writer's tag stack
                // and closed by the raw text at the end.
                writer.Write("<div class='controlDivZone'>");
                // Attributes added before RenderBeginTag apply to that next tag, here the table;
                // PkData is inserted unquoted, so "12" yields showMenu(this,12);.
                writer.AddAttribute("onclick", "showMenu(this," + this.PkData + ");");
                writer.RenderBeginTag(HtmlTextWriterTag.Table);

                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                // Applies to the following cell only, letting the door image occupy the first
                // column of the first three rows.
                writer.AddAttribute(HtmlTextWriterAttribute.Rowspan,"3");
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                imgDoor.RenderControl(writer);
                writer.RenderEndTag();
                
                // Always opened even when the lock image is hidden, so the grid keeps two columns.
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                if (_LockStateIsThere)
                {
                    imgLockState.RenderControl(writer);
                }
                writer.RenderEndTag();
                
              
               
                writer.RenderEndTag();

                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
               
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                if (_ReaderIsThere)
                {
                    imgReaderState.RenderControl(writer);
                }
                writer.RenderEndTag();
                writer.RenderEndTag();
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                if (_armIsThere)
                {
                    imgArm.RenderControl(writer);
                }
                writer.RenderEndTag();
                writer.RenderEndTag();
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                // Both attributes go on the description cell, which spans the door and state
                // columns.
                writer.AddAttribute(HtmlTextWriterAttribute.Colspan, "2");
                writer.AddAttribute("class", "doorDescription");
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                lblDescription.RenderControl(writer);
                writer.RenderEndTag();
                writer.RenderEndTag();
                

                // Closes the table before the raw closing div is written.
                writer.RenderEndTag();
                writer.Write("</div>");
            }  

        }



    }
}
