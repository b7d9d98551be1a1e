/*
 * Manages the saved list of multifunction printers (MFPs): each one is an XML ".setting" file in
 * OBSConst.MFP_FOLDER, which the form reads into listMfp, shows in lbxMFP and writes back when the
 * user validates. Selecting a list entry fills the edit fields through LoadUniqueMfp. Validating
 * runs SaveMfp, which checks the input against listMfp, writes the file and then registers the
 * application on the device. Deleting removes the application from the device and then the file.
 * Passwords are encrypted on disk and decrypted in memory. The device-side helpers build OpenAPI
 * SDK settings from the device description, which gives the SSL flag and port.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Net;

using DRADEZA;
using OPI;

using SyviRioScan.Controles;
using OBSLicenceManager;

using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.DeviceCommunicationSettingNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.CommonLibrarySettingNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.DeviceLoginSettingNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AddressInfoNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResGetApplicationListNS;
using ReqDeleteNS = DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqDeleteApplicationNS;
using ResDeleteNS = DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResDeleteApplicationNS;


namespace OBSPluginInputOpenAPI
{
	public partial class FrmSetting : Form
	{
		/// <summary>
		/// Replaced on each CleanAppOnMFP call; it holds only the manager built for the last device
		/// contacted.
		/// </summary>
		private MainControlManager gSetupMainControlManager;
		/// <summary>
		/// In-memory copy of the saved MFP files with both passwords decrypted; LoadListMfp
		/// rebuilds it, and all the duplicate and lookup searches scan it.
		/// </summary>
		private List<Mfp> listMfp;
        /// <summary>
        /// Set to null when the form loads and rebuilt by LoadUniqueMfp and SaveMfp;
        /// DeleteSelectedMfp reads its Alias to name the file to remove.
        /// </summary>
        private DRADEZA.Mfp CurrentMfp = new DRADEZA.Mfp();

        public FrmSetting()
		{
			// Must run first, because Traduction and CustomUI write to the controls it creates.
			InitializeComponent();
			Traduction();

			//Custom interface
			this.CustomUI();
		}


		/// <summary>
		/// Replaces the designer's icon, group colours and button images with files at OBSConst
		/// paths. Image.FromFile throws if a file is missing, and nothing here catches it, so the
		/// constructor would fail.
		/// </summary>
		void CustomUI()
		{
            this.Icon = new System.Drawing.Icon(OBSConst.ProductIco);

            this.grpMFPList.ForeColor = OBSConst.gbxForeColor;
            this.grpMFPSettings.ForeColor = OBSConst.gbxForeColor;

            this.cmdValider.BackgroundImage = System.Drawing.Image.FromFile(OBSConst.btnOKBackgroundImage);
            this.btnClose.BackgroundImage = System.Drawing.Image.FromFile(OBSConst.btnCancelBackgroundImage);
            this.cmdDelete.BackgroundImage = System.Drawing.Image.FromFile(OBSConst.btnDelete130BackgroundImage);
        }
		
		/// <summary>
		/// Runs after InitializeComponent, so these translated strings overwrite the designer's
		/// text, including the default contents of the password and user boxes.
		/// </summary>
		private void Traduction()
		{
            this.lblPwdOpenAPI.Text	= I18n._("lblPwdOpenAPI");
            this.lblMFPPassword.Text = I18n._("lblpwd");
            this.lblMFPAdress.Text = I18n._("lblMfpAlias");
            this.Text = I18n._("FrmSetting.Text");
            this.lblUserOpenAPI.Text = I18n._("lblUserOpenAPI");
            this.txtUserOpenAPI.Text = I18n._("txtUserOpenAPI.Text");
            this.cmdDelete.Text = I18n._("btnDelete.Text");
            this.btnClose.Text = I18n._("Fermer");
            this.txtMFPPassword.Text = I18n._("txtMFPPassword.Text");
            this.cmdValider.Text = I18n._("Valider");
            this.lblMFPAlias.Text = I18n._("lblMFPAlias.Text");
            this.txtPwdOpenAPI.Text = I18n._("txtPwdOpenAPI.Text");
            this.grpMFPSettings.Text = I18n._("grpMFPSettings.Text");
            this.grpMFPList.Text = I18n._("grpMFPList.Text");
        }

        #region Actions

        #region Actions User


        private void frmOpenApiSetting_Load(object sender, EventArgs e)
        {
            try
            {
                // Creates the folder so that the later file enumeration and saves have a target.
                if (!Directory.Exists(OBSConst.MFP_FOLDER))
                {
                    Directory.CreateDirectory(OBSConst.MFP_FOLDER);
                }

                CurrentMfp = null;
                listMfp = new List<Mfp>();
                LoadMfpsInListBox();
                // Selecting the first row raises SelectedIndexChanged, which fills the fields. If
                // the list box is empty, this throws and the catch below logs it.
                lbxMFP.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", GetType(), ex);
            }
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The list is reloaded after the delete so that the freed licence slot shows again
                // as a "New" row.
                DeleteSelectedMfp();
                LoadMfpsInListBox();
                CurrentMfp = null;
                lbxMFP.SelectedValue = I18n._("FrmSetting.msg.New");
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", GetType(), ex);
            }
        }
        
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmdValider_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // The && short-circuits: if the SSL settings fail to save, the IP settings and the
                // MFP entry are not saved either.
                if (this.uctSSLMFPs1.SaveSslMfpsConfiguration() && this.uctIpAdresses1.SaveConfig())
                {
                    SaveMfp();
                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", GetType(), ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void lbxMFP_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // ClearFields leaves txtMFPPassword untouched, so choosing a "New" row keeps
                // whatever password text the box last held.
                this.ClearFields();

                // Placeholder rows carry the translated "New" text, and only real aliases are
                // looked up.
                if (this.lbxMFP.Text != I18n._("FrmSetting.msg.New"))
                {
                    LoadUniqueMfp(this.lbxMFP.Text);
                }
                this.txtMFPAlias.Focus();
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", GetType(), ex);
            }
        } 
        #endregion

        #region Fonctions Librairie
        /// <summary>
        /// Works only on a real alias row. After confirmation it asks the device to drop the
        /// application, warns if that fails, and deletes the file anyway.
        /// </summary>
        private void DeleteSelectedMfp()
        {
            try
            {
                // If no item is selected, SelectedItem is null and this throws; the catch logs it
                // and reloads the list.
                if (lbxMFP.SelectedItem.ToString() != I18n._("FrmSetting.msg.New"))
                {
                    if (MessageBox.Show(string.Format(I18n._("FrmSettings.msg.DeleteMFP"), CurrentMfp.Alias), I18n._("frmMain.msg.Information"), MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // Passes the text box values; the password fields hold the decrypted
                        // values that LoadUniqueMfp put there.
                        if (!MFPManager.CleanAppOnMFP(new Mfp("", txtMFPAdress.stringIP, "", txtMFPPassword.Text, txtUserOpenAPI.Text, txtPwdOpenAPI.Text)))
                        {
                            MessageBox.Show(string.Format(I18n._("FrmOpenAPI.msg.MFPIndisponible"), CurrentMfp.Alias), I18n._("frmMain.msg.Information"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        // The file name comes from CurrentMfp.Alias, the entry loaded when the row
                        // was selected, not from the text box, which may have been edited.
                        Utility.DeleteFile(OBSConst.MFP_FOLDER + "\\" + CurrentMfp.Alias + ".setting");
                        LoadMfpsInListBox();
                        ClearFields();
                        Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", GetType(), ex);
                // Reloading and resetting the cursor here restores the view when an exception is
                // thrown after the wait cursor was set.
                LoadMfpsInListBox();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Validates and persists the current fields, then registers the application on the device
        /// unless it reports OpenAPI authentication. Every early return leaves the files unchanged
        /// and shows nothing when CheckMfpData fails.
        /// </summary>
        private void SaveMfp()
		{
			try 
			{
                CurrentMfp = new Mfp();

				// Editing an existing entry reloads the list and drops the entry from it.
				// That way the entry's previous alias and address no longer sit in listMfp when
				// the checks below run. Its old file is removed only just before the new one is written.
				if (this.lbxMFP.Text != I18n._("FrmSetting.msg.New"))
				{
					// Reloads from disk so that the removal below works on the saved state rather
					// than on a list changed by earlier calls.
					LoadListMfp();
					listMfp.RemoveAll(m => m.Alias == this.lbxMFP.Text);
				}
				else
				{
                    // The duplicate-address check runs only for new entries. An edited entry may
                    // keep its own address because its entry was removed from the list above.
                    if (IsExistMfpByIpAdress(this.txtMFPAdress.stringIP))
                    {
						// Here listMfp is whatever the last LoadMfpsInListBox read, so an address
						// saved in any existing file blocks the new entry.
						MessageBox.Show(I18n._("FrmSetting.msg.ExistentMFPAdress"), I18n._("frmMain.msg.Information"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
				}

                // For an edit, the alias check in CheckMfpData cannot match the entry's own old
                // alias, because that entry was removed above.
                if (!CheckMfpData())
				{
					return;
				}

                CurrentMfp.Alias = this.txtMFPAlias.Text;
                CurrentMfp.IpAdress = this.txtMFPAdress.stringIP;
                CurrentMfp.UserOpenAPI = this.txtUserOpenAPI.Text;
                // Both passwords are encrypted only in the object written to disk. The
                // registration call below still uses the plain text box values.
                CurrentMfp.PwdOpenAPI = Utility.EncryptString(this.txtPwdOpenAPI.Text);
                CurrentMfp.Password = Utility.EncryptString(this.txtMFPPassword.Text);

                // An unreachable device does not block saving: the user may confirm and save
                // anyway, while No aborts before any file is touched.
                if (!MFPManager.MfpExist(this.txtMFPAdress.stringIP))
                {
                    if (MessageBox.Show(I18n._("OpenAPIFrmSetting.msg.MFPindisponible"), I18n._("frmMain.msg.Information"), MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
						{
                        // Deleting the file named after the selected row before writing the new
                        // one lets a renamed alias replace its old file. For a new entry the row
                        // text is the "New" placeholder.
                        Utility.DeleteFile(OBSConst.MFP_FOLDER + "\\" + this.lbxMFP.Text + ".setting");
                        ObjectXMLSerializer<Mfp>.Save(CurrentMfp, OBSConst.MFP_FOLDER + "\\" + CurrentMfp.Alias + ".setting");
						}
					else
					{
						return;
					}
				}
				else
				{
                    Utility.DeleteFile(OBSConst.MFP_FOLDER + "\\" + this.lbxMFP.Text + ".setting");
                    ObjectXMLSerializer<Mfp>.Save(CurrentMfp, OBSConst.MFP_FOLDER + "\\" + CurrentMfp.Alias + ".setting");
                }

                // A true result skips registration and only tells the user. It is true when the
                // device's OpenAPI configuration type is anything other than "On".
                if (IsMFPusingOpenAPIauthentication(CurrentMfp.IpAdress))
                {
                    MessageBox.Show(I18n._("OpenAPIFrmSetting.msg.OpenAPIauthentication"), I18n._("frmMain.msg.Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Lets the wait cursor repaint before the blocking device call.
                    Application.DoEvents();

                    if (!MFPManager.RegisterApplicationOnMFP(new Mfp("", txtMFPAdress.stringIP, "", txtMFPPassword.Text, txtUserOpenAPI.Text, txtPwdOpenAPI.Text)))
                    {
                        MessageBox.Show(I18n._("FrmOpenAPI.msg.MfpNotRegisered") + " : " + CurrentMfp.Alias, I18n._("frmMain.msg.Information"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    this.Cursor = Cursors.Default;
                    Application.DoEvents();
                }

                LoadMfpsInListBox();
				// FindStringExact returns -1 if the alias is not found, and setting -1 clears the
				// selection.
				this.lbxMFP.SelectedIndex = this.lbxMFP.FindStringExact(CurrentMfp.Alias);
			}
			catch(Exception er)
			{
				LogFileManager.Error("", GetType(), er);
			}
		}
		
		/// <summary>
		/// Lists one row per saved MFP, then pads with "New" rows up to the licensed MFP count.
		/// Example: a licence for 3 and 1 saved file gives the alias plus 2 "New" rows. With more
		/// files than the licence allows, the loop adds nothing.
		/// </summary>
		private void LoadMfpsInListBox()
		{
			try
			{
				this.lbxMFP.Items.Clear();
				// Rebuilds listMfp as a side effect, so every caller that reloads the box also
				// refreshes the list.
				this.LoadListMfp();
				foreach(Mfp item in listMfp)
				{
					lbxMFP.Items.Add(item.Alias);
				}
				
				for(int i=0; i < LicenceManager.OBS_Nbr_MFP_KM - listMfp.Count; i++)
				{
					lbxMFP.Items.Add(I18n._("FrmSetting.msg.New"));
				}
			}
			catch(Exception ex)
			{
				LogFileManager.Error("",GetType(),ex);
			}
		}
		
		/// <summary>
		/// Returns false without any message when the alias is empty after cleaning, when the alias
		/// already exists in listMfp, or when no address was entered.
		/// </summary>
		private bool CheckMfpData()
		{
			try
			{
				string Alias = Utils.DeleteSpecialCaracters(txtMFPAlias.Text).Trim();
				// The cleaned alias is written back, so the saved alias and file name match what
				// the user now sees.
				txtMFPAlias.Text = Alias;

				if (string.IsNullOrEmpty(Alias))
				{
					return false;
				}
				if (IsExistMfpByAlias(Alias))
				{
					return false;
				}
				// "..." is the value ClearFields sets, meaning no address octets were entered.
				if (txtMFPAdress.stringIP == "...")
				{
					return false;
				}
				return true;
			}
			catch(Exception ex)
			{
				LogFileManager.Error("",GetType(),ex);
				return false;
			}
		}


		private void LoadUniqueMfp(string MfpAlias)
		{
			try
			{
                // If GetMfpByName finds nothing, CurrentMfp ends up null and the fields stay
                // cleared.
                CurrentMfp = new Mfp();
                this.ClearFields();
                CurrentMfp = GetMfpByName(MfpAlias);
                if (CurrentMfp != null)
                {
                    this.txtMFPAdress.stringIP = CurrentMfp.IpAdress;
                    this.txtMFPAlias.Text = CurrentMfp.Alias;
                    // Fills the password boxes with the decrypted values held in listMfp.
                    this.txtMFPPassword.Text = CurrentMfp.Password;
                    this.txtUserOpenAPI.Text = CurrentMfp.UserOpenAPI;
                    this.txtPwdOpenAPI.Text = CurrentMfp.PwdOpenAPI;
                }
            }
            catch(Exception ex)
			{	
				LogFileManager.Error("",GetType(),ex);
			}
		}
		
		//*****************************
        // Searching method
        //*****************************
		
		private Mfp GetMfpByName(string MfpAlias)
		{
			try
			{
				foreach(Mfp item in listMfp)
				{
					if(item.Alias == MfpAlias)
					{
                        // Returns a new object rather than the list entry, so changes made to
                        // CurrentMfp do not alter listMfp. The third argument is always empty.
                        return new Mfp(item.Alias, item.IpAdress, "", item.Password, item.UserOpenAPI, item.PwdOpenAPI);
                    }
				}
				return null;
			}
			catch(Exception ex)
			{	
				LogFileManager.Error("",GetType(),ex);
                return null;
			}
		}

        private bool IsExistMfpByAlias(string MfpAlias)
        {
            try
            {
                foreach (Mfp item in listMfp)
                {
                    // Exact, case-sensitive comparison: "Office" and "office" count as different
                    // aliases.
                    if (item.Alias == MfpAlias)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", GetType(), ex);
                return false;
            }
        }

        private bool IsExistMfpByIpAdress(string IpAdress)
        {
            try
            {
                foreach (Mfp item in listMfp)
                {
                    // Exact string comparison, so addresses match only if their text is identical.
                    if (item.IpAdress == IpAdress)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", GetType(), ex);
                return false;
            }
        }

        private void ClearFields()
		{
			try
			{
				// This value is the "no address" marker tested by CheckMfpData. "None" restores
				// the OpenAPI boxes' defaults; the MFP password box is not cleared.
				txtMFPAdress.stringIP = "...";
				txtMFPAlias.Text = "";
				txtUserOpenAPI.Text = "None";
				txtPwdOpenAPI.Text = "None";
            }
            catch(Exception ex)
			{
				LogFileManager.Error("",GetType(),ex);
			}
		}
		
		private void LoadListMfp()
		{
            try
            {
                // A fresh list on each call, so entries whose files were deleted disappear. A
                // missing folder leaves the list empty.
                listMfp = new List<Mfp>();

                if (Directory.Exists(OBSConst.MFP_FOLDER))
				{
                    DirectoryInfo sourceFolder = new DirectoryInfo(OBSConst.MFP_FOLDER);
                    foreach (FileInfo sourceFile in sourceFolder.GetFiles("*.setting").ToList())
                    {
                        // The per-file try lets one unreadable or undecryptable file be logged and
                        // skipped while the others still load.
                        try
                        {
                            Mfp mfpTmp = new Mfp();
                            mfpTmp = ObjectXMLSerializer<Mfp>.Load(sourceFile.FullName);
                            // Decryption happens here, once, so every in-memory comparison and
                            // field fill works on plain values.
                            mfpTmp.Password = Utility.DecryptString(mfpTmp.Password);
                            mfpTmp.PwdOpenAPI = Utility.DecryptString(mfpTmp.PwdOpenAPI);

                            listMfp.Add(mfpTmp);

                        }
                        catch (Exception err)
                        {
                            LogFileManager.Error("", GetType(), err);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", GetType(), ex);
            }
        }

        //***********************
        // OpenAPI comunication
        //***********************

        // Remove the named application from the Mfp
        public bool CleanAppOnMFP(string mfpAddress, string password, string ApplicationName, string UserOpenAPI, string PwdOpenAPI)
        {
            try
            {
                var SSL = false;
                ushort mfpPort = 0;
                // Reads the SSL flag and port from the device description. If that query fails,
                // SSL stays false and the port stays 0, and the settings below are built with
                // those defaults.
                returnSSLandPort(mfpAddress, ref SSL, ref mfpPort);

                //Setting Of LibConf.xml:Info Of Device Connect Destination
                AddressInfo AddressInfoObj = new AddressInfo();
                //Setting Of LibConf.xml:General Setting Of Library
                CommonLibrarySetting CommonSettingObj = new CommonLibrarySetting();

                //Setting Of LibConf.xml:Communication Setting Of Device
                DeviceCommunicationSetting DeviceSettingObj = new DeviceCommunicationSetting();

                // The SDK settings objects below are filled in the order the library needs:
                // address, then library logging, then device login, send settings and function
                // version, and only then the manager is built and initialised.
                AddressInfoObj.IPAddress = mfpAddress;

                //Setting Of LibConf.xml:General Setting Of Library
                CommonSettingObj.LogInfo = new LogInfo();

                //Setting Of Log Output
                CommonSettingObj.LogInfo.OutputType = (int)DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.CommonLibrarySettingNS.LogInfo.OutputTypevalues.file___;
                // SDK log output goes to files in the product's log folder.
                CommonSettingObj.LogInfo.OutputFolder = OBSConst.LOG_FOLDER;

                //Setting Of LibConf.xml:Communication Setting Of Device
                DeviceSettingObj.DeviceLoginSetting = new DeviceLoginSetting();

                //Authentication Information Setting Of Device
                DeviceSettingObj.DeviceLoginSetting.OperatorInfo = new OperatorInfo();
                // Device login uses the fixed user name "Admin" with the caller's password;
                // DeviceLock is set to "1".
                DeviceSettingObj.DeviceLoginSetting.OperatorInfo.UserName = "Admin";
                DeviceSettingObj.DeviceLoginSetting.OperatorInfo.UserPassword = password;

                //DeviceLock Setting
                DeviceSettingObj.DeviceLoginSetting.DeviceLock = "1";

                //OpenAPIControl Setting
                DeviceSettingObj.SendSetting = new SendSetting();

                //Connected Device OpenAPI version & OpenAPIControl
                //Protocol version setting
                DeviceSettingObj.SendSetting.OpenAPIVersion = new OpenAPIVersion();
                DeviceSettingObj.SendSetting.OpenAPIVersion.ProtocolVersion = new ProtocolVersion();
                // The protocol version sent is 101.0, with the SSL and port values read above.
                DeviceSettingObj.SendSetting.OpenAPIVersion.ProtocolVersion.Major = "101";
                DeviceSettingObj.SendSetting.OpenAPIVersion.ProtocolVersion.Minor = "0";

                //HTTP request parameter setting
                DeviceSettingObj.SendSetting.Ssl = SSL;
                DeviceSettingObj.SendSetting.Port = mfpPort;

                //Authentication information setting for HTTP request header
                DeviceSettingObj.SendSetting.OpenAPIAuthentication = new OpenAPIAuthentication();
                DeviceSettingObj.SendSetting.OpenAPIAuthentication.UserName = UserOpenAPI;
                // These credentials go into the HTTP request header; the timeout is set to 10000.
                DeviceSettingObj.SendSetting.OpenAPIAuthentication.Password = PwdOpenAPI;
                
                //OpenAPIControl communication timeout setting
                DeviceSettingObj.SendSetting.Timeout = 10000;

                //API usable by OpenAPIControl version & OpenAPIControl setting as below
                DeviceSettingObj.FunctionVersionSetting = new FunctionVersionSetting();
                DeviceSettingObj.FunctionVersionSetting.FunctionVersion = new DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
                // The function version is application type "6", version 1.1, with no special
                // value.
                DeviceSettingObj.FunctionVersionSetting.FunctionVersion.ApplicationType = "6";
                DeviceSettingObj.FunctionVersionSetting.FunctionVersion.Major = "1";
                DeviceSettingObj.FunctionVersionSetting.FunctionVersion.Minor = "1";
                DeviceSettingObj.FunctionVersionSetting.FunctionVersion.Special = "";

                //Information of Mifp to be connected is set in MainControlManager
                gSetupMainControlManager = new MainControlManager(AddressInfoObj);

                //Input LibConf.xml's necessary information into MainControlManager
                //Setting & Initializing general Library
                this.gSetupMainControlManager.InitCommonLibrarySetting(CommonSettingObj);

                //Setting&Initializing Device communications
                gSetupMainControlManager.InitDeviceCommunicationSetting(DeviceSettingObj);

                ResGetApplicationList gAppList = new ResGetApplicationList();

                //Get APP. list, A.P.I. of following is executed.
                var gStatus = gSetupMainControlManager.GetApplicationList(ref gAppList);

                // Status "1" is treated as success. True is returned when the list was read and
                // every application with a matching name was deleted, including when none matched.
                if (gStatus.TotalStatus == "1")
                {
                    if (gAppList != null)
                    {
                        if ((gAppList.ApplicationRegistrationList != null) && (gAppList.ApplicationRegistrationList.ApplicationRegistration != null))
                        {
                            foreach (DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResGetApplicationListNS.ApplicationRegistration item in gAppList.ApplicationRegistrationList.ApplicationRegistration)
                            {
                                if (item.Name == ApplicationName)
                                {
                                    //It is used when specifying application and deleting it
                                    ReqDeleteNS.ReqDeleteApplication reqDeleteApplication = new ReqDeleteNS.ReqDeleteApplication();
                                    ResDeleteNS.ResDeleteApplication resDeleteApplication = new ResDeleteNS.ResDeleteApplication();
                                    reqDeleteApplication.ApplicationRegistration = new ReqDeleteNS.ApplicationRegistration();
                                    reqDeleteApplication.ApplicationRegistration.No = item.No;
                                    //The specified application is deleted by the A.P.I.
                                    if (gSetupMainControlManager.DeleteApplication(reqDeleteApplication, ref resDeleteApplication).TotalStatus != "1")
                                    {
                                        // Stops at the first failed deletion, so later matching
                                        // applications are left on the device.
                                        return false;
                                    }
                                }
                            }
                        }
                        // If the list call succeeds but returns a null list, control falls through
                        // to the final false.
                        return true;
                    }
                }
                else
                {
                    // A failed list request is logged with no exception attached and returns
                    // false.
                    LogFileManager.Error("Failed to get application list", GetType(), null);
                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", GetType(), ex);
            }
            return false;
        }

        public bool IsMFPusingOpenAPIauthentication(string IpMFP)
        {
            try
            {
                //Check DeviceAuthentication parameter in MFP and connect to MFP by respond not GetDeviceCapability method.
                DeviceDescriptionManager gDeviceDescriptionManager = new DeviceDescriptionManager();
                DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionSettingNS.DeviceDescriptionSetting deviceDescriptionSettingObj = new DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionSettingNS.DeviceDescriptionSetting();

                deviceDescriptionSettingObj.IPAddress = IpMFP;
                //Setting of Connect destination Device
                DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.DeviceDescription deviceDescriptionObj = new DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.DeviceDescription();
                DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.ResultStatusInfoNS.ResultStatusInfo status = gDeviceDescriptionManager.GetDeviceDescription(deviceDescriptionSettingObj, ref deviceDescriptionObj);
                //When get mfp informations is success
                if (status.ResultStatusInfo == "1")
                {
                    // Only the value "On" returns false; any other type returns true. A failed
                    // query or a thrown exception, for example a null Configuration, also returns
                    // false.
                    if (deviceDescriptionObj.Configuration.OpenApiConfiguration.Type == "On")
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error(ex.Message ?? "", GetType(), ex);
            }

            return false;
        }

        /// <summary>
        /// Overwrites SSL and port only when the device description is read successfully; otherwise
        /// the caller's values stay as they were.
        /// </summary>
        public void returnSSLandPort(string IpMFP, ref bool SSL, ref UInt16 port)
        {
            try
            {
                //Check DeviceAuthentication parameter in MFP and connect to MFP by respond not GetDeviceCapability method.
                DeviceDescriptionManager gDeviceDescriptionManager = new DeviceDescriptionManager();
                DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionSettingNS.DeviceDescriptionSetting deviceDescriptionSettingObj = new DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionSettingNS.DeviceDescriptionSetting();

                deviceDescriptionSettingObj.IPAddress = IpMFP;
                //Setting of Connect destination Device
                DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.DeviceDescription deviceDescriptionObj = new DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.DeviceDescription();
                DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.ResultStatusInfoNS.ResultStatusInfo status = gDeviceDescriptionManager.GetDeviceDescription(deviceDescriptionSettingObj, ref deviceDescriptionObj);
                //When get mfp informations is success
                if (status.ResultStatusInfo == "1")
                {
                    port = deviceDescriptionObj.Configuration.OpenApiConfiguration.PortNo;
                    SSL = deviceDescriptionObj.Configuration.OpenApiConfiguration.Ssl;
                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error(ex.Message ?? "", GetType(), ex);
            }
        } 

        #endregion

        #region Action File Format

        private void btnClose_MouseHover(object sender, EventArgs e)
        {
            // Each hover or leave event loads the image from disk again rather than reusing a
            // cached one.
            this.btnClose.BackgroundImage = System.Drawing.Image.FromFile(OBSConst.btnCancelBackgroundImageMouseHover);
        }

        private void btnClose_MouseLeave(object sender, EventArgs e)
        {
            this.btnClose.BackgroundImage = System.Drawing.Image.FromFile(OBSConst.btnCancelBackgroundImage);
        }

        private void cmdValider_MouseHover(object sender, EventArgs e)
        {
            this.cmdValider.BackgroundImage = System.Drawing.Image.FromFile(OBSConst.btnOKBackgroundImageMouseHover);
        }

        private void cmdValider_MouseLeave(object sender, EventArgs e)
        {
            this.cmdValider.BackgroundImage = System.Drawing.Image.FromFile(OBSConst.btnOKBackgroundImage);
        }

        private void cmdDelete_MouseHover(object sender, EventArgs e)
        {
            this.cmdDelete.BackgroundImage = System.Drawing.Image.FromFile(OBSConst.btnDelete130BackgroundImageMouseHover);
        }

        private void cmdDelete_MouseLeave(object sender, EventArgs e)
        {
            this.cmdDelete.BackgroundImage = System.Drawing.Image.FromFile(OBSConst.btnDelete130BackgroundImage);
        }

        #endregion

        #endregion

        private void FrmSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Closing is blocked only while at least one MFP is configured and no IP address
                // is selected in uctIpAdresses1. If the check throws, the error is logged and the
                // form closes, because Cancel stays false.
                if (Utility.ExistsConfiguredMfp())
                {
                    if (!this.uctIpAdresses1.CheckedNameCarteIp())
                    {
                        MessageBox.Show(I18n._("uctIpAdresses.msg.SelectIpAdress"), I18n._("Information"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        e.Cancel = true;
                        return;
                    }
                }
            }
            catch(Exception ex)
            {
                LogFileManager.Error("", GetType(), ex);
            }
        }
	}
}
