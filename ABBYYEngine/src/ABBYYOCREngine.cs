/*
 * Wraps the FREngine OCR engine: it loads an image file into FRDocument objects, runs recognition,
 * and turns recognized text and table-cell text into a list of WELVITORParagraph objects tagged
 * with their zero-based page index. The text and zone queries read only from that list. Processing
 * parameters are built lazily through AbbyyUtilities on first read and kept in properties; the
 * language-dependent ones derive from AppLang, so AppLang must be set before they are first read.
 * The expected order of calls is LoadDocument, then GetOCROfDocument, then the query methods, then
 * ReleaseEngine. IsProcessingMode decides whether FrDocument or a second, separately loaded _frDoc
 * gets recognized.
 */
namespace ABBYYEngine
{
    #region USING_DIRECTIVES
    using FREngine;
    using DRADEZA;
    using OPI;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    #endregion USING_DIRECTIVES

    public class ABBYYOCREngine : IOCREngine
    {
        #region FIELDS

        /// <summary>
        /// Zero-based page indexes appended by LoadDocument; nothing in this class clears it, so a
        /// second load appends its indexes after the first ones.
        /// </summary>
        private List<int> _lstNumPages = new List<int>();
        /// <summary>
        /// Second document built from the same file only when IsProcessingMode is false; in that
        /// mode GetOCROfDocument recognizes this one instead of FrDocument.
        /// </summary>
        private FRDocument _frDoc;
        #endregion FIELDS

        #region PROPERTIES

        public List<int> LstNumPages
        {
            get { return _lstNumPages; }
            set { _lstNumPages = value; }
        }

        public FRDocument FrDocument { get; set; }
        private PrepareImageMode _pim;

        public PrepareImageMode Pim
        {
            // Built on first read; assigning null, as ReleaseEngine does, makes the next read
            // build a fresh one.
            get { return _pim ?? (_pim = AbbyyUtilities.SetPrepareImageMode()); }
            set { _pim = value; }
        }

        private string _enabledLangs;

        public string EnabledLangs
        {
            get
            {
                // An empty result is not cached, so it is recomputed on each read; once non-empty
                // it stays fixed even if AppLang changes later.
                if (string.IsNullOrEmpty(_enabledLangs)) _enabledLangs = AbbyyLanguageMap.GetOcrLanguagesFromAbbyy(AppLang);
                return _enabledLangs;
            }
        }

        private DocumentProcessingParams _dpp;

        public DocumentProcessingParams Dpp
        {
            // Reads EnabledLangs, so the recognition languages are fixed by AppLang and the
            // preferences at the moment of the first read.
            get { return _dpp ?? (_dpp = AbbyyUtilities.SetDocumentProcessingParams(EnabledLangs, AppLang)); }
            set { _dpp = value; }
        }

        private ObjectsExtractionParams _oep;

        public ObjectsExtractionParams Oep
        {
            get { return _oep ?? (_oep = AbbyyUtilities.SetObjectsExtractionParams()); }
            set { _oep = value; }
        }

        private SynthesisParamsForDocument _spp;

        public SynthesisParamsForDocument Spp
        {
            get { return _spp ?? (_spp = AbbyyUtilities.SetSynthesisParamsForDocument()); }
            set { _spp = value; }
        }

        private RecognizerParams _rp;

        public RecognizerParams Rp
        {
            // Shares the EnabledLangs value with Dpp, so both hold the same language list.
            get { return _rp ?? (_rp = AbbyyUtilities.SetRecognizerParams(EnabledLangs)); }
            set { _rp = value; }
        }

        private EmptyPageDetectionParams _epdp;

        public EmptyPageDetectionParams Epdp
        {
            get { return _epdp ?? (_epdp = AbbyyUtilities.SetEmptyPageDetectionParams()); }
            set { _epdp = value; }
        }

        public int XResolution { get; set; }

        public int YResolution { get; set; }

        public string AppLang { get; set; }

        private bool _isProcessingMode;

        /// <summary>
        /// True recognizes FrDocument; false loads and recognizes the separate _frDoc.
        /// </summary>
        public bool IsProcessingMode
        {
            get { return _isProcessingMode; }
            set { _isProcessingMode = value; }
        }

