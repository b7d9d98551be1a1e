/*
 * Holds the application's shared settings as static fields of one class. These are install paths
 * derived from a root folder read from the registry, product values copied from the product
 * customization, image file paths under the resources folder, and many preference key names with
 * their default values. Static field initializers compute everything once, in the order written,
 * when the type is first touched, so each field may only read static fields declared above it;
 * const fields are the exception because they are fixed at compile time. GetBinFolder seeds the
 * path tree, the Customization property supplies _customization, and init fills the workspace
 * paths midway, before the folder fields that depend on them. Because values are computed once,
 * later assignments to a source field do not flow into the fields already built from it.
 */
using log4net;
using Microsoft.Win32;
using OPI;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DRADEZA
{
    /// <summary>
    /// Summary description for const
    /// </summary>
    
    public static class OBSConst
    {
        #region registryKey
        /// <summary>
        /// Registry key name handed to OPI.Utils.GetRootFolderFromRegKey in GetBinFolder; every
        /// path in this class starts from the root folder read under this key, so changing the text
        /// moves the whole tree.
        /// </summary>
        public static string SYVIRIOSCAN = "SyviRioScan";
        #endregion registryKey

        #region getBinFolder
        /// <summary>
        /// get the bin folder
        /// </summary>
        /// <returns></returns>
        public static string GetBinFolder()
        {
            // Receives the registry lookup result; the method returns its Bin subfolder when it is
            // non-empty and the executable's own folder otherwise.
            string binFolder = string.Empty;
            // The try covers the registry read and the string building, so a failed lookup never
            // stops the type from initializing.
            try
            {
                // Reads the install root stored under SYVIRIOSCAN. Example: a root of
                // D:\Suite\Scan makes the method return D:\Suite\Scan\Bin\.
                binFolder = OPI.Utils.GetRootFolderFromRegKey(SYVIRIOSCAN);
                // Only an exactly empty string selects the fallback; any other returned text, even
                // whitespace, is treated as a root folder.
                if (binFolder != "")
                {
                    // The result ends with a backslash, which later fields rely on when they
                    // append names by plain concatenation and when Path.GetDirectoryName strips
                    // that separator off.
                    return binFolder + "\\Bin\\";
                }
                else
                {
                    // Fallback when no root is registered: the folder of the running executable,
                    // again with a trailing backslash so both branches have the same shape.
                    return Application.StartupPath + "\\";
                }
            }
            catch (Exception e)
            {
                // Any exception is logged as fatal but startup goes on; the method falls back to
                // the executable folder exactly as it does for an empty registry value.
                OPI.LogFileManager.Fatal(e.Message, typeof(OBSConst), e);
                return Application.StartupPath + "\\";
            }
        }
        #endregion getBinFolder

        #region customization
        /// <summary>
        /// get the product customization
        /// </summary>
        private static Customization Customization
        {
            get
            {
                // The try keeps a failure while fetching the customization object from propagating
                // out of the getter.
                try
                {
                    // Reads the product-wide customization object exposed as a static property of
                    // the Customization class.
                    return DRADEZA.Customization.ProductCustomization;
                }
                catch (Exception e)
                {
                    // Logs with an empty message and yields null instead of rethrowing. The
                    // initializers from _customization onward read members of the returned object,
                    // so they need this getter to return an object for type initialization to
                    // complete.
                    OPI.LogFileManager.Error("", typeof(OBSConst), e);
                    return null;
                }
            }
        }
        #endregion customization

        #region common path
        /// <summary>
        /// Evaluated once, during type initialization, from GetBinFolder; every path below is built
        /// from this string or its alias, so assigning it later does not update them.
        /// </summary>
        public static string BinFolder = GetBinFolder();
        /// <summary>
        /// Second field holding the same string; after initialization the two are independent, and
        /// later initializers use either one.
        /// </summary>
        public static string BIN_FOLDER = BinFolder;
        /// <summary>
        /// Log folder inside the bin folder, for example D:\Suite\Scan\Bin\Log\.
        /// </summary>
        public static string LOG_FOLDER = BIN_FOLDER + "Log\\";
        public static string MSMQInstaller = BIN_FOLDER + "MSMQW81.bat";
        /// <summary>
        /// The first Path.GetDirectoryName drops the trailing separator (D:\Suite\Scan\Bin\ becomes
        /// D:\Suite\Scan\Bin), and the second drops the Bin folder (D:\Suite\Scan). Configuration
        /// therefore sits beside Bin, at D:\Suite\Scan\Configuration\. When GetBinFolder fell back
        /// to the executable folder, the same two steps remove that folder instead.
        /// </summary>
        public static string ConfigurationFolder = Path.GetDirectoryName(Path.GetDirectoryName(BinFolder)) + "\\Configuration\\";
        public static string CustomisationFile = ConfigurationFolder + "Customization.xml";
        /// <summary>
        /// Taken once from the Customization property. Every later initializer that reads
        /// _customization depends on this line running first, because static initializers run in
        /// the order written; a field moved above this line would see _customization still null.
        /// </summary>
        private static Customization _customization = Customization;
        /// <summary>
        /// Executable name without extension; the daily log file name starts with it, and
        /// OBS_BIN_FILE appends .exe to it.
        /// </summary>
        public static string PRODUCT_EXE_NAME = _customization.productExeName;
        public static string SUPPORT = _customization.support;
        /// <summary>
        /// Customization flags and texts are copied as they stand at type initialization; later
        /// changes to the customization object do not refresh these fields.
        /// </summary>
        public static bool IS_EXE_SUPPORT = _customization.isExeSupport;
        public static string support_mail_licence = _customization.support_mail_licence;
        public static string lblUrlText = _customization.lblUrlText;

        /// <summary>
        /// Path.GetFullPath turns the combined path into an absolute one. Since its input ends with
        /// a backslash, so does the result, and each image field below just appends a file name.
        /// </summary>
        public static string ResourcesFolder = Path.GetFullPath(BinFolder + "Ressources\\");
        public static string ProductIco = ResourcesFolder + "product.ico";
        public static string MainPhoto = ResourcesFolder + "main-photo_849x700px.jpg";
        public static string ProductAbout = ResourcesFolder + "product_about.jpg";
        public static string mfpPanelName = _customization.mfpPanelName;

        // menu and submenu
        public static string menuActionHome = ResourcesFolder + "home_menu.png";
        /// <summary>
        /// Menu icon paths are plain concatenations; whether a file exists is not checked here.
        /// </summary>
        public static string menuActionLists = ResourcesFolder + "list_menu.png";
        public static string menuActionWf = ResourcesFolder + "rules_menu.png";
        public static string menuActionQuit = ResourcesFolder + "quit_menu.png";
        public static string menuToolsActivate = ResourcesFolder + "activate_menu.png";
        public static string menuToolsPluginManager = ResourcesFolder + "plugins_menu.png";
        public static string menuToolsLanguages = ResourcesFolder + "flag_menu.png";
        /// <summary>
        /// Points at the same file as menuToolsPluginManager, so replacing plugins_menu.png changes
        /// both menu items.
        /// </summary>
        public static string menuToolsPreferences = ResourcesFolder + "plugins_menu.png";
        public static string menuToolsEventManager = ResourcesFolder + "eventManager_menu.png";
        public static string menuHelpAide = ResourcesFolder + "help_menu.png";
        public static string menuHelpAbout = ResourcesFolder + "about_menu.png";
        public static string menuHelpSupport = ResourcesFolder + "support_menu.png";

        // button menu
        public static string btnWorkflowsBackgroundImage = ResourcesFolder + "btn-workflow-Off-220-40.png";
        /// <summary>
        /// Menu buttons come in pairs, an Off image for the normal state and a hover image, with
        /// the 220x40 size written in each file name.
        /// </summary>
        public static string btnWorkflowsBackgroundImageMouseHover = ResourcesFolder + "btn-workflow-hover-220-40.png";
        public static string btnHomeBackgroundImage = ResourcesFolder + "btn-home-Off-220-40.png";
        public static string btnHomeBackgroundImageMouseHover = ResourcesFolder + "btn-home-hover-220-40.png";
        public static string btnListBackgroundImage = ResourcesFolder + "btn-PickList-Off-220-40.png";
        public static string btnListBackgroundImageMouseHover = ResourcesFolder + "btn-PickList-hover-220-40.png";

        // label menu
        public static string labelStartProcessBackgroundImage = ResourcesFolder + "btn-start_30x30.png";
        /// <summary>
        /// Start and stop have a single image each, while edit, delete and select have off and
        /// hover variants in GIF format.
        /// </summary>
        public static string labelStopProcessBackgroundImage = ResourcesFolder + "btn-stop_30x30.png";
        public static string labelEditWFBackgroundImage = ResourcesFolder + "btn-modify-off-30-30.gif";
        public static string labelEditWFBackgroundImageMouseHover = ResourcesFolder + "btn-modify-hover-30-30.gif";
        public static string labelDeleteWFBackgroundImage = ResourcesFolder + "btn-delete-off-30-30.gif";
        public static string labelDeleteWFBackgroundImageMouseHover = ResourcesFolder + "btn-delete-hover-30-30.gif";
        public static string labelSelectBackgroundImage = ResourcesFolder + "btn-select-off-30-30.gif";
        public static string labelSelectBackgroundImageMouseHover = ResourcesFolder + "btn-select-hover-30-30.gif";
        // button default
        public static string btnUpBackgroundImageMouseHover = ResourcesFolder + "btn-up_hover.png";
        /// <summary>
        /// The same files as btnUpBackgroundImage, btnUpBackgroundImageMouseOver and the matching
        /// down fields in the wizard group, under different field names.
        /// </summary>
        public static string btnUpBackgroundImageMouseLeave = ResourcesFolder + "btn-up_off.png";
        public static string btnDownBackgroundImageMouseHover = ResourcesFolder + "btn-down_hover.png";
        public static string btnDownBackgroundImageMouseLeave = ResourcesFolder + "btn-down_off.png";

        /// <summary>
        /// Dialog buttons follow the same normal and hover pairing, at the 130x30 size written in
        /// their file names.
        /// </summary>
        public static string btnOKBackgroundImage = ResourcesFolder + "btn-ok-Off_130x30.png";
        public static string btnOKBackgroundImageMouseHover = ResourcesFolder + "btn-ok-hover_130x30.png";

        public static string btnNewBackgroundImageMouseHover = ResourcesFolder + "btn-new-hover-130-30.png";
        public static string btnNewBackgroundImage = ResourcesFolder + "btn-new-off-130-30.png";

        public static string btnCancelBackgroundImageMouseHover = ResourcesFolder + "btn-cancel-hover-130-30.png";
        public static string btnCancelBackgroundImage = ResourcesFolder + "btn-cancel-off-130-30.png";

        public static string btnAdd2BackgroundImageMouseHover = ResourcesFolder + "btn-add-hover-130-30.png";
        public static string btnAdd2BackgroundImage = ResourcesFolder + "btn-add-off-130-30.png";

        public static string btnDelete130BackgroundImageMouseHover = ResourcesFolder + "btn-delete-hover-130-30.png";
        public static string btnDelete130BackgroundImage = ResourcesFolder + "btn-delete-Off-130-30.png";

        /// <summary>
        /// The search button reuses the select artwork, at 130x30 instead of the 30x30 label
        /// version.
        /// </summary>
        public static string btnSearch130BackgroundImageMouseHover = ResourcesFolder + "btn-select-hover-130-30.png";
        public static string btnSearch130BackgroundImage = ResourcesFolder + "btn-select-off-130-30.png";

        public static string btnTest130BackgroundImageMouseHover = ResourcesFolder + "btn-test-hover-130-30.png";
        public static string btnTest130BackgroundImage = ResourcesFolder + "btn-test-off-130-30.png";

        // label default
        public static string lblActivationBackgroundImage = ResourcesFolder + "activate.png";
        public static string lblInformationBackgroundImage = ResourcesFolder + "open_90.png";
        /// <summary>
        /// The number in these field names matches the size written in the file name, such as
        /// validate_24.png and validate_128.png.
        /// </summary>
        public static string lblValidate24BackgroundImage = ResourcesFolder + "validate_24.png";
        public static string lblValidate128BackgroundImage = ResourcesFolder + "validate_128.png";
        public static string lblCross24BackgroundImage = ResourcesFolder + "cross_24.png";
        public static string lblCross128BackgroundImage = ResourcesFolder + "cross_128.png";
        public static string lblCross16BackgroundImage = ResourcesFolder + "cross_16.png";
        public static string lblActivate24BackgroundImage = ResourcesFolder + "activate_24.png";
        public static string lblConfigure90BackgroundImage = ResourcesFolder + "configure_90.png";

        //didactiel 
        public static string backgroudImageDidact = ResourcesFolder + "Help_";
        /// <summary>
        /// Built from the prefix plus a culture code, for example ...\Ressources\Help_EN-GB.png;
        /// the prefix field ends mid-name so that a suffix completes the file name.
        /// </summary>
        public static string Help_EN_GB = backgroudImageDidact + "EN-GB.png";

        // wizard 
        public static string WizardHome = ResourcesFolder + "home.png";
        /// <summary>
        /// Wizard images: page icons first, then navigation, list transfer and step number images.
        /// </summary>
        public static string WizardDocumentFolder = ResourcesFolder + "document-folder.png";
        public static string WizardRules = ResourcesFolder + "rules.png";
        public static string btnNextBackgroundImage = ResourcesFolder + "right-solid-circle.png";
        public static string btnNextBackgroundImageMouseHover = ResourcesFolder + "right-solid-circle-hover.png";
        public static string btnPreviousBackgroundImage = ResourcesFolder + "left-solid-circle.png";
        public static string btnPreviousBackgroundImageMouseHover = ResourcesFolder + "left-solid-circle-hover.png";
        public static string btnRefreshBackgroundImage = ResourcesFolder + "track-back.png";
        public static string btnRefreshBackgroundImageMouseHover = ResourcesFolder + "track-back-hover.png";
        public static string btnAddBackgroundImage = ResourcesFolder + "plus-sign-simple.png";
        public static string btnAddBackgroundImageMouseHover = ResourcesFolder + "plus-sign-simple-hover.png";
        public static string btnDeleteBackgroundImage = ResourcesFolder + "minus-sign-simple.png";
        public static string btnDeleteBackgroundImageMouseHover = ResourcesFolder + "minus-sign-simple-hover.png";
        public static string btnValidateBackgroundImage = ResourcesFolder + "validation.png";
        public static string btnValidateBackgroundImageMouseHover = ResourcesFolder + "validation-hover.png";
        /// <summary>
        /// Transfer buttons between two lists, by the field names: add2 and remove2 move all items,
        /// while add and remove move one.
        /// </summary>
        public static string btnAllToRightBackgroundImage = ResourcesFolder + "add2_off.png";
        public static string btnAllToRightBackgroundImageMouseHover = ResourcesFolder + "add2_hover.png";
        public static string btnToRightBackgroundImage = ResourcesFolder + "add_off.png";
        public static string btnToRightBackgroundImageMouseHover = ResourcesFolder + "add_hover.png";
        public static string btnAllToLeftBackgroundImage = ResourcesFolder + "remove2_off.png";
        public static string btnAllToLeftBackgroundImageMouseHover = ResourcesFolder + "remove2_hover.png";
        public static string btnToLeftBackgroundImage = ResourcesFolder + "remove_off.png";
        public static string btnToLeftBackgroundImageMouseHover = ResourcesFolder + "remove_hover.png";
        /// <summary>
        /// Same files as btnUpBackgroundImageMouseLeave and btnUpBackgroundImageMouseHover above;
        /// MouseOver here plays the role that MouseHover has there.
        /// </summary>
        public static string btnUpBackgroundImage = ResourcesFolder + "btn-up_off.png";
        public static string btnUpBackgroundImageMouseOver = ResourcesFolder + "btn-up_hover.png";
        public static string btnDownBackgroundImage = ResourcesFolder + "btn-down_off.png";
        public static string btnDownBackgroundImageMouseOver = ResourcesFolder + "btn-down_hover.png";
        /// <summary>
        /// Step number badges n1 to n3 shown by the wizard pages.
        /// </summary>
        public static string lblN1BackgroundImage = ResourcesFolder + "n1-solid.png";
        public static string lblN2BackgroundImage = ResourcesFolder + "n2-solid.png";
        public static string lblN3BackgroundImage = ResourcesFolder + "n3-solid.png";

        // log file of the day
        public static string LogFile = LOG_FOLDER + PRODUCT_EXE_NAME + "_" + DateTime.Now.Date.ToString("yyyyMMdd") + ".log";

        //  Didacticiel URL
        public static string HELP_URL = _customization.HelpUrl;
        /// <summary>
        /// Help settings are read from the customization object once; SdpHelp becomes USE_SDP.
        /// </summary>
        public static bool USE_SDP = _customization.SdpHelp;

        public static string UrlHelpI18nId = _customization.UrlHelpI18nId;

        /// <summary>
        /// Domain label text and custom port are kept as strings exactly as the customization gives
        /// them.
        /// </summary>
        public static string lblDomain = _customization.lblDomain;
        public static string customPort = _customization.customPort;

        //  About the company
        public static string CompanyName = _customization.CompanyName;

        // const for DMS module

        public static string dmsRootNode = _customization.dmsRootNode;

        // reload parameters for Document FavoriFolder Module
        #region reload parameters   
        #region const for Html
        #region www
        public static string WWW = "www.";
        #endregion www

        #region sdp_adress
        public static string SdpAdress = "sdpAdress";
        /// <summary>
        /// A const, so its value is compiled into every caller; a change only takes effect in
        /// assemblies rebuilt against it, unlike the static fields around it.
        /// </summary>
        public const string appNameSDPHelp = "OBS";
        #endregion sdp_adress
        #endregion const for Html

        #region OBSSplashForm

        #region const for form
        /// <summary>
        /// ColorTranslator.FromHtml turns the customization text, such as #1F3A5C or a named color
        /// like White, into a Color during type initialization. Text it cannot parse throws there,
        /// and an exception in a static initializer makes the whole type unusable.
        /// </summary>
        public static Color gbxForeColor = ColorTranslator.FromHtml(_customization.gbxForeColor);

        #region LblUrl
        /// <summary>
        /// Label layout values stay strings here; X, Y, sizes, font size and AutoSize must be
        /// parsed by whoever uses them, unlike the Color fields.
        /// </summary>
        public static string lblUrlForeColor = _customization.lblUrlForeColor;

        public static string lblUrlX = _customization.lblUrlX;

        public static string lblUrlY = _customization.lblUrlY;

        public static string lblUrlWidth = _customization.lblUrlWidth;

        public static string lblUrlHeight = _customization.lblUrlHeight;

        public static string lblUrlFontSize = _customization.lblUrlFontSize;

        public static string lblUrlAutoSize = _customization.lblUrlAutoSize;
        #endregion

        #region lblCopyRight
        public static string lblCopyRightForeColor = _customization.lblCopyRightForeColor;

        public static string lblCopyRightX = _customization.lblCopyRightX;

        public static string lblCopyRightY = _customization.lblCopyRightY;

        public static string lblCopyRightWidth = _customization.lblCopyRightWidth;

        public static string lblCopyRightHeight = _customization.lblCopyRightHeight;

        public static string lblCopyRightFontBold = _customization.lblCopyRightFontBold;

        #endregion

        #region lblVersion
        /// <summary>
        /// Version label placement: the splash form and the about box each have their own X and Y
        /// values.
        /// </summary>
        public static string lblVersionForeColor = _customization.lblVersionForeColor;

        public static string lblVersionX = _customization.lblVersionX;

        public static string lblVersionY = _customization.lblVersionY;

        public static string aboutLblVersionX = _customization.aboutLblVersionX;

        public static string aboutLblVersionY = _customization.aboutLblVersionY;
        #endregion

        #region lblLoading
        /// <summary>
        /// Loading label settings: only the vertical position and the color come from
        /// customization.
        /// </summary>
        public static string lblLoadingY = _customization.lblLoadingY;

        public static string lblLoadingForeColor = _customization.lblLoadingForeColor;
        #endregion
        #endregion const for form

        /// <summary>
        /// Description and label font names and sizes as text; the start page has its own
        /// description size.
        /// </summary>
        public static string descFontName = _customization.descFontName;

        public static string descFontSize = _customization.descFontSize;

        public static string descFontSizeStartPage = _customization.descFontSizeStartPage;

        public static string lblFontName = _customization.lblFontName;

        public static string lblFontSize = _customization.lblFontSize;
        #endregion OBSSplashForm

        /// <summary>
        /// The main menu back color and menu item fore color stay as text, while the header and
        /// hover colors below are converted to Color at initialization.
        /// </summary>
        public static string mainMenuBackColor = _customization.mainMenuBackColor;

        public static string menuItemForeColor = _customization.menuItemForeColor;

        /// <summary>
        /// Each FromHtml call runs once; the same parse rules as gbxForeColor apply.
        /// </summary>
        public static Color headerBackColor = ColorTranslator.FromHtml(_customization.headerBackColor);

        public static Color headerForeColor = ColorTranslator.FromHtml(_customization.headerForeColor);

        public static Color menuItemMouseHoverColor = ColorTranslator.FromHtml(_customization.menuItemMouseHoverColor);

        /// <summary>
        /// Fixed names, the same for every customization: the licence product name, one product
        /// constant and four service names. PRODUCT_NAME and PRODUCT_STATIC_NAME come from
        /// customization instead.
        /// </summary>
        public static string PRODUCT_NAME_LICENCE = "SyviRio Scan";
        public static string KOMISCAN_CONST = "TORNENOScan";
        /// <summary>
        /// OBS_IsFileManner compares this value against its private product name.
        /// </summary>
        public static string PRODUCT_NAME = _customization.productName;
        public static string PRODUCT_STATIC_NAME = _customization.productStaticName;
        public static string OBS_OPNEAPI_SERVICE = "OBSOpenApiService";
        public static string OBS_MSMQ_SERVICE = "OBSOutputService";
        public static string OBS_APACHE_SERVICE = "OBSApache";
        public static string OBS_SESSION_SERVICE = "OBSSessionService";
        #endregion reload parameters

        // name des DMS

        public static string DMS_NAME = "DMS";

        /// <summary>
        /// These DMS names double as folder names: the setting-file paths in the common file path
        /// region append them, for example OBS_WORKSPACE_FOLDER + DMSv4 + \DMSV4.setting.
        /// </summary>
        public static string SHAREPOINT_NAME = "SHAREPOINT";

        public static string DMSV4_NAME = "DMSv4";

        public static string DOCUSHARE_NAME = "Docushare";

        // constantes pour les codes barres
        public const string QR = "QR";
        /// <summary>
        /// Barcode type labels. Spaces and case are part of each value, so an exact string
        /// comparison must match them character for character.
        /// </summary>
        public const string EAN8 = "EAN 8";
        public const string EAN13 = "EAN 13";
        public const string UPC_A = "UPC-A";
        public const string UPC_E = "UPC-E";
        public const string CODABAR = "CODABAR";
        public const string CODE_39 = "CODE 39";
        public const string CODE_39_EXTENTED = "CODE 39 EXTENTED";
        public const string CODE_128 = "CODE 128";
        public const string PDF417 = "PDF417";
        public const string DATA_MATRIX = "DATA MATRIX";
        public const string UCC_128 = "UCC 128";

        // constante de spécification des modes de couleurs
        public const string EIP_AUTO = "AUTO";
        /// <summary>
        /// EIP_COLOR is mixed case while the other color modes are upper case; default string
        /// comparison in .NET is case-sensitive.
        /// </summary>
        public const string AUTO_DETECT = "AUTO DETECT";
        public const string EIP_BLACK_AND_WHITE = "BLACK_AND_WHITE";
        public const string EIP_COLOR = "Color";

        // constants for performance
        public const int MAX_DOCUMENTS_TO_PROCESS = 50;

        // constantes pour le choix du type de document WF_Expression
        public const string DOC_TYPE_WORD_2000 = "WORD 2000";
        /// <summary>
        /// Document type labels. DOC_TYPE_ORIGIN holds Default, and both the XLS and the Excel
        /// 97-2003 entries are Excel variants with different texts.
        /// </summary>
        public const string DOC_TYPE_WORD_2003 = "WORD 2003";
        public const string DOC_TYPE_WORD_2007 = "WORD 2007";
        public const string DOC_TYPE_XLS = "Excel";
        public const string DOC_TYPE_Excel_2003 = "Excel 97-2003";
        public const string DOC_TYPE_Excel_2007 = "Excel 2007";
        public const string DOC_TYPE_TEXT_IMAGE = "Text/Image";
        public const string DOC_TYPE_IMAGE = "Image";
        public const string DOC_TYPE_ORIGIN = "Default";
        public const string DOC_TYPE_PDF = "PDF";
        public const string DOC_TYPE_PDFA = "PDFA";
        public const string DOC_TYPE_OCR = "OCR";

        // constante de choix de qualité
        public const string DOC_QUALITY_HIGH = "High";
        /// <summary>
        /// The normal quality level is stored as the text Standard, not Normal.
        /// </summary>
        public const string DOC_QUALITY_NORMAL = "Standard";
        public const string DOC_QUALITY_LOW = "Low";

        // constante de choix de resolution
        public const int DocResolutionLow = 72;
        public const int DocResolutionNormal = 100;
        #endregion common path

        #region folder path       
        // id machines
        public static string BASE_FOLDER = Path.GetDirectoryName(Path.GetDirectoryName(BIN_FOLDER)) + "\\";
        /// <summary>
        /// Two GetDirectoryName calls climb one folder. BASE_FOLDER is built the same way from
        /// BIN_FOLDER, so D:\Suite\Scan\Bin\ gives BASE_FOLDER D:\Suite\Scan\, and that gives
        /// OB_FOLDER D:\Suite\. The Common folder, the workspace and the ABBYY SDK are placed under
        /// OB_FOLDER.
        /// </summary>
        public static string OB_FOLDER = Path.GetDirectoryName(Path.GetDirectoryName(BASE_FOLDER)) + "\\";
        public static string OB_COMMON_FOLDER = OB_FOLDER + "Common\\";

        // workspace
        public static string OB_WORKSPACE_FOLDER = OB_FOLDER + _customization.specialFolder + "\\";
        // DEV FOLDER
        public static string OBS_WORKSPACE_FOLDER;
        /// <summary>
        /// OBS_WORKSPACE_FOLDER, RESSOURCES_FOLDER and SERVICE_CONFIG have no initializer and hold
        /// null until init runs. RESSOURCES_FOLDER is not ResourcesFolder: init points it at
        /// BASE_FOLDER\MFP2\, not at the image folder under Bin.
        /// </summary>
        public static string RESSOURCES_FOLDER;

        // service config
        public static string SERVICE_CONFIG;

        // informations de l'application
        public static string PRODUCTNAME;
        /// <summary>
        /// Helper executable names without a folder; callers combine them with a directory.
        /// </summary>
        public static string OBSConversionUtilityExe = "OBSConversionUtility.exe";
        public static string OBSBarCodeSplitterExe = "OBSBarCodeSplitter.exe";
        public static string OBSLADSplitterExe = "OBSLADSplitter.exe";

        // Plugin Log file
        public static string TYPE_OF_MODEL = "TypeOfModel";

        // const
        public const string SpoolType = "SpoolType";
        /// <summary>
        /// Key names for spool settings, kept as const text.
        /// </summary>
        public const string SpoolSeparator = "SpoolSeparator";

        /// <summary>
        /// Calling init from a field initializer runs it during type initialization, exactly here
        /// in the order. That is after OB_WORKSPACE_FOLDER, BASE_FOLDER and BIN_FOLDER are set, and
        /// before WORKFLOWS_FOLDER and the other workspace fields read OBS_WORKSPACE_FOLDER. The
        /// stored bool exists only to trigger the call.
        /// </summary>
        private static bool justForInit = init();

        #region init
        /// <summary>
        /// initialise the workspace, resources and service configuration paths
        /// </summary>
        /// <returns></returns>
        public static bool init()
        {
            // init is public and can run again later, but it then rebuilds only its three fields;
            // paths already derived from them, such as WORKFLOWS_FOLDER or SERVERS_FILE, keep
            // their first values.
            try
            {
                // Example: OB_FOLDER D:\Suite\, specialFolder Work and installationFolder Scan
                // give D:\Suite\Work\Scan\.
                OBS_WORKSPACE_FOLDER = OB_WORKSPACE_FOLDER + _customization.installationFolder + "\\";
                // Sibling of the MFP1 folders used further down, also under BASE_FOLDER.
                RESSOURCES_FOLDER = BASE_FOLDER + "MFP2\\";
                // Config file of the OpenAPI service executable, next to the other binaries.
                SERVICE_CONFIG = BIN_FOLDER + "OBSOpenApiService.exe.config";
                // True only when all three assignments completed.
                return true;
            }
            catch (Exception e)
            {
                // On failure the fields not yet assigned keep their previous value, which is null
                // on the first run. False is stored in justForInit, which nothing else in this
                // class reads.
                OPI.LogFileManager.Error("", typeof(OBSConst), e);
                return false;
            }
        }
        #endregion init
        #endregion folder path

        #region paramètres généraux           
        /// <summary>
        /// Same value as ConfigurationFolder, since both strip two levels from the bin path, but
        /// built from BASE_FOLDER.
        /// </summary>
        public static string CONFIGURATION_FOLDER = BASE_FOLDER + "Configuration\\";
        /// <summary>
        /// WebDav and apache2 folders sit under the shared Common folder, one level above
        /// BASE_FOLDER.
        /// </summary>
        public static string WEBDAV_FOLDER = OB_COMMON_FOLDER + "WebDav\\";
        public static string APACHE_FOLDER = OB_COMMON_FOLDER + "apache2\\";

        /// <summary>
        /// These workspace folders read OBS_WORKSPACE_FOLDER, which init has just set, so they must
        /// stay below justForInit.
        /// </summary>
        public static string WORKFLOWS_FOLDER = OBS_WORKSPACE_FOLDER + "Workflows\\";
        public static string WORKFLOWS_FOLDER_BACKUP = WORKFLOWS_FOLDER + "Backup\\";
        /// <summary>
        /// The wizard uses the workspace root itself, with no subfolder.
        /// </summary>
        public static string WIZARD_FOLDER = OBS_WORKSPACE_FOLDER;
        public static string LISTS_FOLDER = OBS_WORKSPACE_FOLDER + "Lists\\";
        public static string MFP_FOLDER = OBS_WORKSPACE_FOLDER + "MFP\\";
        public static string SETTINGS_FOLDER = OBS_WORKSPACE_FOLDER + "Settings\\";
        /// <summary>
        /// The MFP1 workspace folder is per workspace, while its XCF and Output folders sit under
        /// BASE_FOLDER.
        /// </summary>
        public static string EIP_FOLDER = OBS_WORKSPACE_FOLDER + "MFP1\\";
        public static string XCF_EIP_FOLDER = BASE_FOLDER + "MFP1\\XCF\\";
        public static string EIP_SCAN_FOLDER = BASE_FOLDER + "MFP1\\Output\\";
        public static string SPOOLPRINT_FOLDER = OBS_WORKSPACE_FOLDER + "SpoolPrint\\";
        public static string OPENAPISERVICE_CONFIGURATION_FOLDER = BASE_FOLDER + "OBSOpenApiService\\";
        public static string OBS_FOLDER_FILES = BIN_FOLDER + "Files\\";
        public static string OBS_FOLDER_TEMPO = BASE_FOLDER + "Tempo\\";
        /// <summary>
        /// Updater folders sit under OB_FOLDER, outside the install folder.
        /// </summary>
        public static string OB_UPDATE_FOLDER = OB_FOLDER + "OBSUpdateManager\\";
        public static string OB_NEW_UPDATE_FOLDER = OB_FOLDER + "NewOBSUpdateManager\\";
        public static string OPEN_API_ICONES_FOLDER = BIN_FOLDER + "Icones\\";
        /// <summary>
        /// Panel file stored in the Icones folder beside the binaries.
        /// </summary>
        public static string MFPPnl = OPEN_API_ICONES_FOLDER + "product.pnl";
        public static string TEMP_FOLDER = Path.GetTempPath() + "\\";

        public static int TimeoutOtherRequest = 100000;
        #region Product_1045_Version
        public const int PortalVersionWsV3 = 661;
        #endregion Product_1045_Version
        #endregion paramètres généraux

        #region commun file path            
        /// <summary>
        /// Full path of the product executable, for example D:\Suite\Scan\Bin\ plus productExeName
        /// plus .exe; it needs PRODUCT_EXE_NAME set from customization earlier.
        /// </summary>
        public static string OBS_BIN_FILE = BIN_FOLDER + PRODUCT_EXE_NAME + ".exe";
        /// <summary>
        /// File paths split between the workspace, for user data such as servers, clients and
        /// preferences, and CONFIGURATION_FOLDER, for files such as semantic plugins, countries and
        /// release data.
        /// </summary>
        public static string SERVERS_FILE = OBS_WORKSPACE_FOLDER + "Servers.xml";
        public static string ACTIVATED_PLUGINS_FILE = OBS_WORKSPACE_FOLDER + "ActivatedPlugins.xml";
        public static string SEMANTIC_PLUGINS_FILE = CONFIGURATION_FOLDER + "SemanticPlugins.xml";
        public static string OPENAPISERVICE_CONFIGURATION_FILE = OPENAPISERVICE_CONFIGURATION_FOLDER + "Service OpenAPI config.xml";
        public static string LOCAL_RELEASE_FILE = CONFIGURATION_FOLDER + "ReleaseLocal.xml";
        public static string CLIENT_FILE = OBS_WORKSPACE_FOLDER + "Client.xml";
        public static string PAYS_FILE = CONFIGURATION_FOLDER + "Pays.xml";
        public static string OPI_FILE = CONFIGURATION_FOLDER + "OPI.xml";
        public static string PRODUCTS_FILE = OBS_WORKSPACE_FOLDER + "Products.xml";
        /// <summary>
        /// IsTornenoScanPro reads this path, and I18N_FILE calls that property during
        /// initialization, so this field must be assigned above it.
        /// </summary>
        public static string PREFENRENCE_FILE = OBS_WORKSPACE_FOLDER + "Preferences.xml";
        public static string UPDATE_EXE = OB_UPDATE_FOLDER + "OBSUpdateManager.exe";
        /// <summary>
        /// Unlike the other three setting files, which sit in a folder directly in the workspace,
        /// the DMS one sits under SETTINGS_FOLDER.
        /// </summary>
        public static string DMS_SETTING_FILE = SETTINGS_FOLDER + DMS_NAME + "\\DMS.setting";
        public static string DMSV4_SETTING_FILE = OBS_WORKSPACE_FOLDER + DMSV4_NAME + "\\DMSV4.setting";
        public static string DOCUSHARE_SETTING_FILE = OBS_WORKSPACE_FOLDER + DOCUSHARE_NAME + "\\Docushare.setting";
        public static string SHAREPOINT_SETTING_FILE = OBS_WORKSPACE_FOLDER + SHAREPOINT_NAME + "\\SHAREPOINT.setting";
        public static string SEMANTIC_FILE = CONFIGURATION_FOLDER + "semantic.xml";
        public static string PLUGINS_FILE = OBS_WORKSPACE_FOLDER + "Plugins.xml";
        public static string CLIENT_PDF = OBS_WORKSPACE_FOLDER + "Client.pdf";
        /// <summary>
        /// The MFP1 publication executable lives in the bin folder; its file name contains a space.
        /// </summary>
        public static string EIP_PUBLICATION_EXE = BIN_FOLDER + "Publication MFP1.exe";
        public static string MSQ_Settings = CONFIGURATION_FOLDER + "MSQSettings.xml";
        #endregion commun file path

        #region Workflows related constants
        //////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Workflows related constants
        /// </summary>
        public const string ACTIONTYPE_WFNEW = "NEW_WF";
        /// <summary>
        /// Action type values: a new workflow is NEW_WF and an update is NEW_UPDATE.
        /// </summary>
        public const string ACTIONTYPE_WFUPDATE = "NEW_UPDATE";

        /// <summary>
        /// Attribute names for a workflow's input and output types, locations and plugins.
        /// </summary>
        public static string INPUT_TYPE = "InputType";
        public static string INPUT_LOCATION_SPEC = "InputLocationSpec";
        public static string OUTPUT_TYPE = "OutputType";
        public static string OUTPUT_LOCATION_SPEC = "OutputLocationSpec";
        public static string PLUGIN_INPUT_NAME = "PluginInputName";
        public static string PLUGIN_OUTPUT_NAME = "PluginOutputName";
        public static string PLUGIN_INPUT_PATH = "PluginInputPath";
        /// <summary>
        /// Folder name fragment ending in a backslash, so LADMANAGER_PATH becomes
        /// D:\Suite\Work\Scan\LAD Manager\ and MODELS_PATH appends MODELS\ to that.
        /// </summary>
        public static string OBSPLUGINPROCESSING_LAD = "LAD Manager\\";
        public static string LADMANAGER_PATH = OBS_WORKSPACE_FOLDER + OBSPLUGINPROCESSING_LAD;
        public static string MODELS = "MODELS\\";
        public static string MODELS_PATH = LADMANAGER_PATH + MODELS;
        public static string DELETE_BLANC_PAGE = "DeleteBlancPage";
        public static string DEMO_MFP2 = "DEMO_MFP2";
        public static string DEMO_MFP1 = "DEMO_MFP1";
        #endregion Workflows related constants

        #region test account config
        /// <summary>
        /// Each of these holds a key name as text; field name and value are the same word.
        /// </summary>
        public static string WebServiceUrl = "WebServiceUrl";
        public static string UpdateUrl = "UpdateUrl";
        public static string EIPService = "EIPService";
        public static string OpenAPIService = "OpenAPIService";
        #endregion test account config

        #region Configuration class
        /// <summary>
        /// Key names for the culture setting and the client settings provider service URI.
        /// </summary>
        public static string APP_CONFIG_CULTURE = "culture";
        public static string ClientSettingsProvider_ServiceUri = "ClientSettingsProvider.ServiceUri";
        #endregion Configuration class

        #region OBS login to Portail
        // OBSPluginOutputOBPortal //cette API est obsolete
        public static string OBSPluginOutputOBPortal = "OBSPluginOutputOBPortal";
        /// <summary>
        /// Names of the portal output plugins; the V4 plugin's default port is defined further
        /// down.
        /// </summary>
        public static string OBSPluginOutputOBPortalV4 = "OBSPluginOutputOBPortalV4";
        #endregion OBS login to Portail

        #region Output Plugin names
        /// <summary>
        /// Output plugin names; the Obs-prefixed field names still hold values starting with OBS.
        /// </summary>
        public static string OBSPluginOutputFolderNaming = "OBSPluginOutputFolderNaming";
        public static string OBSPluginOutputDocumentNaming = "OBSPluginOutputDocumentNaming";
        public static string ObsPluginOutputWindowsFolder = "OBSPluginOutputWindowsFolder";
        public static string ObsPluginOutputBergerLevrault = "OBSPluginOutputBergerLevrault";
        public static string ObsPluginOutputFtp = "OBSPluginOutputFtp";
        #endregion Output Plugin names

        #region Conversion Plugin Names
        /// <summary>
        /// Conversion plugin names for PDF/A, Word and Excel.
        /// </summary>
        public static string ObsPluginConversionPdfa = "OBSPluginConversionPDFAConversion";
        public static string ObsPluginConversionWord = "OBSPluginConversionWordConversion";
        public static string ObsPluginConversionExcel = "OBSPluginConversionExcelConversion";
        #endregion Conversion Plugin Names

        #region Processing Plugin Names
        /// <summary>
        /// Static field set from a const declared further down. This works despite the order
        /// because const values are fixed at compile time, unlike the static fields here that must
        /// follow their sources.
        /// </summary>
        public static string ObsPluginProcessingIndexFromSql = OBSPluginProcessingIndexFromSQL;

        public const string ObsPluginProcessingLad = "OBSPluginProcessingLAD";
        public const string ObsPluginProcessingIndexManagerPro = "OBSPluginProcessingIndexManagerPro";
        public const string OBSPluginProcessingIndexFromSQL = "OBSPluginProcessingIndexFromSQL";
        public const string OBSPluginProcessingBarCodePro = "OBSPluginProcessingBarCodePro";
        public const string OBSPluginProcessingFileName2Index = "OBSPluginProcessingFileName2Index";
        public const string OBSPluginProcessingSpool = "OBSPluginProcessingSpoolPrint";

        /// <summary>
        /// Display names of plugin producers. The LAD entry is lower case and the others title
        /// case, so exact comparisons must use these spellings.
        /// </summary>
        public const string PluginProducerSpoolManager = "Spool Manager";
        public const string PluginProducerIndexManagerPro = "Index Manager Pro";
        public const string PluginProducerLadManager = "lad manager";
        public const string PluginProducerBarCodeManagerPro = "Bar Code Manager Pro";
        public const string PluginProducerIndexFromSql = "Index From SQL";
        public const string PluginProducerIndexFromFile = "Index From File";
        #endregion Processing Plugin Names

        #region OBSPluginOutputOBPortalV4 default port
        /// <summary>
        /// Default port kept as the string 80, like the other port values in this class.
        /// </summary>
        public static string OBSPluginOutputOBPortalV4_DEFAULT_PORT = "80";
        #endregion OBSPluginOutputOBPortalV4 default port

        #region SmtpLogin
        /// <summary>
        /// Preferences come as a key name plus, for most keys, a matching _DEFAULT value. Every
        /// default is text, so booleans and numbers are parsed by whoever reads them.
        /// </summary>
        public const string PREF_SHOW_SAVE_ALL_DOC = "showsavealldoc";
        public const string PREF_SHOW_SAVE_ALL_DOC_DEFAULT = "true";

        public const string PREF_OCR_PAGES = "OCR_PAGES";
        /// <summary>
        /// Default number of OCR pages, as text.
        /// </summary>
        public const string PREF_OCR_PAGES_DEFAULT = "10";

        public const string PREF_ICR_THRESHOLD = "ICR_THRESHOLD";
        /// <summary>
        /// The OMR sensitivity key has no _DEFAULT entry in this class, unlike the ICR and OCR
        /// thresholds, which both default to 50.
        /// </summary>
        public const string PREF_OMR_SENSETIVITY = "OMR_SENS";
        public const string PREF_ICR_THRESHOLD_DEFAULT = "50";

        public const string PREF_OCR_THRESHOLD = "OCR_THRESHOLD";
        public const string PREF_OCR_THRESHOLD_DEFAULT = "50";

        /// <summary>
        /// The centralized list folder key has no default; the centralize switch and the
        /// shared-list editing switch both default to false.
        /// </summary>
        public const string PREF_LIST_CENTRALIZE_FOLDER = "listecentraliser_folder";

        public const string PREF_LIST_CENTRALIZE = "listecentraliser";
        public const string PREF_LIST_CENTRALIZE_DEFAULT = "false";

        public const string PREF_ALLOW_EDIT_SHARED_LIST = "autoriser_edition_listecentraliser";
        public const string PREF_ALLOW_EDIT_SHARED_LIST_DEFAULT = "false";

        public const string PREF_MAX_DOC_TO_INDEX = "NBR_MAX_DOC_TO_INDEX_MANAGER";
        public const string PREF_MAX_DOC_TO_INDEX_DEFAULT = "20";

        /// <summary>
        /// The WebDAV port key holds OPENAPI_PORT, while the MFP listening port further down uses
        /// OPEN_API_PORT; the two keys differ only by an underscore.
        /// </summary>
        public const string PREF_PORT_APACHE_WEBDAV = "OPENAPI_PORT";
        public const string PREF_PORT_APACHE_WEBDAV_DEFAULT = "8001";

        /// <summary>
        /// Default OpenAPI port, with no key constant of its own here.
        /// </summary>
        public const string PREF_PORT_OPEN_API_DEFAULT = "50002";

        public const string PREF_OBS_IS_SERVICE_MODE = "IsServiceMode";
        /// <summary>
        /// The key text reads IsNotListEditable, and its default, PREF_OBS_LIST_EDITABLE_DEFAULT
        /// further down, is true.
        /// </summary>
        public const string PREF_OBS_LIST_EDITABLE = "IsNotListEditable";
        public const string PREF_OBS_ADD_ITEM_FIXE_DEPTH_LIST_EDITABLE = "AddItemToFixeDepthList";
        public const string PREF_OBS_LIST_Synchronised = "SynchronisedAllTime";
        public const string PREF_OBS_IS_Compteur_Elimnated = "IsCompteurElimnated";

        public const string PREF_OBS_IS_SERVICE_MODE_DEFAULT = "false";

        /// <summary>
        /// The Xpress workflow key is WF_ followed by the default workflow name.
        /// </summary>
        public const string PREF_XPRESS_WF = "WF_FACTURES FOURNISSEURS";
        public const string PREF_XPRESS_WF_DEFAULT = "FACTURES FOURNISSEURS";

        /// <summary>
        /// Default index names for the Xpress document type, date and comment.
        /// </summary>
        public const string PREF_XPRESS_DOCUMENT_TYPE_INDEX = "XPRESS_DOCUMENT_TYPE_INDEX";
        public const string PREF_XPRESS_DOCUMENT_TYPE_INDEX_DEFAULT = "Document type";

        public const string PREF_XPRESS_DATE_INDEX = "XPRESS_DATE_INDEX";
        public const string PREF_XPRESS_DATE_INDEX_DEFAULT = "date";

        public const string PREF_XPRESS_COMMENT_INDEX = "XPRESS_COMMENT_INDEX";
        public const string PREF_XPRESS_COMMENT_INDEX_DEFAULT = "comment";

        public const string PREF_LANGUE_OCR = "langueocr";
        /// <summary>
        /// Semicolon-separated OCR language codes with a trailing semicolon; splitting on ';' gives
        /// an empty last element unless empty entries are removed.
        /// </summary>
        public const string PREF_LANGUE_OCR_DEFAULT = "LANG_GER;LANG_ENG;LANG_SPA;LANG_FRE;LANG_ITA;LANG_POR;";

        /// <summary>
        /// Tooltip activation switch, on by default.
        /// </summary>
        public const string PREF_ACTIVATION_INFO_BULLES = "ActivationInfoBulles";
        public const string PREF_ACTIVATION_INFO_BULLES_DEFAULT = "true";

        public const string PREF_TAUX_LAD_MANAGER = "TAUX_LAD_MANAGER";
        public const string PREF_TAUX_LAD_MANAGER_DEFAULT = "50";

        public const string PREF_CURRENT_CULTURE_DEFAULT = "EN-GB";
        public const string PREF_CURRENT_CULTURE = "CURRENT_CULTURE";

        /// <summary>
        /// LAD filter defaults list the allowed separator characters: dot and comma for currency
        /// and numbers, and slash, hyphen and dot for dates.
        /// </summary>
        public const string PREF_LAD_FILTER_DATE = "OBS_FILTER_DATE";
        public const string PREF_LAD_FILTER_CURRENCY = "OBS_FILTER_CURRENCY";
        public const string PREF_LAD_FILTER_CURRENCY_DEFAULT = ".,";
        public const string PREF_LAD_FILTER_DATE_DEFAULT = "/-.";
        public const string PREF_LAD_FILTER_NUMERIC = "OBS_FILTER_NUMERIC";
        public const string PREF_LAD_FILTER_NUMERIC_DEFAULT = ".,";

        /// <summary>
        /// Event manager retry count, periodicity and refresh time defaults, all as text.
        /// </summary>
        public const string PREF_EVENT_MANAGER_MAX_TRY_TIMES = "MAX_TRY_TIMES";
        public const string PREF_EVENT_MANAGER_MAX_TRY_TIMES_DEFAULT = "50";

        public const string PREF_EVENT_MANAGER_PERIODICITY = "PERIODICITY";
        public const string PREF_EVENT_MANAGER_PERIODICITY_DEFAULT = "15";

        public const string PREF_EVENT_MANAGER_REFRESH_TIME = "REFRESH_TIME";
        public const string PREF_EVENT_MANAGER_REFRESH_TIME_DEFAULT = "10";

        /// <summary>
        /// Maximum number of documents per mail, default 10 as text.
        /// </summary>
        public const string PREF_EMAIL_MAX_DOC = "MAX_NB_MAIL";
        public const string PREF_EMAIL_MAX_DOC_DEFAULT = "10";

        public const string PREF_OBS_LIST_EDITABLE_DEFAULT = "true";
        /// <summary>
        /// Adding items to fixed-depth lists is off by default.
        /// </summary>
        public const string PREF_OBS_ADD_ITEM_FIXE_DEPTH_LIST_EDITABLE_DEFAULT = "false";

        public const string PREF_EVENT_MANAGER_QUEUE = "OBS_QUEUE";
        /// <summary>
        /// MSMQ private queue path, where the leading dot means the local machine; after the
        /// escapes the value is .\private$\OBScanQueue.
        /// </summary>
        public const string PREF_EVENT_MANAGER_QUEUE_DEFAULT = ".\\private$\\OBScanQueue";

        // index file name to index
        public const string PREF_MAX_INDEX_FILE_NAME_TO_INDEX = "MAX_INDEX_FILE_NAME2INDEX";
        /// <summary>
        /// File-name-to-index settings: a count default and the characters allowed.
        /// </summary>
        public const string PREF_MAX_INDEX_FILE_NAME_TO_INDEX_DEFAULT = "8";
        public const string PREF_AUTHORIZED_CHARS_FILE_NAME_TO_INDEX = "AUTHORIZED_CHARS_FILE_NAME2INDEX";
        /// <summary>
        /// The authorized characters are space, plus, hyphen and underscore; the leading space is
        /// part of the value.
        /// </summary>
        public const string PREF_AUTHORIZED_CHARS_FILE_NAME_TO_INDEX_DEFAULT = " +-_";

        // port tcp channel 1069
        public const string PREF_PORT_TCP_CHANNEL = "PORT_TCP";
        public const string PREF_PORT_TCP_CHANNEL_DEFAULT = "1069";

        //value for the intervale
        public const string PREF_ICR_VALUE_1 = "ICR_VALUE_1";
        /// <summary>
        /// Keys for the two bounds of the ICR interval; their defaults, 5 and 6, follow as text.
        /// </summary>
        public const string PREF_ICR_VALUE_2 = "ICR_VALUE_2";

        // default value for the intervale
        public const string PREF_ICR_VALUE_1_DEFAULT = "5";
        public const string PREF_ICR_VALUE_2_DEFAULT = "6";

        // Timeout REST
        public const string PREF_DMS_TIMEOUT_REST = "PREF_DMS_TIMEOUT_REST";

        // accroissement interne de la production
        public const string PREF_INTERNAL_PROD = "INTERNAL_PROD";

        // distance de levenshtein
        public const string PREF_DISTANCE_LEVENSHTEIN = "DISTANCE_LEVENSHTEIN";

        // port Ecoute de MFP
        public const string PREF_PORT_MFP_LISNING = "OPEN_API_PORT";

        // permet à l'utilisateur de specifier si il veut activer et utiliser ssl pour MFP
        public const string PREF_SSL_MFP = "SSL_MFP";
        /// <summary>
        /// SSL settings for the MFP connection: an on/off key, a certificate file key and a
        /// default-certificate key.
        /// </summary>
        public const string PREF_SSL_MFP_CERTIFICATE_FILE = "SSL_MFP_CERTIFICATE_FILE";
        public const string PREF_DEFAULT_CERTIFICATE = "DEFAULT_CERTIFICATE";
        /// <summary>
        /// Not const because it depends on BIN_FOLDER; the certificate file sits beside the
        /// binaries.
        /// </summary>
        public static string DEFAULT_MFP_CERTIFICATE_FILE = BIN_FOLDER + "cert.p12";

        // specifie si on cherche une liste sur MFP s'il n'exsite pas sur OBS
        public static string PREF_FIND_ITEMLIST_ON_MFP = "FIND_ITEMLIST_ON_MFP";

        /// <summary>
        /// MFP application name from customization, read once like the other customized values.
        /// </summary>
        public static string MFP_APPLICATON_NAME = _customization.mfpApplicationName;

        #region database
        /// <summary>
        /// Le fichier ou on stock les listes (sdf) Compact sdf ou Sql Server
        /// </summary>
        public static string SDF_FILE_PATH = LISTS_FOLDER + "OBSListe.sdf";
        // connection string
        public static string CONNECTION_STRING = "Data Source=" + SDF_FILE_PATH + ";Persist Security Info=False;";

        /// <summary>
        /// Key for a centralized database connection string. The local CONNECTION_STRING above is
        /// built once by putting SDF_FILE_PATH after Data Source=.
        /// </summary>
        public const string PREF_DB_LISTS_CONNECTION_STRING = "CENTRALIZED_DATABASE_CONNECTION_STRING";
        #endregion database

        // NOM DE LA CARTE IP POUR MODELE + FACILE
        public const string PREF_NAMECARTE_IP = "NAMECARTE_IP";

        // Rotation of image during OCR
        public const string PREF_AUTOROTATION_DURING_OCR = "AUTOROTATION_DURING_OCR";

        // const

        public static string IDLIST = "ID";
        public static string VALUELIST = "ValID";
        /// <summary>
        /// diférencier les valeurs des index pourreconnaitre une valeur et l'index correspondant item#valeur
        /// </summary>
        public static string VALUE_SEPARATOR = "#";

        #region Proxy
        /// <summary>
        /// Proxy settings: choose no proxy, the default proxy or a defined proxy, whose IP, port,
        /// login and password each have their own key.
        /// </summary>
        public static string PREF_OBS_NO_PROXY = "NO_PROXY";
        public static string PREF_OBS_DefaultProxy = "DEFAULT_PROXY";
        public static string PREF_OBS_DEFINED_PROXY = "DEFINED_PROXY";
        public static string PREF_OBS_DEFINED_PROXY_IP = "DEFINED_PROXY_IP";
        public static string PREF_OBS_DEFINED_PROXY_PORT = "DEFINED_PROXY_PORT";
        public static string PREF_OBS_DEFINED_PROXY_LOGIN = "DEFINED_PROXY_LOGIN";
        public static string PREF_OBS_DEFINED_PROXY_PWD = "DEFINED_PROXY_PWD";

        /// <summary>
        /// Assorted preference keys; some values repeat the PREF_ prefix inside the text and others
        /// do not, so the texts must be used exactly as written.
        /// </summary>
        public static string PREF_OBS_HTTP_REQUEST_ALIVE = "HTTP_REQUEST_ALIVE";
        public static string PREF_OBS_USE_PROXY_ACTIVATION = "USE_PROXY_ACTIVATION";
        public static string PREF_OBS_LIST_Didacticiel_Show_At_Next_Start = "PREF_OBS_LIST_DIDACTICIEL_SHOW_AT_NEXT_START";
        public static string PREF_OBS_ACTIVATE_PROCESS_FOR_INVALID_FONT = "ACTIVATE_PROCESS_FOR_INVALID_FONT";
        public static string PREF_OBS_PREFILL_DATE_INDEX = "PREF_PREFILL_DATE_INDEX";
        public static string DESTINATION_DELETED_PAGE_INDEXMANAGERPRO = "DESTINATION_DELETED_PAGE_INDEXMANAGERPRO";
        public static string PREF_OBS_MaxDropDownItems_IndexList = "PREF_MAX_DROP_DOWN_ITEMS_INDEX_LIST";
        public static string PREF_OBS_BarCodeSeparator = "PREF_BARCODE_SEPARATOR";
        #endregion Proxy

        #region IndexValue_Replace_IllegalCaracters_Characters
        /// <summary>
        /// Key for the character that replaces illegal characters in index values; the default is
        /// an underscore.
        /// </summary>
        public static string PREF_OBS_INDEXVALUE_CARACTER_TOREPLACE_ILLEGALCARACTERS = "IndexValue_CaracterToReplace_IllegalCaracters";
        public static string PREF_OBS_CARACTER_TOREPLACE_ILLEGALCARACTERS_DEFAULT = "_";
        #endregion IndexValue_Replace_IllegalCaracters_Characters

        #region Service command
        /// <summary>
        /// Command names exchanged with the service: execute, add a list, update a list.
        /// </summary>
        public const string EXECUTE_COMMAND = "Execute";
        public const string ADDLIST_COMMAND = "AddList";
        public const string UPDATELIST_COMMAND = "UpdateList";
        #endregion Service command

        #region Input  OpenAPI
        // input Plugin name open api
        public const string OPENAPI_PLUGIN_INPUT = "bEST OpenAPI Manager";
        /// <summary>
        /// Display name and plugin name of the OpenAPI input plugin.
        /// </summary>
        public const string OBS_PLUGIN_INPUT_OPENAPI_NAME = "OBSPluginInputOpenAPI";
        #endregion Input open api

        #region Scan4U
        /// <summary>
        /// Scan4U workflow key and display name, followed by index key and default index name
        /// pairs.
        /// </summary>
        public const string PREF_Scan4U_WF = "WF_SCAN 4U";
        public const string PREF_Scan4U_WF_Name = "Scan For You";
        // scan4U CLient Index
        public const string PREF_SCAN4U_TYPE_CLIENT_INDEX = "SCAN4U_TYPE_CLIENT";
        /// <summary>
        /// Default index names are French words such as Nom or Catégorie; the accented é is part of
        /// the value.
        /// </summary>
        public const string PREF_SCAN4U_TYPE_CLIENT_DEFAULT = "Groupe";
        public const string PREF_SCAN4U_NOM_CLIENT_INDEX = "SCAN4U_NOM_CLIENT";
        public const string PREF_SCAN4U_NOM_CLIENT_DEFAULT = "Nom";
        public const string PREF_SCAN4U_TYPE_CONTRAT_INDEX = "SCAN4U_TYPE_CONTRAT";
        public const string PREF_SCAN4U_TYPE_CONTRAT_DEFAULT = "Catégorie";
        public const string PREF_SCAN4U_TYPE_DOCUMENT_INDEX = "SCAN4U_TYPE_DOCUMENT";
        public const string PREF_SCAN4U_TYPE_DOCUMENT_DEFAULT = "Type document";
        public const string PREF_SCAN4U_DATE_INDEX = "SCAN4U_DATE";
        public const string PREF_SCAN4U_DATE_DEFAULT = "Date";
        #endregion Scan4U

        #region TORNENOScanToCloud WebService
        /// <summary>
        /// The workflow key is const, while the two cloud workflow name fields are static and hold
        /// the same text.
        /// </summary>
        public const string PREF_TORNENOScanToCloud_WF = "WF_TORNENO SCAN TO CLOUD";
        public static string PREF_TORNENOScan_WF_Name = "TORNENO Scan to Cloud";
        public static string PREF_TORNENOScanToCloud_WF_Name = "TORNENO Scan to Cloud";
        public const string PREF_TORNENOScanToWindows_WF_Name = "TORNENO Scan to Windows";
        // scan4U TYPE DOCUMENT Index
        public const string PREF_TORNENOScanToCloud_TYPE_DOCUMENT_INDEX = "TORNENOScanToCloud_TYPE_DOCUMENT";
        /// <summary>
        /// Only the document type index has a default; the issuer and date keys do not.
        /// </summary>
        public const string PREF_TORNENOScanToCloud_TYPE_DOCUMENT_DEFAULT = "Type document";
        // scan4U EMETTEUR Index
        public const string PREF_TORNENOScanToCloud_EMETTEUR_INDEX = "TORNENOScanToCloud_EMETTEUR";
        public const string PREF_TORNENOScanToCloud_DATE_INDEX = "TORNENOScanToCloud_DATE";
        /// <summary>
        /// SSL port 443 and default HTTP port 8000, both kept as text.
        /// </summary>
        public const string PORT_SSL = "443";
        public static string HttpDefaultPort = "8000";

        /// <summary>
        /// Scheme prefixes including ://, meant to be put in front of a host name.
        /// </summary>
        public static string HttpUrl = "http://";
        public static string HttpsUrl = "https://";

        /// <summary>
        /// Nombre maximum d'items envoyés sur un tag septiemmes
        /// </summary>
        public static int NbreMaxItemSendToDMS = 999;
        #endregion TORNENOScanToCloud WebService

        #region Sql server preference
        public const string PREF_SQL_SERVER_INSTANCE = "SQL_Server_Instance";
        public const string PREF_SQL_SERVER_USE_WINDOWS_AUTH = "SQL_Server_UseWindowsAuthentication";
        public const string PREF_SQL_SERVER_USER_LOGIN = "SQL_Server_UserLogin";
        public const string PREF_SQL_SERVER_USER_PWD = "SQL_Server_UserPwd";
        public const string PREF_SQL_SERVER_DB = "SQL_Server_DataBase";
        public const string PREF_SQL_SERVER_DB_DEFAULT = "OBSListe";

        public const string SQL_COMPACT = "SQL Compact"; // ne pas mettre minuscules
        public const string SQL_SERVER_EXPRESS = "SQL Server"; // ne pas mettre minuscules

        public const string PREF_SGBD_LIST_CENTRALIZED = "SQL_SGBD_ListCentralized";
        #endregion Sql server preference

        #region ABBYY

        /// <summary>
        /// Private SDK root under OB_FOLDER, declared after OB_FOLDER so it is set before the
        /// public ABBYY paths below read it.
        /// </summary>
        static readonly string AbbyySdk = OB_FOLDER + "ABBYY\\SDK\\11\\";
        /// <summary>
        /// Engine data folder inside the SDK root.
        /// </summary>
        public static string AbbyySdkDataFolder = AbbyySdk + "FineReader Engine";
        /// <summary>
        /// Licence file path under the SDK's Licenses subfolder. The ABBYY log file below, like
        /// LogFile, takes today's date once at type initialization, so its name does not change if
        /// the process runs past midnight.
        /// </summary>
        public static string AbbyyLicenceFile = AbbyySdk + @"Licenses\YOUR-LICENSE-SERIAL.ABBYY.LocalLicense";
        /// <summary>
        /// Fichier log de l'OCR ABBYY
        /// </summary>
        public static string AbbyyLogFile = LOG_FOLDER + "ABBYY_" + DateTime.Now.Date.ToString("yyyyMMdd") + ".log";
        /// <summary>
        /// Temp path
        /// </summary>
        static readonly string TempPath = Path.GetTempPath();
        /// <summary>
        /// last set: Temp path + "ABBYY FineReader Engine 11"
        /// </summary>
        public static string PrefAbbyyTempFolderDefault = Path.Combine(TempPath, "ABBYY FineReader Engine 11");
        /// <summary>
        /// Pref Attribute: AbbyyTempFolder
        /// </summary>
        public const string PrefAbbyyTempFolder = "AbbyyTempFolder";

        /// <summary>
        /// Attribute value TextExtractionAccuracy
        /// </summary>
        public static string TextExtractionAccuracy = "TextExtractionAccuracy";

        /// <summary>
        /// Attribute value TextExtractionSpeed
        /// </summary>
        public static string TextExtractionSpeed = "TextExtractionSpeed";

        /// <summary>
        /// Attribute value PESBalanced
        /// </summary>
        public static string PESBalanced = "PESBalanced";

        /// <summary>
        /// Attribute value PESMaxSpeed
        /// </summary>
        public static string PESMaxSpeed = "PESMaxSpeed";

        /// <summary>
        /// Modify Image
        /// </summary>
        public static string ModifyImage = "ModifyImage";

        /// <summary>
        /// Barcode Detection Modify Image
        /// </summary>
        public static string ModifyImageDocument_BarcodeDetection = "ModifyImageDocument_BarcodeDetection";

        /// <summary>
        /// Barcode Detection Stretch Ratio
        /// </summary>
        public static string StretchRatio_BarcodeDetection = "StretchRatio_BarcodeDetection";

        /// <summary>
        /// IndexManagerPro Image Option
        /// </summary>
        public static string ModifyImageDocument_IndexManagerPro = "ModifyImageDocument_IndexManagerPro";

        /// <summary>
        /// IndexManagerPro StretchRatio
        /// </summary>
        public static string StretchRatio_IndexManagerPro = "StretchRatio_IndexManagerPro";

        /// <summary>
        /// DeleteFirstPage (IndexManagerPro)
        /// </summary>
        public static string DeleteFirstPage = "DeleteFirstPage";

        /// <summary>
        /// IsCode39WithoutAsterisk (IndexManagerPro) 
        /// </summary>
        public static string IsCode39WithoutAsterisk = "IsCode39WithoutAsterisk";

        /// <summary>
        /// Code39HasChecksum (IndexManagerPro) 
        /// </summary>
        public static string Code39HasChecksum = "Code39HasChecksum";

        /// <summary>
        /// CodePage (IndexManagerPro)
        /// </summary>
        public static string CodePage = "CodePage";

        /// <summary>
        /// CodeContainsBinaryData (IndexManagerPro)
        /// </summary>
        public static string CodeContainsBinaryData = "ContainsBinaryData";

        /// <summary>
        /// EnableAdvancedExtractionMode (IndexManagerPro)
        /// </summary>
        public static string EnableAdvancedExtractionMode = "EnableAdvancedExtractionMode";

        /// <summary>
        /// SupplementType (IndexManagerPro)
        /// </summary>
        public static string SupplementType = "SupplementType";

        /// <summary>
        /// CodabarStartStopCharacter (IndexManagerPro)
        /// </summary>
        public static string CodabarStartStopCharacter = "CodabarStartStopCharacter";

        /// <summary>
        /// Document Archiving Profil
        /// </summary>
        public static string DocumentArchivingProfile = "DocumentArchivingProfile";

        /// <summary>
        /// Document Conversion Profil
        /// </summary>
        public static string DocumentConversionProfile = "DocumentConversionProfile";

        /// <summary>
        /// Id pour le cryptage mot de passe Des DMS
        /// </summary>
        public static int ProductDmsPwdCryptedVersion = 6351;

        #region LAD MANAGER ANALYZE SETTINGS

        /// <summary>
        /// Detect Pictures
        /// </summary>
        public static string DetectPictures = "DetectPictures";

        /// <summary>
        /// Detect Tables
        /// </summary>
        public static string DetectTables = "DetectTables";

        /// <summary>
        /// Detect Vector Graphics
        /// </summary>
        public static string DetectVectorGraphics = "DetectVectorGraphics";

        /// <summary>
        /// EnableTextExtractionMode
        /// </summary>
        public static string EnableTextExtractionMode = "EnableTextExtractionMode";

        /// <summary>
        /// ProhibitModelAnalysis
        /// </summary>
        public static string ProhibitModelAnalysis = "ProhibitModelAnalysis";

        /// <summary>
        /// AggressiveTableDetection
        /// </summary>
        public static string AggressiveTableDetection = "AggressiveTableDetection";

        /// <summary>
        /// EnableAggressiveTextExtraction
        /// </summary>
        public static string EnableAggressiveTextExtraction = "EnableAggressiveTextExtraction";

        /// <summary>
        /// DetectMatrixPrinter
        /// </summary>
        public static string DetectMatrixPrinter = "DetectMatrixPrinter";

        /// <summary>
        /// FastObjectsExtraction
        /// </summary>
        public static string FastObjectsExtraction = "FastObjectsExtraction";

        /// <summary>
        /// DetectTextOnPictures
        /// </summary>
        public static string DetectTextOnPictures = "DetectTextOnPictures";

        /// <summary>
        /// BalancedMode
        /// </summary>
        public static string BalancedMode = "BalancedMode";

        /// <summary>
        /// DetectFontFormattingAtPageLevel
        /// </summary>
        public static string DetectFontFormattingAtPageLevel = "DetectFontFormattingAtPageLevel";

        /// <summary>
        /// EmptyPageDetectionParams_MaxTextObjects
        /// </summary>
        public static string EmptyPageDetectionParams_MaxTextObjects = "EmptyPageDetectionParams_MaxTextObjects";

        /// <summary>
        /// EmptyPageDetectionParams_MaxBlackPercentage
        /// </summary>
        public static string EmptyPageDetectionParams_MaxBlackPercentage = "EmptyPageDetectionParams_MaxBlackPercentage";

        /// <summary>
        /// EmptyPageDetectionParams_MaxAlphabetLetters
        /// </summary>
        public static string EmptyPageDetectionParams_MaxAlphabetLetters = "EmptyPageDetectionParams_MaxAlphabetLetters";

        /// <summary>
        /// PrepareImageMode_UseFastBinarization
        /// </summary>
        public static string PrepareImageMode_UseFastBinarization = "PrepareImageMode_UseFastBinarization";

        /// <summary>
        /// PrepareImageMode_XResolution
        /// </summary>
        public static string PrepareImageMode_XResolution = "PrepareImageMode_XResolution";

        /// <summary>
        /// PrepareImageMode_YResolution
        /// </summary>
        public static string PrepareImageMode_YResolution = "PrepareImageMode_YResolution";

        /// <summary>
        /// PrepareImageMode_OverwriteResolution
        /// </summary>
        public static string PrepareImageMode_OverwriteResolution = "PrepareImageMode_OverwriteResolution";

        #endregion LAD MANAGER ANALYZE SETTINGS


        #region LAD Manager Profiles Names
        /// <summary>
        /// Profile_DocumentArchiving_Speed.
        /// </summary>
        public static string Profile_DocumentArchiving_Speed = "DocumentArchiving_Speed";


        /// <summary>
        /// Profile_DocumentConversion_Speed.
        /// </summary>
        public static string Profile_DocumentConversion_Speed = "DocumentConversion_Speed";
        #endregion LAD Manager Profiles Names

        #endregion ABBYY

        #region TorneNoScanPro_Const
        // Const TornenoScanPro

        /// <summary>
        /// Preference TornenoScan pro
        /// </summary>
        public const string PREF_TornenoScanPro = "TornenoScanPro";


        #endregion TorneNoScanPro_Const

        #region OB
        /// <summary>
        /// This is evaluated once during type initialization, so changing the TornenoScanPro
        /// preference has no effect on the chosen file until restart. It only works because
        /// PREFENRENCE_FILE is assigned above this line.
        /// </summary>
        public static string I18N_FILE = IsTornenoScanPro ? CONFIGURATION_FOLDER + "I18n_Pro.xml" : CONFIGURATION_FOLDER + "I18n.xml";
        #endregion OB

        #region Product Logo
        /// <summary>
        /// Product Logo Name
        /// </summary>
        public static string ProductLogo = IsTornenoScanPro ? ResourcesFolder
            + "product_logo_230x275_Pro.jpg" : ResourcesFolder + "product_logo_230x275.jpg";
        #endregion Product Logo

        #region FileManner_Const
        /// <summary>
        /// I18N_FILE and ProductLogo read this once during type initialization, which fixes their
        /// choice; each later access reads the preference again.
        /// </summary>
        public static bool IsTornenoScanPro
        {
            get
            {
                // The try spans both the preferences setup and the parse, so any failure of either
                // gives false.
                try
                {
                    // Passes PREFENRENCE_FILE to the preferences manager on every read, before
                    // looking up the attribute.
                    OPI.PreferencesManager.init(PREFENRENCE_FILE);
                    // Boolean.Parse accepts True or False in any case, with surrounding
                    // whitespace; other text or null throws and ends in the catch.
                    return Boolean.Parse(OPI.PreferencesManager.GetValueOfAttribute(PREF_TornenoScanPro));
                }
                catch
                {
                    // Every failure maps to false, so an absent preference file or key selects the
                    // standard I18n.xml and the standard logo.
                    return false;
                }
            }
        }

        // Const FileManner

        /// <summary>
        /// Filemanner Ingester
        /// </summary>
        private const string FileMannerProduct = "FileManner™ Ingester";

        /// <summary>
        /// Recomputed on each access from the current PRODUCT_NAME, so a later assignment to that
        /// field changes the result.
        /// </summary>
        public static bool OBS_IsFileManner
        {
            get
            {
                // Exact, case-sensitive comparison with FileMannerProduct, trademark sign
                // included; only a customization whose product name matches that text exactly
                // makes this true.
                if (PRODUCT_NAME == FileMannerProduct)
                {
                    return true;
                }
                return false;
            }
        }

        #endregion FileManner_Const

        #region Extention of TIF file
        /// <summary>
        /// Extension text with no dot and in upper case, unlike pdfExtension, which includes the
        /// dot.
        /// </summary>
        public static string FormatTif = "TIF";
        #endregion Extention of TIF file

        #region Format File
        public static string pdfExtension = ".pdf";
        #endregion Format File

        #region FTP
        /// <summary>
        /// Default FTP port 21 and root folder name, both as text.
        /// </summary>
        public static string DEFAULT_FTP_PORT = "21";
        public static string DEFAULT_FTP_ROOT = "Root";
        #endregion FTP
    }
    #endregion SmtpLogin
}
