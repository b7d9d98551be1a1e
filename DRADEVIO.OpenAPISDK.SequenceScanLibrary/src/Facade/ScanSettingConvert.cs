/*
 * Converts scan settings in both directions between the panel library's control model and the
 * common library's string-based model. Each public ToScanSetting overload rejects null and builds
 * a fresh result. The panel and common overloads pass each non-null sub-setting to a private
 * helper, while the SelectedScanSetting overload fills values inline. Enum values are sent as
 * their integer rendered with ToString, and are read back with Int32.Parse and an enum cast.
 * Visible and AllowEdit are folded into one Protect code and unfolded again on the way back. The
 * helpers share no state, so they can be called in any order.
 */
using System;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ScanSettingNS;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.ScanSettings;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade
{
    /// <summary>
    /// ScanSetting型変換クラス
    /// </summary>
    class ScanSettingConvert
    {
        /// <summary>
        /// PanelLibrary.ScanSetting型からCommonLibrary.ScanSetting型へ変換を行う
        /// </summary>
        /// <param name="source"></param>
        /// <returns>変換されたScanSetting型</returns>
        /// <exception cref="System.ArgumentNullException">source is null.</exception>
        public static IF.Common.ScanSettingNS.ScanSetting ToScanSetting(SequencePanelLibrary.IF.Controls.ScanSettings.ScanSetting source)
        {
            // A null source is rejected before anything is built, so callers get an
            // ArgumentNullException naming "source" rather than a NullReferenceException deeper in
            // the conversion.
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // The result starts with every sub-setting null, and only the branches below fill
            // them. A sub-setting that is null on the panel side therefore stays absent on the
            // common side rather than being given a default.
            IF.Common.ScanSettingNS.ScanSetting result = new IF.Common.ScanSettingNS.ScanSetting();

            // Entry is always written from Enabled through OAPConvert.ONOFF. The output carries
            // the enabled state even when every other setting is skipped.
            result.Entry = OAPConvert.ONOFF(source.Enabled);
            // File type, resolution and color are converted whenever they are present, whatever
            // Enabled says.
            if (source.FileType != null)
            {
                result.FileTypeSetting = ToFileTypeSetting(source.FileType);
            }

            if (source.Resolution != null)
            {
                result.ResolutionSetting = ToResolutionSetting(source.Resolution);
            }

            if (source.Color != null)
            {
                result.ColorSetting = ToColorSetting(source.Color);
            }

            // The remaining six settings are converted only when Enabled is true. With Enabled
            // false, a source that has ScanSize, Duplex and the rest still yields a result where
            // those members are null. The reverse overload then leaves the matching panel members
            // unassigned.
            if (source.Enabled == true)
            {
                if (source.ScanSize != null)
                {
                    result.ScanSizeSetting = ToScanSizeSetting(source.ScanSize);
                }

                if (source.OriginalDirection != null)
                {
                    result.DirectionSetting = ToDirectionSetting(source.OriginalDirection);
                }

                if (source.Duplex != null)
                {
                    result.Duplex = ToDuplex(source.Duplex);
                }

                if (source.BindingPosition != null)
                {
                    result.BindingPositionSetting = ToBindingPositionSetting(source.BindingPosition);
                }

                if (source.OriginalType != null)
                {
                    result.OriginalTypeSetting = ToOriginalTypeSetting(source.OriginalType);
                }

                if (source.BackgroundRemoval != null)
                {
                    result.BackgroundRemovalSetting = ToBackgroundRemovalSetting(source.BackgroundRemoval);
                }
            }

            return result;
        }

        /// <summary>
        /// PanelLibrary.SelectedScanSetting型からCommonLibrary.ScanSetting型へ変換を行う。
        /// </summary>
        /// <param name="source">PanelLibrary.SelectedScanSetting</param>
        /// <returns>変換されたScanSetting</returns>
        public static IF.Common.ScanSettingNS.ScanSetting ToScanSetting(SelectedScanSetting source)
        {
            // Unlike the panel overload, this one has no Entry and no Enabled gate. It copies each
            // non-null selection's chosen value only, never a Protect code or a selectable list.
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            IF.Common.ScanSettingNS.ScanSetting result = new IF.Common.ScanSettingNS.ScanSetting();
            if (source.FileType != null)
            {
                // The file type value is the enum's integer as a string. A PdfEncryption element
                // is always created with it, so any file type present here also carries an
                // encryption flag converted through OAPConvert.OFFON.
                result.FileTypeSetting = new FileTypeSetting();
                result.FileTypeSetting.Value = ((int)source.FileType.Value).ToString();
                result.FileTypeSetting.PdfEncryption = new PdfEncryption();
                result.FileTypeSetting.PdfEncryption.Value = OAPConvert.OFFON(source.FileType.PdfEncryption);
            }

            if (source.Resolution != null)
            {
                result.ResolutionSetting = new ResolutionSetting();
                result.ResolutionSetting.Value = ((int)source.Resolution.Value).ToString();
            }

            if (source.Color != null)
            {
                result.ColorSetting = new ColorSetting();
                result.ColorSetting.Value = ((int)source.Color.Value).ToString();
            }

            if (source.ScanSize != null)
            {
                result.ScanSizeSetting = new IF.Common.ScanSettingNS.ScanSizeSetting();
                result.ScanSizeSetting.Value = ((int)source.ScanSize.Value).ToString();
                // The size sub-value depends on the main value string. "2" copies StandardSize
                // into FixedFormSize, "3" copies PhotoSize, and any other value leaves both null.
                // For example, Value "3" with a photo size whose integer is 5 gives PhotoSize "5"
                // and FixedFormSize null.
                if (result.ScanSizeSetting.Value == "2")
                {
                    result.ScanSizeSetting.FixedFormSize = ((int)source.ScanSize.StandardSize).ToString();
                }
                else if (result.ScanSizeSetting.Value == "3")
                {
                    result.ScanSizeSetting.PhotoSize = ((int)source.ScanSize.PhotoSize).ToString();
                }
            }

            if (source.OriginalDirection != null)
            {
                result.DirectionSetting = new DirectionSetting();
                result.DirectionSetting.Value = ((int)source.OriginalDirection.Value).ToString();
            }

            if (source.Duplex != null)
            {
                result.Duplex = new Duplex();
                result.Duplex.Value = ((int)source.Duplex.Value).ToString();
            }

            if (source.BindingPosition != null)
            {
                result.BindingPositionSetting = new BindingPositionSetting();
                result.BindingPositionSetting.Value = ((int)source.BindingPosition.Value).ToString();
            }

            if (source.OriginalType != null)
            {
                result.OriginalTypeSetting = new OriginalTypeSetting();
                result.OriginalTypeSetting.Value = ((int)source.OriginalType.Value).ToString();
                // PhotoType is copied only for original type values "2" and "3", the same rule the
                // private ToOriginalTypeSetting applies. For any other value it stays null.
                if (result.OriginalTypeSetting.Value == "2" || result.OriginalTypeSetting.Value == "3")
                {
                    result.OriginalTypeSetting.PhotoType = ((int)source.OriginalType.PhotoType).ToString();
                }
            }

            if (source.BackgroundRemoval != null)
            {
                result.BackgroundRemovalSetting = new BackgroundRemovalSetting();
                result.BackgroundRemovalSetting.Value = ((int)source.BackgroundRemoval.Value).ToString();
                // RemovalLevel is copied whatever Value is, as a plain integer string rather than
                // an enum integer. ToScanBackgroundRemovalSetting parses it back with Int32.Parse.
                result.BackgroundRemovalSetting.RemovalLevel = source.BackgroundRemoval.ManaulLevel.ToString();
            }

            return result;
        }



        /// <summary>
        /// CommonLibrary.ScanSetting型からPanelLibrary.ScanSetting型へ変換を行う
        /// </summary>
        /// <param name="source"></param>
        /// <returns>変換されたScanSetting型</returns>
        /// <exception cref="System.ArgumentNullException">source is null.</exception>
        public static SequencePanelLibrary.IF.Controls.ScanSettings.ScanSetting ToScanSetting(IF.Common.ScanSettingNS.ScanSetting source)
        {
            // Null is rejected here just as in the other two public overloads.
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            SequencePanelLibrary.IF.Controls.ScanSettings.ScanSetting result = new SequencePanelLibrary.IF.Controls.ScanSettings.ScanSetting();

            // Enabled is assigned only when Entry is present. A null Entry leaves Enabled as the
            // new panel ScanSetting had it.
            if(source.Entry != null)
            {
                result.Enabled = OAPConvert.ONOFF(source.Entry);
            }
            
            // This direction has no Enabled gate. Every non-null common sub-setting is converted,
            // so a disabled entry still fills ScanSize, Duplex and the others if the common data
            // carries them.
            if (source.FileTypeSetting != null)
            {
                result.FileType = ToScanFileTypeSetting(source.FileTypeSetting);
            }

            if (source.ResolutionSetting != null)
            {
                result.Resolution = ToScanResolutionSetting(source.ResolutionSetting);
            }

            if (source.ColorSetting != null)
            {
                result.Color = ToScanColoSetting(source.ColorSetting);
            }

            // Each remaining helper parses numeric strings. A common sub-setting whose Value or
            // Protect is not a number makes the whole call throw, and no partly filled result is
            // returned.
            if (source.ScanSizeSetting != null)
            {
                result.ScanSize = ToScanSizeSetting(source.ScanSizeSetting);
            }

            if (source.DirectionSetting != null)
            {
                result.OriginalDirection = ToScanOriginalDirectionSetting(source.DirectionSetting);
            }

            if (source.Duplex != null)
            {
                result.Duplex = ToScanDuplexSetting(source.Duplex);
            }

            if (source.BindingPositionSetting != null)
            {
                result.BindingPosition = ToScanBindingPositionSetting(source.BindingPositionSetting);
            }

            if (source.OriginalTypeSetting != null)
            {
                result.OriginalType = ToScanOriginalTypeSetting(source.OriginalTypeSetting);
            }

            if (source.BackgroundRemovalSetting != null)
            {
                result.BackgroundRemoval = ToScanBackgroundRemovalSetting(source.BackgroundRemovalSetting);
            }

            return result;
        }



        /// <summary>
        /// PanelLibrary.ScanFileTypeSetting型からCommonLibrary.FileTypeSetting型へ変換を行う。
        /// </summary>
        /// <param name="source"></param>
        /// <returns>変換されたFileTypeSetting型</returns>
        /// <exception cref="System.ArgumentNullException">source is null.</exception>
        private static IF.Common.ScanSettingNS.FileTypeSetting ToFileTypeSetting(ScanFileTypeSetting source)
        {
            // Reached only from the panel ToScanSetting, which has already skipped a null
            // FileType, so this check guards direct use of the helper.
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            IF.Common.ScanSettingNS.FileTypeSetting result = new IF.Common.ScanSettingNS.FileTypeSetting();

            // Visible and AllowEdit fold into one Protect code. Hidden gives "1", visible but
            // read-only gives "2", and visible and editable gives "4". ToScanFileTypeSetting
            // unfolds these, so a round trip keeps both flags.
            if (source.Visible == true)
            {
                if (source.AllowEdit == true)
                {
                    result.Protect = (4).ToString();
                }
                else
                {
                    result.Protect = (2).ToString();
                }

                // The selection list is built only for a visible setting. A hidden one ends with
                // FileTypeSelectionItem null, which the reverse helper reads as no type being
                // selectable.
                result.FileTypeSelectionItem = new FileTypeSelectionItem();
                result.FileTypeSelectionItem.FileTypeList = new FileTypeList();

                // Selectable is read directly, so it must be non-null whenever Visible is true.
                // Types are appended in the fixed order CompactPDF, JPEG, PDF, TIFF, PPTX. For
                // example, Jpeg and Pdf both true gives a list holding JPEG's integer and then
                // PDF's.
                if (source.Selectable.CompactPdf == true)
                {
                    result.FileTypeSelectionItem.FileTypeList.Add(((int)ScanFileType.CompactPDF).ToString());
                }
                if (source.Selectable.Jpeg == true)
                {
                    result.FileTypeSelectionItem.FileTypeList.Add(((int)ScanFileType.JPEG).ToString());
                }
                if (source.Selectable.Pdf == true)
                {
                    result.FileTypeSelectionItem.FileTypeList.Add(((int)ScanFileType.PDF).ToString());
                }
                if (source.Selectable.Tiff == true)
                {
                    result.FileTypeSelectionItem.FileTypeList.Add(((int)ScanFileType.TIFF).ToString());
                }
                if (source.Selectable.PPTX == true)
                {
                    result.FileTypeSelectionItem.FileTypeList.Add(((int)ScanFileType.PPTX).ToString());
                }
            }
            else
            {
                result.Protect = (1).ToString();
            }

            // Default and PdfEncryption are written whether or not the setting is visible. A
            // hidden setting still passes on its chosen type and its encryption flag.
            result.Value = ((int)source.Default).ToString();

            result.PdfEncryption = new PdfEncryption();
            result.PdfEncryption.Value = OAPConvert.OFFON(source.PdfEncryption);

            return result;
        }



        /// <summary>
        /// PanelLibrary.ScanResolutionSetting型からCommonLibrary.ResolutionSetting型へ変換を行う。
        /// </summary>
        /// <param name="source"></param>
        /// <returns>変換されたResolutionSetting型</returns>
        /// <exception cref="System.ArgumentNullException">source is null.</exception>
        private static IF.Common.ScanSettingNS.ResolutionSetting ToResolutionSetting(ScanResolutionSetting source)
        {
            // Follows the same pattern as ToFileTypeSetting, but without an encryption element.
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            IF.Common.ScanSettingNS.ResolutionSetting result = new IF.Common.ScanSettingNS.ResolutionSetting();

            // Protect is folded exactly as for file type: "1" for hidden, "2" for visible
            // read-only, "4" for visible editable. The resolution list exists only when the
            // setting is visible.
            if (source.Visible == true)
            {
                if (source.AllowEdit == true)
                {
                    result.Protect = (4).ToString();
                }
                else
                {
                    result.Protect = (2).ToString();
                }

                result.ResolutionSelectionItem = new ResolutionSelectionItem();
                result.ResolutionSelectionItem.ResolutionList = new ResolutionList();

                // Resolutions are appended from Dpi200x100 up to Dpi600x600. Only flags that are
                // true add an entry, so all false gives an empty list rather than a null one.
                if (source.Selectable.Dpi200x100 == true)
                {
                    result.ResolutionSelectionItem.ResolutionList.Add(((int)ScanResolutionType.Dpi200x100).ToString());
                }
                if (source.Selectable.Dpi200x200 == true)
                {
                    result.ResolutionSelectionItem.ResolutionList.Add(((int)ScanResolutionType.Dpi200x200).ToString());
                }
                if (source.Selectable.Dpi300x300 == true)
                {
                    result.ResolutionSelectionItem.ResolutionList.Add(((int)ScanResolutionType.Dpi300x300).ToString());
                }
                if (source.Selectable.Dpi400x400 == true)
                {
                    result.ResolutionSelectionItem.ResolutionList.Add(((int)ScanResolutionType.Dpi400x400).ToString());
                }
                if (source.Selectable.Dpi600x600 == true)
                {
                    result.ResolutionSelectionItem.ResolutionList.Add(((int)ScanResolutionType.Dpi600x600).ToString());
                }
            }
            else
            {
                result.Protect = (1).ToString();
            }

            // The default resolution is sent even for a hidden setting.
            result.Value = ((int)source.Default).ToString();

            return result;
        }



        /// <summary>
        /// PanelLibrary.ScanColorSetting型からCommonLibrary.ColorSetting型へ変換を行う。
        /// </summary>
        /// <param name="source"></param>
        /// <returns>変換されたColorSetting型</returns>
        /// <exception cref="System.ArgumentNullException">source is null.</exception>
        private static IF.Common.ScanSettingNS.ColorSetting ToColorSetting(ScanColorSetting source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            IF.Common.ScanSettingNS.ColorSetting result = new IF.Common.ScanSettingNS.ColorSetting();

            // Protect folding matches the other selectable settings. Only a visible setting gets a
            // color mode list.
            if (source.Visible == true)
            {
                if (source.AllowEdit == true)
                {
                    result.Protect = (4).ToString();
                }
                else
                {
                    result.Protect = (2).ToString();
                }

                result.ColorSelectionItem = new ColorSelectionItem();
                result.ColorSelectionItem.ColorModeList = new ColorModeList();

                // Modes are appended in the order FullColor, Black, BiColor, GrayScale, MonoColor.
                // The reverse helper only sets flags, so this order does not need to match its
                // switch.
                if (source.Selectable.FullColor == true)
                {
                    result.ColorSelectionItem.ColorModeList.Add(((int)ScanColorType.FullColor).ToString());
                }
                if (source.Selectable.Black == true)
                {
                    result.ColorSelectionItem.ColorModeList.Add(((int)ScanColorType.Black).ToString());
                }
                if (source.Selectable.BiColor == true)
                {
                    result.ColorSelectionItem.ColorModeList.Add(((int)ScanColorType.BiColor).ToString());
                }
                if (source.Selectable.GrayScale == true)
                {
                    result.ColorSelectionItem.ColorModeList.Add(((int)ScanColorType.GrayScale).ToString());
                }
                if (source.Selectable.MonoColor == true)
                {
                    result.ColorSelectionItem.ColorModeList.Add(((int)ScanColorType.MonoColor).ToString());
                }
            }
            else
            {
                result.Protect = (1).ToString();
            }

            // The default color is written regardless of visibility.
            result.Value = ((int)source.Default).ToString();

            return result;
        }



        /// <summary>
        /// PanelLibrary.ScanSizeSetting型からCommonLibrary.ScanSizeSetting型へ変換を行う。
        /// </summary>
        /// <param name="source"></param>
        /// <returns>変換されたScanSizeSetting型</returns>
        /// <exception cref="System.ArgumentNullException">source is null.</exception>
        private static IF.Common.ScanSettingNS.ScanSizeSetting ToScanSizeSetting(SequencePanelLibrary.IF.Controls.ScanSettings.ScanSizeSetting source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            IF.Common.ScanSettingNS.ScanSizeSetting result = new IF.Common.ScanSettingNS.ScanSizeSetting();

            // All three values are copied unconditionally here, unlike the SelectedScanSetting
            // path, which keeps only the one matching the size value. The reverse helper accepts
            // either form, because it parses FixedFormSize and PhotoSize only when they are
            // non-null.
            result.Value = ((int)source.Default).ToString();
            result.FixedFormSize = ((int)source.StandardSize).ToString();
            result.PhotoSize = ((int)source.PhotoSize).ToString();

            return result;
        }



        /// <summary>
        /// PanelLibrary.ScanOriginalDirectionSetting型からCommonLibrary.DirectionSetting型へ変換を行う。
        /// </summary>
        /// <param name="source"></param>
        /// <returns>変換されたDirectionSetting型</returns>
        /// <exception cref="System.ArgumentNullException">source is null.</exception>
        private static IF.Common.ScanSettingNS.DirectionSetting ToDirectionSetting(ScanOriginalDirectionSetting source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            IF.Common.ScanSettingNS.DirectionSetting result = new IF.Common.ScanSettingNS.DirectionSetting();

            // Direction, like duplex and binding position below, carries only its default value.
            // It gets no Protect code and no selectable list, so visibility and editability do not
            // travel for it.
            result.Value = ((int)source.Default).ToString();

            return result;
        }



        /// <summary>
        /// PanelLibrary.ScanDuplexSetting型からCommonLibrary.Duplex型へ変換を行う。
        /// </summary>
        /// <param name="source"></param>
        /// <returns>変換されたDuplex型</returns>
        /// <exception cref="System.ArgumentNullException">source is null.</exception>
        private static IF.Common.ScanSettingNS.Duplex ToDuplex(ScanDuplexSetting source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            IF.Common.ScanSettingNS.Duplex result = new IF.Common.ScanSettingNS.Duplex();

            // Only the default duplex value is converted.
            result.Value = ((int)source.Default).ToString();

            return result;
        }



        /// <summary>
        /// PanelLibrary.ScanBindingPositionSetting型からCommonLibrary.BindingPositionSetting型へ変換を行う。
        /// </summary>
        /// <param name="source"></param>
        /// <returns>変換されたBindingPositionSetting型</returns>
        /// <exception cref="System.ArgumentNullException">source is null.</exception>
        private static IF.Common.ScanSettingNS.BindingPositionSetting ToBindingPositionSetting(ScanBindingPositionSetting source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            IF.Common.ScanSettingNS.BindingPositionSetting result = new IF.Common.ScanSettingNS.BindingPositionSetting();

            // Only the default binding position is converted.
            result.Value = ((int)source.Default).ToString();

            return result;
        }



        /// <summary>
        /// PanelLibrary.ScanOriginalTypeSetting型からCommonLibrary.OriginalTypeSetting型へ変換を行う。
        /// </summary>
        /// <param name="source"></param>
        /// <returns>変換されたOriginalTypeSetting型</returns>
        /// <exception cref="System.ArgumentNullException">source is null.</exception>
        private static IF.Common.ScanSettingNS.OriginalTypeSetting ToOriginalTypeSetting(ScanOriginalTypeSetting source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            IF.Common.ScanSettingNS.OriginalTypeSetting result = new IF.Common.ScanSettingNS.OriginalTypeSetting();

            result.Value = ((int)source.Default).ToString();
            // The check is made on the string just produced, so it reads the enum's integer value.
            // For example, a default whose integer is 2 gives Value "2" and PhotoType is filled; a
            // default of 1 leaves PhotoType null.
            if (result.Value == "2" || result.Value == "3")
            {
                result.PhotoType = ((int)source.PhotoType).ToString();
            }

            return result;
        }



        /// <summary>
        /// PanelLibrary.ScanBackgroundRemovalSetting型からCommonLibrary.BackgroundRemovalSetting型へ変換を行う。
        /// </summary>
        /// <param name="source"></param>
        /// <returns>変換されたBackgroundRemovalSetting型</returns>
        /// <exception cref="System.ArgumentNullException">source is null.</exception>
        private static IF.Common.ScanSettingNS.BackgroundRemovalSetting ToBackgroundRemovalSetting(ScanBackgroundRemovalSetting source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            IF.Common.ScanSettingNS.BackgroundRemovalSetting result = new IF.Common.ScanSettingNS.BackgroundRemovalSetting();

            result.Value = ((int)source.Default).ToString();
            // The level is sent as its integer text. It must stay numeric, because the reverse
            // helper parses it without a check.
            result.RemovalLevel = source.ManaulLevel.ToString();

            return result;
        }



        /// <summary>
        /// CommonLibrary.FileTypeSetting型からPanelLibrary.ScanFileTypeSetting型へ変換を行う。
        /// </summary>
        /// <param name="source"></param>
        /// <returns>変換されたScanFileTypeSetting型</returns>
        /// <exception cref="System.ArgumentNullException">source is null.</exception>
        private static ScanFileTypeSetting ToScanFileTypeSetting(IF.Common.ScanSettingNS.FileTypeSetting source)
        {
            // Reached only with a non-null FileTypeSetting from the common ToScanSetting overload.
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            ScanFileTypeSetting result = new ScanFileTypeSetting();

            // All five flags are cleared first, so only the types listed in the source end up
            // selectable. A hidden setting, which has no list, comes back with none selectable.
            result.Selectable.CompactPdf = false;
            result.Selectable.Pdf = false;
            result.Selectable.Jpeg = false;
            result.Selectable.Tiff = false;
            result.Selectable.PPTX = false;

            // Protect must be numeric text. A null value or non-numeric text makes Int32.Parse
            // throw.
            int protect = Int32.Parse(source.Protect);
            // Code 3 unfolds the same as 2, visible and read-only. Any code outside 1 to 4 leaves
            // Visible and AllowEdit as the new object had them. For example, "4" gives both true,
            // which reproduces what ToFileTypeSetting wrote for an editable visible setting.
            switch (protect)
            {
                case 1:
                    result.AllowEdit = false;
                    result.Visible = false;
                    break;
                case 2:
                    result.AllowEdit = false;
                    result.Visible = true;
                    break;
                case 3:
                    result.AllowEdit = false;
                    result.Visible = true;
                    break;
                case 4:
                    result.AllowEdit = true;
                    result.Visible = true;
                    break;
                default:
                    break;
            }
            
            // A null Value leaves Default untouched. A number that matches no ScanFileType member
            // is still cast, because an enum cast does not check whether the value is defined.
            if (source.Value != null)
            {
                result.Default = (ScanFileType)Int32.Parse(source.Value);
            }

            // ArraySize is compared as text, so only the exact string "0" skips the loop.
            // Duplicate entries just set the same flag again, and numbers matching no listed type
            // fall through the default case unused.
            if ((source.FileTypeSelectionItem != null) && 
                (source.FileTypeSelectionItem.FileTypeList != null ) &&
                (source.FileTypeSelectionItem.FileTypeList.ArraySize != "0"))
            {
                foreach (string item in source.FileTypeSelectionItem.FileTypeList.FileType)
                {
                    switch (Int32.Parse(item))
                    {
                        case (int)ScanFileType.CompactPDF:
                            result.Selectable.CompactPdf = true;
                            break;
                        case (int)ScanFileType.JPEG:
                            result.Selectable.Jpeg = true;
                            break;
                        case (int)ScanFileType.PDF:
                            result.Selectable.Pdf = true;
                            break;
                        case (int)ScanFileType.TIFF:
                            result.Selectable.Tiff = true;
                            break;
                        case (int)ScanFileType.PPTX:
                            result.Selectable.PPTX = true;
                            break;
                        default:
                            break;
                    }
                }
            }

            // The encryption flag comes back through OAPConvert.OFFON only when the element
            // exists. Otherwise it stays as the new object had it.
            if (source.PdfEncryption != null)
            {
                result.PdfEncryption = OAPConvert.OFFON(source.PdfEncryption.Value);
            }

            return result;
        }



        /// <summary>
        /// CommonLibrary.ResolutionSetting型からPanelLibrary.ScanResolutionSetting型へ変換を行う。
        /// </summary>
        /// <param name="source"></param>
        /// <returns>変換されたScanResolutionSetting型</returns>
        /// <exception cref="System.ArgumentNullException">source is null.</exception>
        private static ScanResolutionSetting ToScanResolutionSetting(IF.Common.ScanSettingNS.ResolutionSetting source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            ScanResolutionSetting result = new ScanResolutionSetting();

            // Every resolution flag is cleared so that only listed resolutions become selectable.
            result.Selectable.Dpi200x100 = false;
            result.Selectable.Dpi200x200 = false;
            result.Selectable.Dpi300x300 = false;
            result.Selectable.Dpi400x400 = false;
            result.Selectable.Dpi600x600 = false;

            ScanResolutionSelectable selectable;

            // The Protect mapping is the same as for file type: 1 gives hidden, 2 and 3 give
            // visible read-only, and 4 gives visible editable.
            int protect = Int32.Parse(source.Protect);
            switch (protect)
            {
                case 1:
                    result.AllowEdit = false;
                    result.Visible = false;
                    break;
                case 2:
                    result.AllowEdit = false;
                    result.Visible = true;
                    break;
                case 3:
                    result.AllowEdit = false;
                    result.Visible = true;
                    break;
                case 4:
                    result.AllowEdit = true;
                    result.Visible = true;
                    break;
                default:
                    break;
            }

            if (source.Value != null)
            {
                // A null Value leaves the default resolution as constructed.
                result.Default = (ScanResolutionType)Int32.Parse(source.Value);
            }

            if ((source.ResolutionSelectionItem != null) &&
                (source.ResolutionSelectionItem.ResolutionList != null) &&
                (source.ResolutionSelectionItem.ResolutionList.ArraySize != "0"))
            {
                foreach (string item in source.ResolutionSelectionItem.ResolutionList.Resolution)
                {
                    // Each pass copies result.Selectable into the local, sets at most one flag,
                    // and writes it back below. The change reaches result whether Selectable is a
                    // class or a struct.
                    selectable = result.Selectable;

                    // Entries are matched by their integer value, so their order in the list does
                    // not matter. Unknown numbers leave every flag unchanged.
                    switch (Int32.Parse(item))
                    {
                        case (int)ScanResolutionType.Dpi200x100:
                            selectable.Dpi200x100 = true;
                            break;
                        case (int)ScanResolutionType.Dpi200x200:
                            selectable.Dpi200x200 = true;
                            break;
                        case (int)ScanResolutionType.Dpi300x300:
                            selectable.Dpi300x300 = true;
                            break;
                        case (int)ScanResolutionType.Dpi400x400:
                            selectable.Dpi400x400 = true;
                            break;
                        case (int)ScanResolutionType.Dpi600x600:
                            selectable.Dpi600x600 = true;
                            break;
                        default:
                            break;
                    }

                    result.Selectable = selectable;
                }
            }
            return result;
        }



        /// <summary>
        /// CommonLibrary.ScanColoSetting型からPanelLibrary.ScanColorSetting型へ変換を行う。
        /// </summary>
        /// <param name="source"></param>
        /// <returns>変換されたScanColorSetting型</returns>
        /// <exception cref="System.ArgumentNullException">source is null.</exception>
        private static ScanColorSetting ToScanColoSetting(IF.Common.ScanSettingNS.ColorSetting source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            ScanColorSetting result = new ScanColorSetting();

            // Every color flag is cleared first. A setting with no mode list therefore has nothing
            // selectable.
            result.Selectable.Black = false;
            result.Selectable.BiColor = false;
            result.Selectable.FullColor = false;
            result.Selectable.GrayScale = false;
            result.Selectable.MonoColor = false;

            // Protect text is parsed and unfolded exactly as in the file type and resolution
            // helpers.
            int protect = Int32.Parse(source.Protect);
            switch (protect)
            {
                case 1:
                    result.AllowEdit = false;
                    result.Visible = false;
                    break;
                case 2:
                    result.AllowEdit = false;
                    result.Visible = true;
                    break;
                case 3:
                    result.AllowEdit = false;
                    result.Visible = true;
                    break;
                case 4:
                    result.AllowEdit = true;
                    result.Visible = true;
                    break;
                default:
                    break;
            }

            if (source.Value != null)
            {
                // A null Value keeps the constructed default color. Otherwise the parsed number is
                // cast without a range check.
                result.Default = (ScanColorType)Int32.Parse(source.Value);
            }

            // The list is read only when the item, the list and a size other than "0" are all
            // present.
            if ((source.ColorSelectionItem != null) &&
                (source.ColorSelectionItem.ColorModeList != null) &&
                (source.ColorSelectionItem.ColorModeList.ArraySize != "0"))
            {
                foreach (string item in source.ColorSelectionItem.ColorModeList.ColorMode)
                {
                    // Each listed mode number sets its matching flag. Repeated or unknown numbers
                    // have no further effect.
                    switch (Int32.Parse(item))
                    {
                        case (int)ScanColorType.Black:
                            result.Selectable.Black = true;
                            break;
                        case (int)ScanColorType.GrayScale:
                            result.Selectable.GrayScale = true;
                            break;
                        case (int)ScanColorType.BiColor:
                            result.Selectable.BiColor = true;
                            break;
                        case (int)ScanColorType.MonoColor:
                            result.Selectable.MonoColor = true;
                            break;
                        case (int)ScanColorType.FullColor:
                            result.Selectable.FullColor = true;
                            break;
                        default:
                            break;
                    }
                }
            }
            return result;
        }



        /// <summary>
        /// CommonLibrary.ScanSizeSetting型からPanelLibrary.ScanSizeSetting型へ変換を行う。
        /// </summary>
        /// <param name="source"></param>
        /// <returns>変換されたScanSizeSetting型</returns>
        /// <exception cref="System.ArgumentNullException">source is null.</exception>
        private static SequencePanelLibrary.IF.Controls.ScanSettings.ScanSizeSetting ToScanSizeSetting(IF.Common.ScanSettingNS.ScanSizeSetting source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            SequencePanelLibrary.IF.Controls.ScanSettings.ScanSizeSetting result = new SequencePanelLibrary.IF.Controls.ScanSettings.ScanSizeSetting();

            // Value is parsed unconditionally. FixedFormSize and PhotoSize are parsed only when
            // present, since the forward direction sends only the one the size value uses.
            result.Default = (ScanSizeType)Int32.Parse(source.Value);
            if (source.FixedFormSize != null)
            {
                // FixedFormSize and PhotoSize are parsed independently. When the panel-side
                // forward path sent both, both are restored.
                result.StandardSize = (ScanStandardSizeType)Int32.Parse(source.FixedFormSize);
            }
            if (source.PhotoSize != null)
            {
                result.PhotoSize = (ScanPhotoSizeType)Int32.Parse(source.PhotoSize);
            }

            return result;
        }



        /// <summary>
        /// CommonLibrary.DirectionSetting型からPanelLibrary.ScanOriginalDirectionSetting型へ変換を行う。
        /// </summary>
        /// <param name="source"></param>
        /// <returns>変換されたScanOriginalDirectionSetting型</returns>
        /// <exception cref="System.ArgumentNullException">source is null.</exception>
        private static SequencePanelLibrary.IF.Controls.ScanSettings.ScanOriginalDirectionSetting ToScanOriginalDirectionSetting(IF.Common.ScanSettingNS.DirectionSetting source)
        {
            // Reached only for a non-null DirectionSetting.
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            SequencePanelLibrary.IF.Controls.ScanSettings.ScanOriginalDirectionSetting result = new SequencePanelLibrary.IF.Controls.ScanSettings.ScanOriginalDirectionSetting();

            // Value is parsed without a null check. A null Value makes Int32.Parse throw
            // ArgumentNullException, and non-numeric text makes it throw FormatException.
            result.Default = (ScanOriginalDirectionType)Int32.Parse(source.Value);

            return result;
        }



        /// <summary>
        /// CommonLibrary.Duplex型からPanelLibrary.ScanDuplexSetting型へ変換を行う。
        /// </summary>
        /// <param name="source"></param>
        /// <returns>変換されたScanDuplexSetting型</returns>
        /// <exception cref="System.ArgumentNullException">source is null.</exception>
        private static ScanDuplexSetting ToScanDuplexSetting(IF.Common.ScanSettingNS.Duplex source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            ScanDuplexSetting result = new ScanDuplexSetting();

            // The duplex value must be numeric text, as with direction.
            result.Default = (ScanDuplexType)Int32.Parse(source.Value);

            return result;
        }



        /// <summary>
        /// CommonLibrary.BindingPositionSetting型からPanelLibrary.ScanBindingPositionSetting型へ変換を行う。
        /// </summary>
        /// <param name="source"></param>
        /// <returns>変換されたScanBindingPositionSetting型</returns>
        /// <exception cref="System.ArgumentNullException">source is null.</exception>
        private static ScanBindingPositionSetting ToScanBindingPositionSetting(IF.Common.ScanSettingNS.BindingPositionSetting source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            ScanBindingPositionSetting result = new ScanBindingPositionSetting();

            // The binding position value must likewise be present and numeric.
            result.Default = (ScanBindingPositionType)Int32.Parse(source.Value);

            return result;
        }



        /// <summary>
        /// CommonLibrary.OriginalTypeSetting型からPanelLibrary.ScanOriginalTypeSetting型へ変換を行う。
        /// </summary>
        /// <param name="source"></param>
        /// <returns>変換されたScanOriginalTypeSetting型</returns>
        /// <exception cref="System.ArgumentNullException">source is null.</exception>
        private static ScanOriginalTypeSetting ToScanOriginalTypeSetting(IF.Common.ScanSettingNS.OriginalTypeSetting source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            ScanOriginalTypeSetting result = new ScanOriginalTypeSetting();

            // Value is parsed unconditionally. PhotoType is parsed only when present, since the
            // forward direction only sends it for types "2" and "3".
            result.Default = (ScanOriginalType)Int32.Parse(source.Value);
            if (source.PhotoType != null)
            {
                // The parsed number is cast straight to ScanPhotoType without checking that it
                // names a member.
                result.PhotoType = (ScanPhotoType)Int32.Parse(source.PhotoType);
            }

            return result;
        }



        /// <summary>
        /// CommonLibrary.BackgroundRemovalSetting型からPanelLibrary.ScanBackgroundRemovalSetting型へ変換を行う。
        /// </summary>
        /// <param name="source"></param>
        /// <returns>変換されたScanBackgroundRemovalSetting型</returns>
        /// <exception cref="System.ArgumentNullException">source is null.</exception>
        private static ScanBackgroundRemovalSetting ToScanBackgroundRemovalSetting(IF.Common.ScanSettingNS.BackgroundRemovalSetting source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            ScanBackgroundRemovalSetting result = new ScanBackgroundRemovalSetting();

            // Both Value and RemovalLevel are parsed without null checks, so a common
            // BackgroundRemovalSetting must carry both. The two forward paths in this class always
            // fill them.
            result.Default = (ScanBackgroundRemovalType)Int32.Parse(source.Value);
            // The level stays a plain int rather than an enum. For example, the text "3" becomes
            // ManaulLevel 3.
            result.ManaulLevel = Int32.Parse(source.RemovalLevel);

            return result;
        }
    }
}