        /// <summary>
        /// Filled by ProcessText in page, block and paragraph order; GetText, GetTextFromZone and
        /// GetZoneForValue filter it by NumPage, with -1 meaning every page.
        /// </summary>
        private List<WELVITORParagraph> _paragraphs = new List<WELVITORParagraph>();

        public List<WELVITORParagraph> Paragraphs
        {
            get { return _paragraphs; }
            set { _paragraphs = value; }
        }

        #endregion PROPERTIES

        #region METHODS

        /// <summary>
        /// Assigning null to the lazily built parameters makes the next engine use rebuild them;
        /// both documents are closed and EngineLoader.Dispose drops the shared engine, so the next
        /// EngineLoader.Engine read loads a new one. Errors are only logged, and the finally block
        /// always forces a collection and waits for finalizers before returning.
        /// </summary>
        public void ReleaseEngine()
        {
            try
            {
                Stopwatch swatch = Stopwatch.StartNew();

                Pim = null;
                Oep = null;
                Spp = null;
                Dpp = null;
                Rp = null;
                Epdp = null;

                if (FrDocument != null)
                {
                    FrDocument.Close();
                    FrDocument = null;
                }

                if (_frDoc != null)
                {
                    _frDoc.Close();
                    _frDoc = null;
                }

                if (Paragraphs != null)
                {
                    foreach (WELVITORParagraph paragraph in Paragraphs)
                    {
                        paragraph.Dispose();
                    }
                }

                EngineLoader.Dispose();
                GC.SuppressFinalize(this);

                swatch.Stop();
                LogFileManager.Info($"ReleaseEngine Time taken: {swatch.Elapsed.TotalSeconds}s", GetType());
            }
            catch (Exception ex)
            {
                LogFileManager.Error(string.Empty, GetType(), ex);
            }
            finally
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Returns FrDocument even when loading fails, so a caller may get null or the previously
        /// loaded document; the failure is only logged.
        /// </summary>
        public object LoadDocument(string documentpath)
        {
            try
            {
                Stopwatch swatch = Stopwatch.StartNew();

                // Boolean.Parse accepts only "true" or "false" (any case); any other preference
                // value throws, the catch logs it, and no document is created.
                if (Boolean.Parse(PreferencesManager.GetValueOfAttribute(OBSConst.TextExtractionSpeed)))
                {
                    LoadProfile("TextExtraction_Speed");
                }
                else
                {
                    LoadProfile("TextExtraction_Accuracy");
                }

                // Create a document and add the image file to it to be processed
                FrDocument = EngineLoader.Engine.CreateFRDocument();
                // Reading Pim here builds the image-preparation settings if they do not exist yet.
                FrDocument.AddImageFile(documentpath, Pim, null);

                if (!IsProcessingMode)
                {
                    _frDoc = EngineLoader.Engine.CreateFRDocument();
                    _frDoc.AddImageFile(documentpath, Pim, null);
                }

                // A three-page file appends 0, 1 and 2.
                int pageCount = FrDocument.Pages.Count;
                for (int i = 0; i < pageCount; i++)
                {
                    LstNumPages.Add(i);
                }

                // Only the first page's resolution is kept; GetZoneForValue later passes
                // XResolution to AddMargin. A file with no pages throws here, and the catch logs
                // it.
                XResolution = FrDocument.Pages[0].ImageDocument.SourceImageXResolution;
                YResolution = FrDocument.Pages[0].ImageDocument.SourceImageYResolution;

                swatch.Stop();
                LogFileManager.Info($"LoadDocument Time taken: {swatch.Elapsed.TotalSeconds}s", GetType());
            }
            catch (Exception ex)
            {
                LogFileManager.Error(string.Empty, GetType(), ex);
            }

            return FrDocument;
        }

        public void LoadProfile(string profileName)
        {
            EngineLoader.Engine.LoadPredefinedProfile(profileName);
        }

        /// <summary>
        /// Earlier results are disposed and removed first, so paragraphs from a previous run do not
        /// mix with the new ones. When IsProcessingMode is false and _frDoc was never loaded,
        /// nothing is recognized and Paragraphs stays empty.
        /// </summary>
        public void GetOCROfDocument()
        {
            try
            {
                LogFileManager.Debug("VirtualMemorySize : " + Process.GetCurrentProcess().VirtualMemorySize64, typeof(ABBYYOCREngine));

                if (Paragraphs != null)
                {
                    foreach (WELVITORParagraph paragraph in Paragraphs)
                    {
                        paragraph.Dispose();
                    }
                    Paragraphs.Clear();
                }

                if (!IsProcessingMode)
                {
                    if (_frDoc != null)
                    {
                        ProcessFrDocument(_frDoc);
                    }
                }
                else
                {
                    // Use generic engine instance to process the document
                    ProcessFrDocument(FrDocument);
                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error(string.Empty, GetType(), ex);
            }
            finally
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            LogFileManager.Debug("VirtualMemorySize : " + Process.GetCurrentProcess().VirtualMemorySize64, typeof(ABBYYOCREngine));
        }

        /// <summary>
        /// Runs recognition with Dpp, then extracts every page in order. An exception from Process
        /// is handled by GetOCROfDocument's catch, so no page is extracted in that case.
        /// </summary>
        private void ProcessFrDocument(FRDocument frDoc)
        {
            Stopwatch swatch = Stopwatch.StartNew();

            frDoc.Process(Dpp);

            swatch.Stop();
            LogFileManager.Info($"Process Time taken: {swatch.Elapsed.TotalSeconds}s", GetType());

            swatch = Stopwatch.StartNew();

            LogFileManager.Debug("VirtualMemorySize : " + Process.GetCurrentProcess().VirtualMemorySize64, typeof(ABBYYOCREngine));

            // No Parallel For due to errors ex : COM object with IID does not support message filter.
            int pages = frDoc.Pages.Count;
            for (int i = 0; i < pages; i++)
            {
                GetOCROfPage(frDoc, i);
            }

            swatch.Stop();
            LogFileManager.Info($"GetOCROfDocument Time taken: {swatch.Elapsed.TotalSeconds}s", GetType());
        }

        /// <summary>
        /// Only text and table blocks produce paragraphs; every other block type is skipped. Errors
        /// are caught per page, so a failing page is logged and ProcessFrDocument continues with
        /// the next one.
        /// </summary>
        public void GetOCROfPage(FRDocument frDoc, int numPage)
        {
            try
            {
                LayoutBlocks blocks = frDoc.Pages.Item(numPage).Layout.Blocks;

                int countLaBlocs = blocks.Count;
                for (int indexLayBloc = 0; indexLayBloc < countLaBlocs; indexLayBloc++)
                {
                    IBlock block = blocks.Item(indexLayBloc);
                    switch (block.Type)
                    {
                        case BlockTypeEnum.BT_Text:
                            ProcessText(block, numPage);
                            break;

                        case BlockTypeEnum.BT_Table:
                            ProcessTable(block, numPage);
                            break;
                    }
                    block = null;
                }
                blocks = null;
            }
            catch (Exception ex)
            {
                LogFileManager.Error(string.Empty, GetType(), ex);
            }
        }

        /// <summary>
        /// Passing -1 joins every page. Each paragraph is followed by Environment.NewLine, so
        /// paragraphs "A" and "B" give "A", newline, "B", newline; no match gives an empty string.
        /// </summary>
        public string GetText(int numPage)
        {
            string pageText = "";

            try
            {
                var characters = numPage == -1 ? Paragraphs : Paragraphs.Where(p => p.NumPage == numPage).ToList();
                foreach (WELVITORParagraph paragraph in characters)
                {
                    pageText += paragraph.Text + Environment.NewLine;
                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error(string.Empty, GetType(), ex);
            }

            return pageText;
        }

        /// <summary>
        /// Only paragraphs with at least one character inside the zone add a line, made of those
        /// characters joined with no separator; if no paragraph has any, the result is an empty
        /// string.
        /// </summary>
        public string GetTextFromZone(Zone zone, int offsetX, int offsetY, int numPage)
        {
            string text = "";

            try
            {
                var paragraphs = numPage == -1 ? Paragraphs : Paragraphs.Where(p => p.NumPage == numPage).ToList();
                foreach (var paragraph in paragraphs)
                {
                    var welvitorCharacters = paragraph.GetWELVITORCharactersInZone(zone, offsetX, offsetY);
                    if (welvitorCharacters.Any())
                    {
                        text += string.Join("", welvitorCharacters.Select(c => c.Character).ToArray()) + Environment.NewLine;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error(string.Empty, GetType(), ex);
            }

            return text;
        }

        /// <summary>
        /// page is both input and output: -1 searches every page, any other value only that page,
        /// and on a match it is set to the matching paragraph's page. A null or empty value returns
        /// an empty Zone without searching, and a found zone is enlarged by AddMargin(XResolution).
        /// </summary>
        public Zone GetZoneForValue(string value, Zone searchZone, ref int page)
        {
            if (string.IsNullOrEmpty(value))
            {
                return new Zone();
            }

            var zoneForValue = new Zone();

            try
            {
                LogFileManager.Info($"================ Début GetZone Value:{value} ===============", GetType());

                // A ref parameter cannot be captured by a lambda in C#, so the filter uses this
                // copy.
                int currentPage = page;
                var paragraphs = page == -1 ? Paragraphs : Paragraphs.Where(p => p.NumPage == currentPage).ToList();

                foreach (var paragraph in paragraphs)
                {
                    // With a non-empty search zone, only characters inside it (offset 0,0) are
                    // searched, and only on the requested page.
                    if (!Zone.IsNullOrEmpty(searchZone) && paragraph.NumPage == page)
                    {
                        zoneForValue = paragraph.GetZoneForValue(value, paragraph.GetWELVITORCharactersInZone(searchZone, 0, 0));
                    }
                    else if (Zone.IsNullOrEmpty(searchZone))
                    {
                        if ((page != -1 && paragraph.NumPage == page) || page == -1)
                        {
                            zoneForValue = paragraph.GetZoneForValue(value, null);
                        }
                    }

                    // zoneForValue is overwritten for each paragraph, so it is tested after each
                    // one; the break keeps the first match in list order.
                    if (!Zone.IsNullOrEmpty(zoneForValue))
                    {
                        page = paragraph.NumPage;
                        LogFileManager.Info("zone found at page " + page, GetType());
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error(string.Empty, GetType(), ex);
            }

            if (!Zone.IsNullOrEmpty(zoneForValue))
            {
                return zoneForValue.AddMargin(XResolution);
            }
            return zoneForValue;
        }

        /// <summary>
        /// Each cell's block is handled like a top-level block: text goes to ProcessText and nested
        /// tables recurse. Cell paragraphs get the page index of the enclosing table. The loop
        /// index counts cells, not rows.
        /// </summary>
        private void ProcessTable(IBlock Block, int numPage)
        {
            try
            {
                ITableBlock tableBlock = Block.GetAsTableBlock();
                if (tableBlock != null)
                {
                    int count = tableBlock.Cells.Count;
                    for (int rowindex = 0; rowindex < count; rowindex++)
                    {
                        ITableCell cell = tableBlock.Cells[rowindex];
                        if (cell != null)
                        {
                            IBlock cellblock = cell.Block;
                            switch (cellblock.Type)
                            {
                                case BlockTypeEnum.BT_Text:
                                    ProcessText(cellblock, numPage);
                                    break;

                                case BlockTypeEnum.BT_Table:
                                    ProcessTable(cellblock, numPage);
                                    break;
                            }
                            cellblock = null;
                        }
                        cell = null;
                    }
                }
                tableBlock = null;
            }
            catch (Exception ex)
            {
                LogFileManager.Error(string.Empty, GetType(), ex);
            }
        }

        /// <summary>
        /// Each recognized paragraph is wrapped with its page index and appended in layout order,
        /// which is the order GetText later outputs.
        /// </summary>
        private void ProcessText(IBlock block, int numPage)
        {
            try
            {
                Paragraphs paragraphs = block.GetAsTextBlock().Text.Paragraphs;
                int countParagraphs = paragraphs.Count;
                for (int IndexParagraphs = 0; IndexParagraphs < countParagraphs; IndexParagraphs++)
                {
                    Paragraph paragraph = paragraphs.Item(IndexParagraphs);
                    Paragraphs.Add(new WELVITORParagraph(paragraph, numPage));
                    paragraph = null;
                }
                paragraphs = null;
            }
            catch (Exception ex)
            {
                LogFileManager.Error(string.Empty, GetType(), ex);
            }
        }

        #endregion METHODS
    }
}
