/*
 * Holds the product's branding and layout settings, which XmlSerializer reads from XML through the
 * ProductCustomization property. The first read of that property loads the file and caches the
 * instance in a static field. Every later caller then gets the same object, and changes made to
 * the file after that first load are not seen.
 */
using System.Xml.Serialization;
using OPI;

namespace DRADEZA
{
    /// <summary>
    /// The product's look and names, read from Configuration\Customization.xml.
    /// </summary>
    [XmlRoot("Customization")]
    public class Customization
    {
        /// <summary>
        /// With no XML attributes on them, each public field maps to a child element of the same
        /// name, so renaming a field changes the element name the file must use.
        /// </summary>
        public string CompanyName;
        public string HelpUrl;
        /// <summary>
        /// Bool fields must hold XML boolean text such as true or false, or the load fails.
        /// </summary>
        public bool SdpHelp;
        public string UrlHelpI18nId;
        public string aboutLblVersionX;
        public string aboutLblVersionY;
        /// <summary>
        /// Ports, colors, fonts, sizes and positions are kept as raw strings, so the load does not
        /// check them and their readers must parse them.
        /// </summary>
        public string customPort;
        public string descFontName;
        public string descFontSize;
        public string descFontSizeStartPage;
        public string dmsRootNode;
        public string gbxForeColor;
        public string headerBackColor;
        public string headerForeColor;
        public string installationFolder;
        public bool isExeSupport;
        public string lblCopyRightFontBold;
        public string lblCopyRightForeColor;
        public string lblCopyRightHeight;
        public string lblCopyRightWidth;
        public string lblCopyRightX;
        public string lblCopyRightY;
        public string lblDomain;
        public string lblFontName;
        public string lblFontSize;
        public string lblLoadingForeColor;
        public string lblLoadingY;
        public string lblUrlAutoSize;
        public string lblUrlFontSize;
        public string lblUrlForeColor;
        public string lblUrlHeight;
        public string lblUrlText;
        public string lblUrlWidth;
        public string lblUrlX;
        public string lblUrlY;
        public string lblVersionForeColor;
        public string lblVersionX;
        public string lblVersionY;
        public string mainMenuBackColor;
        public string menuItemForeColor;
        public string menuItemMouseHoverColor;
        public string mfpApplicationName;
        public string mfpPanelName;
        public string productExeName;
        public string productName;
        public string productStaticName;
        public string specialFolder;
        public string support;
        public string support_mail_licence;

        /// <summary>
        /// Null until ProductCustomization is first read.
        /// </summary>
        private static Customization _productCustomization;

        /// <summary>
        /// Loaded once from OBSConst.CustomisationFile; a missing file throws.
        /// </summary>
        public static Customization ProductCustomization
        {
            get
            {
                if (_productCustomization == null)
                {
                    _productCustomization = ObjectXMLSerializer<Customization>.Load(OBSConst.CustomisationFile);
                }
                return _productCustomization;
            }
        }
    }
}
