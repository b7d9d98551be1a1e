/*
 * Shows a document in a viewer next to a panel of input fields, one per index, so a user can fill
 * in index values and then send or delete pages. A field can also be filled from the text or
 * barcode the viewer's page layout recognized. LoadIndexToSet builds the fields in panelLeft from
 * ListIndex. DisplayDocument then loads DocumentToDisplay's file into imagePreview and fills the
 * fields from its index values. Send checks the fields, writes their text back into
 * DocumentToDisplay.Indexes and leaves its result in DocumentTobeSent, where null means nothing is
 * to be sent; btnDelete_Click sets the same property without any checks. Several methods rely on
 * panelLeft holding each index as a pair of controls in indexOrdred order, with the input control
 * second.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace OBSPluginProcessingIndexManagerPro
{
    public partial class uctPictureView : UserControl
    {
        /// <summary>
        /// These delegate types match the signatures of DisplayDocument/LoadIndexToSet,
        /// AffectValueToIndex and EnableControl. Each of those methods, when called from a thread
        /// other than the UI thread, passes one of them to Control.Invoke and so runs itself again
        /// synchronously on the UI thread.
        /// </summary>
        public delegate void DisplayingDoc();
        public delegate void AffectValueToControlIndex(string indexName, string value, int length);
        public delegate void ControlEnabled(Control[] c, bool[] enabled);
        /// <summary>
        /// Holds the name of the last index that failed a date or decimal check. It is written only
        /// in VerifyIndexDateOrDecimal, just before the error message is shown.
        /// </summary>
        private string indexName;
        private string _sText = "";
        /// <summary>
        /// Index definitions in display order, replaced by LoadIndexToSet with ListOfIndexInOrder.
        /// Entry k is read as describing the input control at panelLeft position 2k+1, so
        /// VerifyIndexDateOrDecimal and VerifMandatoryIndex depend on both staying in the same
        /// order.
        /// </summary>
        private List<DRADEZA.Index> indexOrdred = new List<DRADEZA.Index>();
        /// <summary>
        /// Input document: its file is loaded into the viewer, its Indexes supply the values shown
        /// in the fields, and Send writes the typed values back into them.
        /// </summary>
        public DRADEZA.Document DocumentToDisplay { get; set; }
        /// <summary>
        /// Result of Send and btnDelete_Click. It holds a sub-document of the selected pages with
        /// copies of the indexes, or the whole DocumentToDisplay when the viewer returns no
        /// sub-document, or null when the user cancelled or a check failed.
        /// </summary>
        public DRADEZA.Document DocumentTobeSent { get; set; }
        /// <summary>
        /// Index definitions from which LoadIndexToSet builds the fields, after ListOfIndexInOrder
        /// has reordered them.
        /// </summary>
        public List<DRADEZA.Index> ListIndex { set; get; }
        /// <summary>
        /// Created anew by each LoadIndexToSet call and used to create the fields. LoadIndexValues
        /// reads its prefillDate flag, so LoadIndexToSet has to run first; with a null indexView,
        /// the date branch throws and the remaining values are not loaded.
        /// </summary>
        public IndexView indexView;
        /// <summary>
        /// Exposes the designer buttons. The setter only replaces the field, so the button already
        /// placed in panelRight stays on screen and keeps its handlers.
        /// </summary>
        public Button BtnNext
        {
            get { return btnNext; }
            set { btnNext = value; }
        }
        public Button BtnDelete
        {
            get { return btnDelete; }
            set { btnDelete = value; }
        }
        public NotifyIcon NotifyIcon
        {
            get { return _notifyIcon; }
            set { _notifyIcon = value; }
        }

        /// <summary>
        /// When true, VerifyIndexType accepts SpoolPrint indexes and LoadIndexToSet gives them a
        /// 50-character text field.
        /// </summary>
        public bool DisplayExternalIndexes { get; set; }
        /// <summary>
        /// When true, SpoolPrint fields are created read-only and get no context-menu entry, so
        /// recognized text cannot be pushed into them from the viewer.
        /// </summary>
        public bool ReadOnlyExternalIndexes { get; set; }
        /// <summary>
        /// Exposes the viewer. As with the buttons, setting it changes only the field and not the
        /// control placed in panelMiddle.
        /// </summary>
        public ImagePreview ImagePreview
        {
            get
            {
                return imagePreview;
            }
            set
            {
                imagePreview = value;
            }
        }
        /// <summary>
        /// DisplayDocument copies this value into imagePreview.NbrPagesToLoad before the file is
        /// loaded.
        /// </summary>
        public int NbrPagesToDisplay { get; set; }
        /// <summary>
        /// The order of steps matters: InitializeComponent must create the controls before CustomUI
        /// replaces the button images and before the viewer menu and button Click handlers are
        /// attached. BringToFront puts imagePreview above richTextBox1, which shares panelMiddle
        /// with it. A click on btnNext runs Send, and a click on btnDelete runs btnDelete_Click.
        /// </summary>
        public uctPictureView()
        {
            InitializeComponent();
            this.CustomUI();
            this.imagePreview.BringToFront();
            // The items of this menu are the index names that LoadIndexToSet adds. Clicking one
            // copies the text of the first recognized block on the page into the field of that
            // index.
            this.imagePreview.axImageViewer.ContextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(this.ContextMenuStrip_ItemClicked);
            this.Dock = DockStyle.Fill;
            this.btnNext.Click += new EventHandler(this.Send);
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.Traduction();
        }

        private void CustomUI()
        {
            // Loads the idle images from the file paths in OBSConst, replacing those the designer
            // set. If a file is missing, Image.FromFile throws and the constructor fails.
            btnNext.BackgroundImage = Image.FromFile(DRADEZA.OBSConst.btnOKBackgroundImage);
            btnDelete.BackgroundImage = Image.FromFile(DRADEZA.OBSConst.btnDelete130BackgroundImage);
        }

        /// <summary>
        /// //Supprimer page courante du document
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnDelete_Click(object sender, EventArgs e)
        {
            // Builds DocumentTobeSent the way Send does, but without validating or copying any
            // field values. The result is taken from the viewer's current page selection.
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Confirmation is asked only when at least one page is selected. Answering No sets
                // DocumentTobeSent to null, so nothing is handed on.
                if (this.imagePreview.GetSelectedPages() >= 1)
                {
                    if (MessageBox.Show(OPI.I18n._("uctPictureView.msg.DeleteSelectedPages"), OPI.I18n._("Information"), MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                    {
                        this.DocumentTobeSent = null;
                        return;
                    }
                }

                // GetDocumentToSend receives the displayed file's path. A non-null result gets a
                // new Index built from each displayed index, plus the workflow name, so it keeps
                // its own index objects rather than sharing those of DocumentToDisplay.
                this.DocumentTobeSent = this.ImagePreview.GetDocumentToSend(this.DocumentToDisplay.File.FullName);
                if (this.DocumentTobeSent != null)
                {
                    this.DocumentTobeSent.Indexes = new List<DRADEZA.Index>();
                    for (int i = 0; i < this.DocumentToDisplay.Indexes.Count; i++)
                    {
                        this.DocumentTobeSent.Indexes.Add(new DRADEZA.Index(this.DocumentToDisplay.Indexes[i]));
                    }
                    this.DocumentTobeSent.WorkflowName = this.DocumentToDisplay.WorkflowName;
                    // When the viewer reports zero remaining pages, its document is closed;
                    // otherwise it stays open with the pages left.
                    if (this.ImagePreview.nbRemainingPages == 0)
                    {
                        this.imagePreview.CloseDocument();
                    }
                }
                else
                {
                    // When the viewer returns no sub-document, the whole displayed document
                    // becomes the result, the viewer is closed and the tray icon is disposed. Only
                    // InitializeNotifyIcon creates a new icon afterwards.
                    this.DocumentTobeSent = this.DocumentToDisplay;
                    this.ImagePreview.CloseDocument();
                    this._notifyIcon.Dispose();
                }
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error(string.Empty, this.GetType(), ex);
            }
            finally
            {
                // Runs on every path, including the early return after No, so the wait cursor
                // never stays on.
                this.Cursor = Cursors.Default;
            }
        }

        void ContextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Runs when the user picks an index name from the viewer's context menu.
            // ClickedItem.ToString() returns the item text, which is the index name that
            // LoadIndexToSet added.
            try
            {
                this.imagePreview.axImageViewer.ContextMenuStrip.Hide();
                int Xposition;
                int Yposition;
                int Xcoord = this.imagePreview.MouseCoordinates.X;
                int Ycoord = this.imagePreview.MouseCoordinates.Y;

                this.imagePreview.axImageViewer.DocumentToScreen(Xcoord, Ycoord, out Xposition, out Yposition);

                // Acts only when the current page layout has at least one visual block;
                // AffectOCRToIndex reads block 0 only.
                if (this.imagePreview.FRPage.Layout.VisualBlocks.Count > 0)
                {
                    AffectOCRToIndex(e.ClickedItem.ToString());
                }
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error(string.Empty, this.GetType(), ex);
            }
        }

        private void AffectOCRToIndex(string indexName)
        {
            // Writes the text of the page's first visual block into the input field of indexName.
            // For numeric indexes it first cuts the text and shapes the mask to fit it.
            try
            {
                string sText = string.Empty;
                // Controls.Find(indexName, false) searches only the direct children of panelLeft.
                // Element [1] is the second control with that name, the input control of the pair.
                // With fewer than two matches the indexer throws, the error is logged and no field
                // changes.
                Control ctrl = this.panelLeft.Controls.Find(indexName, false)[1];
                FREngine.IBlock block = this.imagePreview.FRPage.Layout.VisualBlocks[0];
                DRADEZA.Index idx = this.DocumentToDisplay.Indexes.Find(item => item.Name == indexName);

                // Barcode blocks give their decoded text. Text blocks give their paragraphs
                // joined, each preceded by a space. Any other block type leaves sText empty, which
                // then clears the field.
                if (block.Type == FREngine.BlockTypeEnum.BT_Barcode)
                {
                    sText = block.GetAsBarcodeBlock().Text;
                }
                else if (block.Type == FREngine.BlockTypeEnum.BT_Text)
                {
                    FREngine.TextBlock curBlock = block.GetAsTextBlock();
                    for (int iPar = 0; iPar < curBlock.Text.Paragraphs.Count; iPar++)
                    {
                        FREngine.IParagraph curParagraph = curBlock.Text.Paragraphs[iPar];
                        sText += " " + curParagraph.Text;
                    }
                }

                // Line breaks and tabs become spaces and the ends are trimmed. For example, the
                // paragraphs "12\t3" and "45" give " 12\t3 45", which becomes "12 3 45".
                sText = sText.Replace("\n", " ").Replace("\t", " ").Trim();
                // idx is null when no document index has this name. The type-specific shaping is
                // then skipped and the text is written unchanged.
                if (idx != null && idx.Type.ToLower() == "numeric".ToLower())
                {
                    int length = sText.Length;
                    // Inside the numeric branch the type is never "decimal", so the length always
                    // comes from the LENGHT property. For example, LENGHT "6" and text "12 345
                    // 678" are cut to "12 345" and then compacted to "12345". A missing or
                    // non-integer LENGHT throws and leaves the field unchanged.
                    if (idx.Type.ToLower() != "decimal".ToLower())
                    {
                        length = int.Parse(idx.Properties["LENGHT"]);
                    }

                    if (sText.Length > length)
                    {
                        sText = sText.Substring(0, length);
                    }
                    sText = sText.Replace(" ", "");

                    // The cast requires the input to be a MaskedTextBox; otherwise the error is
                    // logged. The mask gets one '#' (digit, space or sign, optional) per allowed
                    // character, with a literal sign prefixed when the text starts with '-' or
                    // '+'. For example, length 4 and "-12" give the mask "-####".
                    MaskedTextBox maskedText = (MaskedTextBox)ctrl;
                    maskedText.Mask = "";
                    for (int i = 0; i < length; i++)
                    {
                        maskedText.Mask += "#";
                    }
                    if (sText.StartsWith("-"))
                    {
                        maskedText.Mask = "-" + maskedText.Mask;
                    }
                    if (sText.StartsWith("+"))
                    {
                        maskedText.Mask = "+" + maskedText.Mask;
                    }
                }

                // Decimal values only lose their spaces, with no mask change; for example, "1
                // 234,5" becomes "1234,5".
                if (idx != null && idx.Type.ToLower() == "decimal".ToLower())
                {
                    sText = sText.Replace(" ", "");
                }

                ctrl.Text = sText;
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error(string.Empty, this.GetType(), ex);
            }
        }

        private void Traduction()
        {
            // Button captions come from the I18n keys. If a lookup fails, the error is logged and
            // the designer texts stay.
            try
            {
                this.btnNext.Text = OPI.I18n._("btnNext.Text");
                this.btnDelete.Text = OPI.I18n._("btnDelete.Text");
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error(string.Empty, this.GetType(), ex);
            }
        }

        private void uctPictureView_Load(object sender, EventArgs e)
        {
            // Makes panelMiddle, which holds the viewer and the rich text box, visible when the
            // control first loads.
            this.panelMiddle.Visible = true;
        }

        public void DisplayDocument()
        {
            // Loads DocumentToDisplay into the viewer and fills the fields. When called from
            // another thread, it runs again synchronously on the UI thread through Invoke, and the
            // inner branch does the work.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DisplayingDoc(DisplayDocument));
                }
                else
                {
                    // The fields are cleared and both buttons disabled while the file loads. A
                    // one-element flag array makes EnableControl apply that flag to every control
                    // given.
                    EreaseBlank();
                    EnableControl(new Control[] { btnNext, btnDelete }, new bool[] { false });
                    // The viewer gets the document and the page count before LoadFileInViewer is
                    // called, so both are set when it loads the file.
                    this.imagePreview.DocumentToDisplay = this.DocumentToDisplay;
                    this.imagePreview.NbrPagesToLoad = this.NbrPagesToDisplay;
                    bool ladFilesExist = false;

                    // If the file does not exist, nothing is loaded, the fields stay empty and the
                    // buttons stay disabled.
                    if (File.Exists(this.DocumentToDisplay.File.FullName))
                    {
                        // EndsWith here is case-sensitive, so a name ending in ".XPS" takes the
                        // non-xps branch. For .xps files, any index whose PluginProducer contains
                        // "lad" or "bar", ignoring case, makes the file be renamed to .pdf and
                        // loaded under that name.
                        if (this.DocumentToDisplay.File.FullName.EndsWith(".xps"))
                        {
                            //Verifier s'il y a un index avec un produceur LAD dans ce document
                            for (int i = 0; i < this.DocumentToDisplay.Indexes.Count; i++)
                            {
                                if (this.DocumentToDisplay.Indexes[i].PluginProducer.ToLower().Contains("lad") ||
                                    this.DocumentToDisplay.Indexes[i].PluginProducer.ToLower().Contains("bar"))
                                {
                                    ladFilesExist = true;
                                }
                            }
                            //Le document contient un index avec un plugin producer LAD, changer l'extension du fichier xps en pdf
                            if (ladFilesExist)
                            {
                                //Changer l'extension du fichier en pdf

                                FileInfo fileInfo = new FileInfo(this.DocumentToDisplay.File.FullName);
                                // Remove(Length - 4, 4) strips the four characters ".xps", so
                                // "scan.xps" becomes "scan.pdf". MoveTo renames the file on disk,
                                // while DocumentToDisplay.File.FullName keeps the .xps name, which
                                // is why the .pdf path is built again for the viewer.
                                fileInfo.MoveTo(this.DocumentToDisplay.File.FullName.Remove(this.DocumentToDisplay.File.FullName.Length - 4, 4) + ".pdf");
                                //Charger le fichier pdf dans la visionneuse 
                                this.imagePreview.LoadFileInViewer(this.DocumentToDisplay.File.FullName.Remove(this.DocumentToDisplay.File.FullName.Length - 4, 4) + ".pdf");
                            } //sinon on charge les documents xps
                            else
                            {
                                this.imagePreview.LoadFileInViewer(this.DocumentToDisplay.File.FullName);
                                FileInfo fileInfo = new FileInfo(this.DocumentToDisplay.File.FullName);
                                fileInfo.MoveTo(this.DocumentToDisplay.File.FullName);
                            }
                        } //sinon on charge les documents de formats non xps
                        else
                        {
                            this.imagePreview.LoadFileInViewer(this.DocumentToDisplay.File.FullName);
                        }

                        // The balloon tip appears only while the parent form is visible. If the
                        // control has no parent form, ParentForm is null and the exception is
                        // logged after the file has already been loaded.
                        if (this.ParentForm.Visible)
                        {
                            this.DisplayNotifyIcon();
                        }

                        // The buttons are enabled before the fields are filled from the document's
                        // values.
                        EnableControl(new Control[] { btnNext, btnDelete }, new bool[] { true });
                        LoadIndexValues();

                        //renommer le fichier en xps pour pouvoir l'envoyer dans la queue
                        if (this.DocumentToDisplay.File.FullName.EndsWith(".xps") & ladFilesExist)
                        {
                            // Runs only when the file was renamed to .pdf above, and only after
                            // LoadIndexValues has read the document. The '&' on two bool operands
                            // evaluates both sides and gives the same result as '&&' here.
                            FileInfo fileInfo = new FileInfo(this.DocumentToDisplay.File.FullName.Remove(this.DocumentToDisplay.File.FullName.Length - 4, 4) + ".pdf");
                            fileInfo.MoveTo(this.DocumentToDisplay.File.FullName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error(string.Empty, this.GetType(), ex);
            }
        }

        public void LoadIndexValues()
        {
            // Writes each displayed index value into its field, skipping SpoolPrint, FileToIndex
            // and DataLink indexes. Nothing happens until panelLeft has controls and a document is
            // set. Any exception, such as a null Value reaching Trim, stops the remaining indexes
            // and is logged.
            try
            {
                if (this.panelLeft.Controls.Count != 0 && this.DocumentToDisplay != null)
                {
                    foreach (DRADEZA.Index index in this.DocumentToDisplay.Indexes.Where(i => i.Type != "SpoolPrint" && i.Type != "FileToIndex" && i.Type != DRADEZA.EnumModel.IndexType.DataLink.ToString()))
                    {

                        // Non-date indexes that carry LAD_INDEX_MAX_SIZE take their limit from it;
                        // for example, "12" gives 12. If the text does not parse, TryParse sets
                        // maxLength to 0. Every other index uses 50.
                        int maxLength = 50;
                        if (index.Type.ToLower() != "date" && index.Properties != null && index.Properties.ContainsKey(DRADEZA.IndexAPI.LAD_INDEX_MAX_SIZE))
                        {
                            int.TryParse(index.Properties[DRADEZA.IndexAPI.LAD_INDEX_MAX_SIZE], out maxLength);
                        }
                        else
                        {
                            maxLength = 50;
                        }
                        // Values made only of whitespace count as empty. An empty date gets
                        // today's date only when the IndexView prefill flag is set; other empty
                        // fields stay as EreaseBlank left them.
                        if (!string.IsNullOrEmpty(index.Value.Trim()))
                        {
                            AffectValueToIndex(index.Name, index.Value, maxLength);
                        }
                        else if (index.Type.ToLower() == "date")
                        {
                            // Affecter sysdate dans ce cas
                            if (this.indexView.prefillDate)
                            {
                                string indexFormatFullMask = "";
                                // Today's date is formatted to match the index format; for
                                // example, "D(FR: aaaammjj)" gives eight digits as year, month,
                                // day. An unlisted format leaves the string empty and the field
                                // receives "". "D(DE: dd.mm.(yy)yy)" writes a two-digit year,
                                // which the optional "99" of its mask accepts.
                                switch (index.Properties["INDEX_FORMAT"])
                                {
                                    case "D(FR: jj/mm/aaaa)":
                                        indexFormatFullMask = DateTime.Today.ToString("dd/MM/yyyy");
                                        break;
                                    case "D(FR: jj/mm/aa)":
                                        indexFormatFullMask = DateTime.Today.ToString("dd/MM/yy");
                                        break;
                                    case "D(UK: DD/MM/YYYY)":
                                        indexFormatFullMask = DateTime.Today.ToString("dd/MM/yyyy");
                                        break;
                                    case "D(UK: YYYY-MM-DD)":
                                        indexFormatFullMask = DateTime.Today.ToString("yyyy-MM-dd");
                                        break;
                                    case "D(DE: dd.mm.(yy)yy)":
                                        indexFormatFullMask = DateTime.Today.ToString("dd.MM.yy");
                                        break;
                                    case "D(DE: dd.mm.yyyy)":
                                        indexFormatFullMask = DateTime.Today.ToString("dd.MM.yyyy");
                                        break;
                                    case "D(FR: aaaammjj)":
                                        indexFormatFullMask = DateTime.Today.ToString("yyyyMMdd");
                                        break;
                                    case "D(FR: jjmmaaaa)":
                                        indexFormatFullMask = DateTime.Today.ToString("ddMMyyyy");
                                        break;
                                    case "D(FR: mmjjaaaa)":
                                        indexFormatFullMask = DateTime.Today.ToString("MMddyyyy");
                                        break;
                                }
                                AffectValueToIndex(index.Name, indexFormatFullMask, maxLength);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error(string.Empty, this.GetType(), ex);
            }
        }

        private void AffectValueToIndex(string indexName, string indexValue, int indexLength)
        {
            // Writes indexValue into the field of indexName after reshaping the mask of numeric,
            // montant and decimal fields to fit it. Off the UI thread, the three arguments are
            // boxed in parameter order and the method runs again through Invoke. For these three
            // types the caller's indexLength is replaced by 50; other types never use it.
            try
            {
                if (this.InvokeRequired)
                {
                    object[] o ={indexName, indexValue, indexLength};
                    this.Invoke(new AffectValueToControlIndex(AffectValueToIndex), o);
                }
                else
                {
                    // Takes the input control, the second control carrying the index name, as in
                    // AffectOCRToIndex.
                    Control ctrl = this.panelLeft.Controls.Find(indexName, false)[1];

                    // Types are compared ignoring case. If no index has this name, Find returns
                    // null, the Type access throws, the error is logged and the field is left
                    // unchanged.
                    if (this.DocumentToDisplay.Indexes.Find(idx => idx.Name == indexName).Type.ToLower() == "numeric".ToLower() ||
                       this.DocumentToDisplay.Indexes.Find(idx => idx.Name == indexName).Type.ToLower() == "montant".ToLower() ||
                       this.DocumentToDisplay.Indexes.Find(idx => idx.Name == indexName).Type.ToLower() == "decimal".ToLower())
                    {
                        MaskedTextBox maskedText = (MaskedTextBox)ctrl;
                        // Spaces are removed first, so the IndexOf positions below count
                        // characters of the compacted value.
                        indexValue = indexValue.Replace(" ", "");
                        maskedText.Mask = "";

                        //Attribuer la longueur par defaut 50 pour éviter de trunquer le résultat de l'OCR
                        indexLength = 50;
                        for (int i = 0; i < indexLength; i++)
                        {
                            maskedText.Mask += "#";
                        }

                        //Construction du Mask
                        if (indexValue.StartsWith("-"))
                        {
                            maskedText.Mask = "-" + maskedText.Mask;
                        }
                        if (indexValue.StartsWith("+"))
                        {
                            maskedText.Mask = "+" + maskedText.Mask;
                        }
                        if (this.DocumentToDisplay.Indexes.Find(idx => idx.Name == indexName).Type.ToLower() == "montant".ToLower() ||
                        this.DocumentToDisplay.Indexes.Find(idx => idx.Name == indexName).Type.ToLower() == "decimal".ToLower())
                        {
                            // Separator literals are inserted at the position they hold in the
                            // value, so they line up with its characters. For example, montant
                            // "-12.50" gets "-" plus fifty '#', '.' is found at position 3, and
                            // the mask becomes "-##." followed by 48 '#'.
                            if (indexValue.Contains("."))
                            {
                                maskedText.Mask = maskedText.Mask.Insert(indexValue.IndexOf("."), ".");
                            }
                        }

                        if (this.DocumentToDisplay.Indexes.Find(idx => idx.Name == indexName).Type.ToLower() == "decimal".ToLower())
                        {
                            // Decimal values may use a comma; it is inserted into the mask at its
                            // position in the same way.
                            if (indexValue.Contains(","))
                            {
                                maskedText.Mask = maskedText.Mask.Insert(indexValue.IndexOf(","), ",");
                            }
                        }

                        if (this.DocumentToDisplay.Indexes.Find(idx => idx.Name == indexName).Type.ToLower() == "montant".ToLower())
                        {
                            // For montant values, the position of a '$', '€' or '£' gets '&', a
                            // required any-character slot, so the currency sign itself fits into
                            // the field.
                            if (indexValue.Contains("$"))
                            {
                                maskedText.Mask = maskedText.Mask.Insert(indexValue.IndexOf("$"), "&");
                            }

                            if (indexValue.Contains("€"))
                            {
                                maskedText.Mask = maskedText.Mask.Insert(indexValue.IndexOf("€"), "&");
                            }

                            if (indexValue.Contains("£"))
                            {
                                maskedText.Mask = maskedText.Mask.Insert(indexValue.IndexOf("£"), "&");
                            }
                        }
                    }

                    // Text is set after the mask so it is read against the new mask; for other
                    // types the value is written as it came.
                    ctrl.Text = indexValue;
                }
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error(string.Empty, this.GetType(), ex);
            }
        }

        public bool VerifyIndexDateOrDecimal()
        {
            // Checks every MaskedTextBox in panelLeft. Date fields must be empty and optional, or
            // parse in their format; decimal fields must keep a value after
            // Utility.ValidateDecimal. The first failure shows a message, records the index name
            // and returns false. An exception on one control is logged and the loop goes on, so
            // that control counts as passing.
            for (int i = 0; i < this.panelLeft.Controls.Count; i++)
            {
                try
                {
                    if (this.panelLeft.Controls[i].GetType().IsAssignableFrom(typeof(MaskedTextBox)))//est un MaskedTextBox
                    {
                        // Input controls sit at odd positions, so position 1 maps to
                        // indexOrdred[0], 3 to [1] and 5 to [2] through (i + 1) / 2 - 1.
                        DRADEZA.Index idx = this.indexOrdred[(i + 1) / 2 - 1]; //ceci pour avoir les indexes dans l'ordre demandé
                        if (idx.Type.ToUpper() == "date".ToUpper())
                        {
                            OPI.LogFileManager.Info("test VerifyIndexDate", this.GetType());

                            string dateValue = this.panelLeft.Controls[i].Text;
                            bool IsMandatory = idx.IsMandatory;
                            // A date field holding only its separators counts as empty (see
                            // IsEmptyDate). Empty passes only for indexes that are not mandatory.
                            if (this.IsEmptyDate(dateValue)) //date vide
                            {
                                if (!IsMandatory)
                                {
                                    continue;
                                }

                                indexName = idx.Name;
                                MessageBox.Show(OPI.I18n._("ControlPictureView.msg.dateincorrect") + ": " + indexName, OPI.I18n._("Information"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                OPI.LogFileManager.Error("Format de date non valide pour l'index : " + indexName, this.GetType());
                                return false;
                            }

                            string indexFormat = idx.Properties["INDEX_FORMAT"];
                            // Formats from producers other than the LAD manager have their frame
                            // removed. For example, "D(FR: jj/mm/aaaa)" loses its first six
                            // characters "D(FR: " and its last ")", leaving "jj/mm/aaaa", which is
                            // then upper-cased for the parser.
                            if (idx.PluginProducer.ToLower() != DRADEZA.IndexAPI.PluginProducerLadManager.ToLower())
                            {
                                indexFormat = indexFormat.Substring(6, idx.Properties["INDEX_FORMAT"].Length - 7);
                            }

                            // A null or empty answer from GetDateFromFormat is read as an invalid
                            // date for the typed text.
                            if (string.IsNullOrEmpty(DRADEZA.Utility.GetDateFromFormat(indexFormat.ToUpper(), dateValue))) //format de date non valide
                            {
                                indexName = idx.Name;
                                MessageBox.Show(OPI.I18n._("ControlPictureView.msg.dateincorrect") + ": " + indexName, OPI.I18n._("Information"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                OPI.LogFileManager.Error("Format de date non valide pour l'index : " + indexName, this.GetType());
                                return false;
                            }
                        }

                        //Vérifier le format des index décimaux
                        if (idx.Type.ToUpper() == "decimal".ToUpper())
                        {
                            OPI.LogFileManager.Info("test VerifyIndexDecimal", this.GetType());
                            string decimalValue = this.panelLeft.Controls[i].Text;
                            // Empty decimal fields pass. ValidateDecimal may rewrite the value
                            // through ref, and an empty result marks it invalid; the rewritten
                            // value is not put back into the field.
                            if (!string.IsNullOrEmpty(decimalValue))
                            {
                                DRADEZA.Utility.ValidateDecimal(ref decimalValue);
                                if (string.IsNullOrEmpty(decimalValue))
                                {
                                    indexName = idx.Name;
                                    MessageBox.Show(string.Format(OPI.I18n._("ControlPictureView.msg.decimalincorrect"), indexName), OPI.I18n._("Information"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    OPI.LogFileManager.Error("Format de décimal non valide pour l'index : " + indexName, this.GetType());
                                    return false;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    OPI.LogFileManager.Error("Erreur est survenue lors de la vérification des formats des index de type {date}", this.GetType(), ex);
                }
            }

            return true;
        }

        private bool IsEmptyDate(string dateValue)
        {
            // Spaces are removed, and a date is empty when nothing but its separators is left. For
            // example, " / /    " becomes "//" and counts as empty, while "1 / /" becomes "1//"
            // and does not. A null value throws, is logged and ends as true.
            try
            {
                dateValue = dateValue.Replace(" ", "");
                return dateValue == "//" || dateValue == ".." || dateValue == "--" || String.IsNullOrEmpty(dateValue);
            }
            catch (System.Exception ex)
            {
                OPI.LogFileManager.Error(string.Empty, this.GetType(), ex);
            }
            return true;
        }

        public int VerifMandatoryIndex()
        {
            // Returns the panelLeft position of the control paired with the first mandatory index
            // whose input is empty, or -1. Index k (1-based) has its input at 2k-1 and the
            // returned position is 2k-2, the control before it; a blank third index checks
            // position 5 and returns 4. Only MaskedTextBox and CustomComboBox inputs are checked.
            // An exception ends the scan and gives -1.
            try
            {
                DRADEZA.Index idx = new DRADEZA.Index();
                for (int i = 1; i <= this.indexOrdred.Count; i++)
                {
                    if (this.indexOrdred[i - 1].IsMandatory)
                    {
                        if (this.panelLeft.Controls[(2 * i) - 1] is MaskedTextBox || this.panelLeft.Controls[(2 * i) - 1] is CustomComboBox.CustomComboBox)
                        {
                            //Verifier si masktext est vide
                            if (this.panelLeft.Controls[(2 * i) - 1] is MaskedTextBox && this.MaskEmpty((MaskedTextBox)this.panelLeft.Controls[(2 * i) - 1]))
                            {
                                // Masked fields are tested with MaskEmpty first; a field that
                                // passes is still rejected below if its Text is empty.
                                return 2 * i - 2;
                            }
                            //Vérifier si la liste est editable
                            if (this.panelLeft.Controls[(2 * i) - 1].Text == string.Empty)
                            {
                                return 2 * i - 2;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error("Erreur est survenue lors de la vérification des index obligatoires", this.GetType(), ex);
            }

            return -1;
        }

        public void Send(object sender, EventArgs e)
        {
            // Checks the fields and builds DocumentTobeSent, and every early return sets it to
            // null. VerifyIndexValues gathers the controls, and may clear combo text, before the
            // other checks read the fields. Values reach DocumentToDisplay.Indexes only after
            // every check and the no-selection confirmation have passed.
            List<string> indexValues = new List<string>();
            List<Control> listAllControls = new List<Control>();
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.VerifyIndexValues(ref listAllControls);

                if (!this.VerifyIndexDateOrDecimal())
                {
                    OPI.LogFileManager.Info("Index Date or Décimal invalide", this.GetType());
                    this.DocumentTobeSent = null;
                    return;
                }

                int indexMandatory = this.VerifMandatoryIndex();
                if (indexMandatory != -1)
                {
                    // The resource text's placeholder "aa" is replaced with the quoted Name of the
                    // control at the returned position, the one just before the empty input.
                    MessageBox.Show(OPI.I18n._("FrmMain.msg.mandatoryField").Replace("aa", "\"" + this.panelLeft.Controls[indexMandatory].Name + "\""), OPI.I18n._("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    OPI.LogFileManager.Error("Un index de type obligatoire n'était pas renseigné : " + this.panelLeft.Controls[indexMandatory].Text, this.GetType());
                    this.DocumentTobeSent = null;
                    return;
                }

                // With pages in the document but none selected, the whole-document confirmation is
                // asked only when the showsavealldoc preference is true, and Cancel stops the
                // send. Because '&&' short-circuits, the dialog appears only when all three
                // earlier conditions hold.
                if (this.imagePreview.GetSelectedPages() == 0 && this.imagePreview.FRDocument.Pages.Count > 0 && this.ShowSaveAllDoc() &&
                    MessageBox.Show(OPI.I18n._("uctPictureView.msg.ConfirmNoSelectedPage"), OPI.I18n._("Information"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    this.DocumentTobeSent = null;
                    return;
                }

                indexValues = this.GetIndexValues(listAllControls);
                int valueIndex = 0;
                // indexValues is consumed in the order of DocumentToDisplay.Indexes, one entry per
                // index accepted by VerifyIndexType that has an input control, matching the
                // entries GetIndexValues built.
                for (int i = 0; i < this.DocumentToDisplay.Indexes.Count; i++)
                {
                    if (this.VerifyIndexType(this.DocumentToDisplay.Indexes[i]) && listAllControls.Exists(ctl => ctl.Name == this.DocumentToDisplay.Indexes[i].Name && (ctl is MaskedTextBox || ctl is CustomComboBox.CustomComboBox)))
                    {
                        this.DocumentToDisplay.Indexes[i].Value = indexValues[valueIndex];
                        valueIndex++;
                    }
                }

                // The values copied into DocumentToDisplay above stay there even when this
                // parent-level check stops the send.
                if (!DRADEZA.LISTDB.VerifyIfParentLevelIsEmpty(this.DocumentToDisplay.Indexes))
                {
                    this.DocumentTobeSent = null;
                    return;
                }

                DRADEZA.LISTDB.AddItemToFixeDepthList(this.DocumentToDisplay.Indexes);

                // From here the outcome matches btnDelete_Click: either a sub-document with copied
                // indexes, or the whole document with the viewer closed and the tray icon
                // disposed.
                this.DocumentTobeSent = this.imagePreview.GetDocumentToSend(this.DocumentToDisplay.File.FullName);
                if (this.DocumentTobeSent != null)
                {
                    this.DocumentTobeSent.Indexes = new List<DRADEZA.Index>();
                    foreach (DRADEZA.Index index in this.DocumentToDisplay.Indexes)
                    {
                        this.DocumentTobeSent.Indexes.Add(new DRADEZA.Index(index));
                    }
                    this.DocumentTobeSent.WorkflowName = this.DocumentToDisplay.WorkflowName;
                    if (this.ImagePreview.nbRemainingPages == 0)
                    {
                        this.imagePreview.CloseDocument();
                    }
                }
                else
                {
                    this.DocumentTobeSent = this.DocumentToDisplay;
                    this.ImagePreview.CloseDocument();
                    this._notifyIcon.Dispose();
                }
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error(string.Empty, this.GetType(), ex);
            }
            finally
            {
                // Restores the cursor on every path, including each validation return and any
                // logged exception.
                this.Cursor = Cursors.Default;
                listAllControls = null;
                indexValues = null;
            }
        }

        private void VerifyIndexValues(ref List<Control> listAllControls)
        {
            // Puts every control of panelLeft into the caller's list. Unless the IsNotListEditable
            // preference is true, it then empties any combo box whose text matches no item NAME;
            // for example, typed "C" is cleared when the items are "A" and "B". Combo boxes
            // without items are left alone. Controls are gathered before the preference is parsed,
            // so a missing or malformed preference throws only after the list is complete.
            List<Control> listOfComboBox = new List<Control>();
            CustomComboBox.CustomComboBox comboBox = null;
            try
            {
                foreach (Control ctrl in this.panelLeft.Controls)
                {
                    listAllControls.Add(ctrl);
                    if (ctrl is CustomComboBox.CustomComboBox)
                    {
                        listOfComboBox.Add(ctrl);
                    }
                }

                ///Listes éditables
                if (!bool.Parse(OPI.PreferencesManager.GetValueOfAttribute("IsNotListEditable")))
                {
                    //recherche du control ayant le même nom que l'index 
                    for (int i = 0; i < this.DocumentToDisplay.Indexes.Count; i++)
                    {
                        Control ctrlFile = listOfComboBox.Find(ctl => ctl.Name == this.DocumentToDisplay.Indexes[i].Name && ctl is CustomComboBox.CustomComboBox);

                        if (ctrlFile != null)
                        {
                            comboBox = (CustomComboBox.CustomComboBox)ctrlFile;
                            string value = comboBox.Text;

                            List<DRADEZA.DBITEM> DBITEMReponseForIndexList = null;

                            // Items are cast to DBITEM by the foreach; an item of another type
                            // throws and stops the remaining combo boxes from being checked.
                            foreach (DRADEZA.DBITEM item in comboBox.Items)
                            {
                                if (DBITEMReponseForIndexList == null)
                                {
                                    DBITEMReponseForIndexList = new List<DRADEZA.DBITEM>();
                                }

                                DBITEMReponseForIndexList.Add(item);
                            }

                            if (DBITEMReponseForIndexList != null && !DBITEMReponseForIndexList.Where(dbItem => dbItem.NAME == value).Any())
                            {
                                comboBox.Text = string.Empty;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error(string.Empty, this.GetType(), ex);
            }
            finally
            {
                listOfComboBox = null;
                comboBox = null;
            }
        }

        private bool ShowSaveAllDoc()
        {
            // Reads the showsavealldoc preference. A missing or unparsable value gives false, so
            // Send then skips the no-selection confirmation.
            try
            {
                return bool.Parse(OPI.PreferencesManager.GetValueOfAttribute("showsavealldoc"));
            }
            catch (Exception)
            {
                return false;
            }
        }

        private bool VerifyIndexType(DRADEZA.Index index)
        {
            // Accepts the listed types ignoring case, and SpoolPrint only while
            // DisplayExternalIndexes is true. A null Type throws, is logged and gives false.
            try
            {
                return index.Type.ToUpper() == "date".ToUpper() ||
                       index.Type.ToUpper() == "formated".ToUpper() ||
                       index.Type.ToUpper() == "list".ToUpper() ||
                       index.Type.ToUpper() == "numeric".ToUpper() ||
                       index.Type.ToUpper() == "decimal".ToUpper() ||
                       index.Type.ToUpper() == "text".ToUpper() ||
                       index.Type.ToUpper() == "alphanumeric".ToUpper() ||
                       index.Type.ToUpper() == "montant".ToUpper() ||
                       index.Type.ToUpper() == "LadBarCode".ToUpper() ||
                       index.Type.ToUpper() == "LadOMR".ToUpper() ||
                       index.Type.ToUpper() == "SubListIndex".ToUpper() ||
                       ((index.Type.ToUpper() == "SpoolPrint".ToUpper()) && DisplayExternalIndexes);
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error(string.Empty, this.GetType(), ex);
            }

            return false;
        }

        public void LoadIndexToSet()
        {
            // Rebuilds the field panel and the viewer menu from ListIndex. When called from
            // another thread, it runs again on the UI thread through Invoke. Each failure inside
            // is logged, and for the outer catch it means that later indexes get no field.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DisplayingDoc(LoadIndexToSet));
                }
                else
                {
                    OPI.LogFileManager.Info("Chargement des index dans ControlPictureView", this.GetType());

                    // panelLeft and the menu are cleared and indexOrdred is replaced before any
                    // control is added, so controls, menu items and indexOrdred are rebuilt
                    // together from the same order.
                    this.panelLeft.Controls.Clear();
                    indexView = new IndexView();
                    this.imagePreview.axImageViewer.ContextMenuStrip.Items.Clear();
                    indexOrdred = this.ListOfIndexInOrder;
                    
                    // The preference must hold an integer; otherwise int.Parse throws before any
                    // field is built.
                    int maxDropDownItems = int.Parse(OPI.PreferencesManager.GetValueOfAttribute(DRADEZA.OBSConst.PREF_OBS_MaxDropDownItems_IndexList));
                    ///Load index list
                    foreach (DRADEZA.Index currIndex in this.indexOrdred)
                    {
                        // Only these eight types are handled. Other types that indexOrdred may
                        // hold, such as montant or alphanumeric, get neither a menu entry nor a
                        // field here.
                        if (currIndex.Type.ToUpper() == "list".ToUpper() || currIndex.Type.ToUpper() == "text".ToUpper() ||
                            currIndex.Type.ToUpper() == "numeric".ToUpper() || currIndex.Type.ToUpper() == "decimal".ToUpper() ||
                            currIndex.Type.ToUpper() == "date".ToUpper() || currIndex.Type.ToUpper() == "formated".ToUpper() ||
                            currIndex.Type.ToUpper() == "SpoolPrint".ToUpper() || currIndex.Type.ToUpper() == "SubListIndex".ToUpper())
                        {
                            // Read-only SpoolPrint fields get no menu entry; every other handled
                            // type, SubListIndex included, does.
                            if (!(currIndex.Type.ToUpper() == "SpoolPrint".ToUpper() && ReadOnlyExternalIndexes))
                            {
                                this.imagePreview.axImageViewer.ContextMenuStrip.Items.Add(currIndex.Name);
                            }

                            // SubListIndex entries get no field in this loop; their parent list's
                            // combo box is told how many there are through fixed_depth_size.
                            if (currIndex.Type.ToUpper() != "SubListIndex".ToUpper())
                            {
                                //Load List
                                if (currIndex.Type.ToUpper() == "list".ToUpper())
                                {
                                    //Recupérer le parent pour la creation des listes en cascade
                                    string indexSeparator = string.Empty;
                                    bool fixed_dpth = false;
                                    int fixed_depth_size = 0;
                                    try
                                    {
                                        // fixed_depth_size counts the parent list itself plus the
                                        // SubListIndex entries whose PARENT_LIST_NAME equals this
                                        // list's name. A list with two such children gives 3. A
                                        // missing or non-boolean FIXED_DEPTH is logged and leaves
                                        // false and 0.
                                        fixed_dpth = bool.Parse(currIndex.Properties["FIXED_DEPTH"]);
                                        fixed_depth_size = this.indexOrdred.FindAll(_index => _index.Type == "SubListIndex" && _index.Properties["PARENT_LIST_NAME"].Equals(currIndex.Name)).Count + 1;
                                    }
                                    catch (Exception ex)
                                    {
                                        OPI.LogFileManager.Error(String.Empty, this.GetType(), ex);
                                    }

                                    try
                                    {
                                        // Fixed-depth lists always use "-" as separator. Other
                                        // lists read INDEX_SEPARATOR, and if it is missing the
                                        // separator stays empty.
                                        indexSeparator = fixed_dpth ? "-" : currIndex.Properties["INDEX_SEPARATOR"];
                                    }
                                    catch (Exception ex)
                                    {
                                        OPI.LogFileManager.Error(String.Empty, this.GetType(), ex);
                                    }

                                    bool include_all_item;
                                    try
                                    {
                                        // A missing or non-boolean INCLUDE_ALL_ITEM or
                                        // INCLUDE_ALL_PATH_INDEX becomes false without being
                                        // logged.
                                        include_all_item = Boolean.Parse(currIndex.Properties["INCLUDE_ALL_ITEM"]);
                                    }
                                    catch (Exception)
                                    {

                                        include_all_item = false;
                                    }

                                    ///INCLUDE_ALL_PATH_INDEX
                                    bool include_all_item_path;
                                    try
                                    {
                                        include_all_item_path = Boolean.Parse(currIndex.Properties["INCLUDE_ALL_PATH_INDEX"]);
                                    }
                                    catch (Exception)
                                    {

                                        include_all_item_path = false;
                                    }

                                    // LIST_NAME must parse as an integer; otherwise the exception
                                    // reaches the outer catch and no later index gets a field.
                                    indexView.AddComboBox(this.indexOrdred, currIndex.Name, this.panelLeft, int.Parse(currIndex.Properties["LIST_NAME"]), currIndex.IsMandatory, include_all_item, include_all_item_path, indexSeparator, fixed_dpth, fixed_depth_size, maxDropDownItems);
                                }                                
                                else ///Load MaskedText
                                {
                                    //Vérifier si l'index est de type formaté
                                    List<String> listFormatedIndex = new List<string>();
                                    string indexTypeDesignFormat = string.Empty;
                                    string maskFormat = string.Empty;

                                    // Each part of the formated INDEX_FORMAT becomes mask
                                    // characters: Texte gives 'L' (required letter), Nombre gives
                                    // '0' (required digit) and Texte et Nombre gives 'C' (optional
                                    // any character), repeated PartLength times. Separator parts
                                    // are copied as they are. For example, Nombre of length 3 then
                                    // Texte of length 2 give "000LL" and the design text
                                    // "Nombre(3)Texte(2)".
                                    if (currIndex.Type.ToUpper() == "formated".ToUpper())
                                    {
                                        string maskElementAutorized = String.Empty;
                                        List<string> listTypeElement = new List<string>();

                                        listFormatedIndex = Commons.FormatParts(currIndex.Properties["INDEX_FORMAT"]);
                                        List<string> listLitteral = new List<string>();

                                        for (int i = 0; i < listFormatedIndex.Count; i++)
                                        {
                                            if (Commons.TypeOfPart(listFormatedIndex[i]) == "Texte")
                                            {
                                                maskElementAutorized = "L";
                                            }
                                            else if (Commons.TypeOfPart(listFormatedIndex[i]) == "Nombre")
                                            {
                                                maskElementAutorized = "0";
                                            }
                                            else if (Commons.TypeOfPart(listFormatedIndex[i]) == "Texte et Nombre")
                                            {
                                                maskElementAutorized = "C";
                                            }

                                            listTypeElement.Add(string.Empty);
                                            if (Commons.TypeOfPart(listFormatedIndex[i]) != "Separator")
                                            {
                                                for (int j = 0; j < int.Parse(Commons.PartLength(listFormatedIndex[i])); j++)
                                                {
                                                    listTypeElement[i] += maskElementAutorized;
                                                }
                                            }
                                            else
                                            {
                                                listTypeElement[i] = listFormatedIndex[i];
                                            }

                                            listLitteral.Add(Commons.TypeOfPart(listFormatedIndex[i]) + "(" + Commons.PartLength(listFormatedIndex[i]).ToString() + ")");
                                        }

                                        for (int j = 0; j < listTypeElement.Count; j++)
                                        {
                                            maskFormat += listTypeElement[j];
                                            indexTypeDesignFormat += listLitteral[j];
                                        }
                                    }
                                    else
                                    {
                                        if (currIndex.Type.ToUpper() == "text".ToUpper())
                                        {
                                            // Text indexes get one 'C' per PartLength of
                                            // INDEX_FORMAT; length 20 gives twenty 'C' and
                                            // "Texte(20)". Numeric indexes below use '#' the same
                                            // way.
                                            for (int i = 0; i < int.Parse(Commons.PartLength(currIndex.Properties["INDEX_FORMAT"])); i++)
                                            {
                                                maskFormat += "C";
                                            }
                                            indexTypeDesignFormat = "Texte(" + Commons.PartLength(currIndex.Properties["INDEX_FORMAT"]) + ")";
                                        }
                                        if (currIndex.Type.ToUpper() == "numeric".ToUpper())
                                        {
                                            for (int i = 0; i < int.Parse(Commons.PartLength(currIndex.Properties["INDEX_FORMAT"])); i++)
                                            {
                                                maskFormat += "#";
                                            }
                                            indexTypeDesignFormat = "Nombre(" + Commons.PartLength(currIndex.Properties["INDEX_FORMAT"]).ToString() + ")";
                                        }
                                        if (currIndex.Type.ToUpper() == "date".ToUpper())
                                        {
                                            // Known date formats map to fixed masks of required
                                            // digits. An unknown one is lower-cased and each y, m
                                            // and d becomes '0', so "yyyy/mm/dd" gives
                                            // "0000/00/00" and leaves the design text empty.
                                            switch (currIndex.Properties["INDEX_FORMAT"])
                                            {
                                                case "D(FR: jj/mm/aaaa)":
                                                    maskFormat += "00/00/0000";
                                                    indexTypeDesignFormat = "Date(jj/mm/aaaa)";
                                                    break;

                                                case "D(FR: jj/mm/aa)":
                                                    maskFormat += "00/00/00";
                                                    indexTypeDesignFormat = "Date(jj/mm/aa)";
                                                    break;

                                                case "D(UK: YYYY-MM-DD)":
                                                    maskFormat += "0000-00-00";
                                                    indexTypeDesignFormat = "Date(YYYY-MM-DD)";
                                                    break;

                                                case "D(UK: DD/MM/YYYY)":
                                                    maskFormat += "00/00/0000";
                                                    indexTypeDesignFormat = "Date(DD/MM/YYYY)";
                                                    break;

                                                case "D(DE: dd.mm.(yy)yy)":
                                                    maskFormat += "00.00.9900";
                                                    indexTypeDesignFormat = "Date(dd.mm.(yy)yy)";
                                                    break;

                                                case "D(DE: dd.mm.yyyy)":
                                                    maskFormat += "00.00.0000";
                                                    indexTypeDesignFormat = "Date(dd.mm.yyyy)";
                                                    break;

                                                case "D(FR: aaaammjj)":
                                                    maskFormat += "00000000";
                                                    indexTypeDesignFormat = "Date(yyyymmdd)";
                                                    break;

                                                case "D(FR: jjmmaaaa)":
                                                    maskFormat += "00000000";
                                                    indexTypeDesignFormat = "Date(ddmmyyyy)";
                                                    break;

                                                case "D(FR: mmjjaaaa)":
                                                    maskFormat += "00000000";
                                                    indexTypeDesignFormat = "Date(mmddyyyy)";
                                                    break;

                                                default:
                                                    maskFormat += currIndex.Properties["INDEX_FORMAT"].ToLower().Replace("y", "0").Replace("m", "0").Replace("d", "0");
                                                    break;
                                            }
                                        }

                                        ///Ajout de la liste de SpoolPrint pour ne derenger et tout voir dans le codeMask plutot que d'ajouter un else if chaque types
                                        if (currIndex.Type.ToUpper() == "SpoolPrint".ToUpper() && DisplayExternalIndexes)
                                        {
                                            // External SpoolPrint values get 50 optional
                                            // any-character slots.
                                            for (int i = 0; i < 50; i++)
                                            {
                                                maskFormat += "C";
                                            }
                                            indexTypeDesignFormat = "Texte(50)";
                                        }

                                    }
                                    // defineCultureSeparators receives the finished mask and the
                                    // converted type before the field is created.
                                    indexView.defineCultureSeparators(maskFormat, Commons.ConvertFromTypeIndex(currIndex.Type));
                                    // A SpoolPrint index gets a field, honouring
                                    // ReadOnlyExternalIndexes, only when external indexes are
                                    // displayed. Decimal fields are created with an empty mask,
                                    // and AffectValueToIndex shapes it later. All other types use
                                    // the mask built above.
                                    if (currIndex.Type.ToUpper() == "SpoolPrint".ToUpper() && DisplayExternalIndexes)
                                    {
                                        indexView.AddTextBox(currIndex.Name, this.panelLeft, this.contextManagerIndex, maskFormat, indexTypeDesignFormat, Commons.ConvertFromTypeIndex(currIndex.Type), currIndex.IsMandatory, ReadOnlyExternalIndexes);
                                    }

                                    if (currIndex.Type.ToUpper() == "decimal".ToUpper())
                                    {
                                        indexView.AddTextBox(currIndex.Name, this.panelLeft, this.contextManagerIndex, string.Empty, indexTypeDesignFormat, Commons.ConvertFromTypeIndex(currIndex.Type), currIndex.IsMandatory);
                                    }
                                    else if (currIndex.Type.ToUpper() != "SpoolPrint".ToUpper())
                                    {
                                        indexView.AddTextBox(currIndex.Name, this.panelLeft, this.contextManagerIndex, maskFormat, indexTypeDesignFormat, Commons.ConvertFromTypeIndex(currIndex.Type), currIndex.IsMandatory);
                                    }

                                }
                            }
                        }
                    }

                    OPI.LogFileManager.Info("Chargement des index avec succès", this.GetType());
                }
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error("Erreur est survenue lors de chargement des index dans ControlPictureView", this.GetType(), ex);
            }
        }
        /// <summary>
        /// Orders ListIndex so that each "list" index is directly followed by its SubListIndex
        /// children, for example [text A, list L, sub S of L, date D] whatever S's original place.
        /// SubListIndex entries whose parent is not a list in ListIndex never appear. Types are
        /// compared exactly here, and barcode, IndexFromSql and DataLink are dropped. An exception
        /// returns the entries gathered so far.
        /// </summary>
        private List<DRADEZA.Index> ListOfIndexInOrder
        {
            get
            {
                List<DRADEZA.Index> indexes = new List<DRADEZA.Index>();
                try
                {
                    foreach (DRADEZA.Index index in ListIndex)
                    {
                        if (index.Type == "list")
                        {
                            indexes.Add(index);
                            foreach (DRADEZA.Index _index in this.ListIndex.FindAll(_index => _index.Type == "SubListIndex" && _index.Properties["PARENT_LIST_NAME"].Equals(index.Name)))
                            {
                                indexes.Add(_index);
                            }
                        }
                        else if (index.Type != "SubListIndex" && index.Type != "barcode" && index.Type != "IndexFromSql" && index.Type != DRADEZA.EnumModel.IndexType.DataLink.ToString())
                        {
                            indexes.Add(index);
                        }
                    }
                }
                catch (Exception ex)
                {
                    OPI.LogFileManager.Error(string.Empty, this.GetType(), ex);
                }

                return indexes;
            }
        }

        public void EreaseBlank()
        {
            // Empties every field whose exact type is MaskedTextBox or CustomComboBox; a subclass
            // fails the IsAssignableFrom test. When a document is set, numeric fields get their
            // mask rebuilt as one '#' per LENGHT ("5" gives "#####"), replacing masks set by
            // AffectValueToIndex or AffectOCRToIndex. A field name with no matching index makes
            // idx null and stops the later fields.
            try
            {
                for (int i = 0; i < this.panelLeft.Controls.Count; i++)
                {
                    if (this.panelLeft.Controls[i].GetType().IsAssignableFrom(typeof(MaskedTextBox)) ||
                        this.panelLeft.Controls[i].GetType().IsAssignableFrom(typeof(CustomComboBox.CustomComboBox)))
                    {
                        this.panelLeft.Controls[i].Text = "";
                        DRADEZA.Index idx = this.indexOrdred.Find(item => item.Name == this.panelLeft.Controls[i].Name);
                        if (this.DocumentToDisplay != null && idx.Type.ToLower() == "numeric".ToLower())
                        {
                            ((MaskedTextBox)this.panelLeft.Controls[i]).Mask = "";
                            for (int j = 0; j < int.Parse(idx.Properties["LENGHT"]); j++)
                            {
                                ((MaskedTextBox)this.panelLeft.Controls[i]).Mask += "#";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error(string.Empty, this.GetType(), ex);
            }
        }

        public bool MaskEmpty(MaskedTextBox maskText)
        {
            // Splits mask and text on the characters Commons.GetSeparator returns. All parts but
            // the last must equal their mask part with each copy of its first character turned
            // into a space, and the last text part must be empty. With '/' as separator, mask
            // "00/00/0000" and text "  /  /" count as empty, while "12/  /" does not. Any
            // exception, such as an empty mask part, gives true.
            try
            {
                char[] sep = Commons.GetSeparator(maskText.Mask);
                string[] mask = maskText.Mask.Split(sep);
                string[] mtext = maskText.Text.Split(sep);

                for (int i = 0; i < Math.Min(mask.Length, mtext.Length) - 1; i++)
                {
                    // Meme si mask vide renvoi true par defaut
                    if (mask[i].Replace(mask[i][0], ' ') != mtext[i]) //si zone de valeur non vide
                    {
                        return false;
                    }
                }

                if (mtext[mtext.Length - 1] != "")
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error(string.Empty, this.GetType(), ex);
            }
            return true;
        }

        private List<string> GetIndexValues(List<Control> listAllControls)
        {
            // Collects, in DocumentToDisplay.Indexes order, the text of the masked or combo
            // control named like each index. Indexes without such a control add nothing, so the
            // list can be shorter than Indexes. An exception returns the values gathered so far.
            List<string> indexValues = new List<string>();
            try
            {
                for (int i = 0; i < this.DocumentToDisplay.Indexes.Count; i++)
                {
                    //recherche du control ayant le même nom que l'index 
                    Control ctrl = listAllControls.Find(ctl => ctl.Name == this.DocumentToDisplay.Indexes[i].Name && (ctl is MaskedTextBox || ctl is CustomComboBox.CustomComboBox));

                    if (ctrl != null)
                    {
                        indexValues.Add(ctrl.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error(string.Empty, this.GetType(), ex);
            }
            return indexValues;
        }

        public void EnableControl(Control[] c, bool[] enabled)
        {
            // With one flag, that flag applies to every control, so { false } disables both
            // buttons. Otherwise flags pair with controls by position up to the shorter array:
            // three controls and flags { true, false } set only the first two. Off the UI thread,
            // it runs again through Invoke.
            try
            {
                if (this.InvokeRequired)
                {
                    object[] o ={c, enabled};
                    this.Invoke(new ControlEnabled(EnableControl), o);
                }
                else
                {
                    if (enabled.Length == 1)
                    {
                        for (int i = 0; i < c.Length; i++)
                        {
                            c[i].Enabled = enabled[0];
                        }
                    }
                    else
                    {
                        for (int i = 0; i < Math.Min(c.Length, enabled.Length); i++)
                        {
                            c[i].Enabled = enabled[i];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error(string.Empty, this.GetType(), ex);
            }
        }

        private void cCopy_Click(object sender, EventArgs e)
        {
            // Copies the current selection of richTextBox1 to the system clipboard.
            richTextBox1.Copy();
        }

        private void cPaste_Click(object sender, EventArgs e)
        {
            try
            {
                // Every panelLeft control that has focus gets the clipboard text, which replaces
                // its whole Text rather than being inserted at the caret.
                for (int i = 0; i < panelLeft.Controls.Count; i++)
                {
                    if (this.panelLeft.Controls[i].Focused)
                    {
                        // The paste takes the system clipboard, where cCopy puts the selected
                        // text, into the focused field.
                        this.panelLeft.Controls[i].Text = Clipboard.GetText();
                        _sText = "";
                    }

                }
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error(string.Empty, this.GetType(), ex);
            }
        }

        private void btnNext_MouseHover(object sender, EventArgs e)
        {
            // Each hover or leave swaps between the hover and idle images and reads the image file
            // from disk again.
            this.btnNext.BackgroundImage = Image.FromFile(DRADEZA.OBSConst.btnOKBackgroundImageMouseHover);
        }

        private void btnNext_MouseLeave(object sender, EventArgs e)
        {
            this.btnNext.BackgroundImage = Image.FromFile(DRADEZA.OBSConst.btnOKBackgroundImage);
        }

        private void btnDelete_MouseHover(object sender, EventArgs e)
        {
            // Same swap as for btnNext, using the delete images from OBSConst.
            this.btnDelete.BackgroundImage = Image.FromFile(DRADEZA.OBSConst.btnDelete130BackgroundImageMouseHover);
        }

        private void btnDelete_MouseLeave(object sender, EventArgs e)
        {
            this.btnDelete.BackgroundImage = Image.FromFile(DRADEZA.OBSConst.btnDelete130BackgroundImage);
        }

        public void DisplayNotifyIcon()
        {
            // Shows the tray icon and its balloon with a 30000 ms timeout, then attaches both
            // click handlers. The title, text and icon are those InitializeNotifyIcon set when it
            // created the icon; the designer icon takes them from resources.
            try
            {
                this._notifyIcon.Visible = true;
                this._notifyIcon.ShowBalloonTip(30000);
                this._notifyIcon.BalloonTipClicked += new EventHandler(this.NotifyIcon_BalloonTipClicked);
                this._notifyIcon.Click += new EventHandler(this._notifyIcon_Click);
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error(string.Empty, this.GetType(), ex);
            }
        }

        public void DisposeNotifyIcon()
        {
            // Disposes the current icon, as Send and btnDelete_Click also do when the whole
            // document is sent.
            try
            {
                _notifyIcon.Dispose();
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error(string.Empty, this.GetType(), ex);
            }
        }

        public void InitializeNotifyIcon()
        {
            // Replaces the field with a new icon built from the product icon file, the product
            // name and the localized in-work text. A new NotifyIcon starts hidden until
            // DisplayNotifyIcon sets Visible.
            try
            {
                _notifyIcon = new NotifyIcon();
                _notifyIcon.Icon = new Icon(DRADEZA.OBSConst.ProductIco);
                _notifyIcon.BalloonTipIcon = ToolTipIcon.Info;
                _notifyIcon.BalloonTipTitle = DRADEZA.OBSConst.PRODUCT_NAME;
                _notifyIcon.BalloonTipText = OPI.I18n._("OBSPluginProcessingIndexManagerPro.msg.DocumentInWork");
                _notifyIcon.BalloonTipClicked += new EventHandler(this.NotifyIcon_BalloonTipClicked);
                _notifyIcon.Click += new EventHandler(this._notifyIcon_Click);
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error(string.Empty, this.GetType(), ex);
            }
        }

        void _notifyIcon_Click(object sender, EventArgs e)
        {
            // Clicking the tray icon maximizes and activates the parent form only when it is
            // minimized; a normal or maximized form is left as it is.
            try
            {
                if (this.ParentForm.WindowState == FormWindowState.Minimized)
                {
                    this.ParentForm.WindowState = FormWindowState.Maximized;
                    this.ParentForm.Activate();
                    this.ParentForm.BringToFront();
                    this.ParentForm.Focus();
                }
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error(string.Empty, this.GetType(), ex);
            }
        }

        private void NotifyIcon_BalloonTipClicked(object sender, EventArgs e)
        {
            // Same restore behaviour as _notifyIcon_Click, for clicks on the balloon tip.
            try
            {
                if (this.ParentForm.WindowState == FormWindowState.Minimized)
                {
                    this.ParentForm.WindowState = FormWindowState.Maximized;
                    this.ParentForm.Activate();
                    this.ParentForm.BringToFront();
                    this.ParentForm.Focus();
                }
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error(string.Empty, this.GetType(), ex);
            }
        }
    }
}
