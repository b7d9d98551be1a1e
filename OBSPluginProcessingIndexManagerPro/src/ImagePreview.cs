using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DRADEZA;
using OPI;

namespace OBSPluginProcessingIndexManagerPro
{
    /// <summary>
    /// Shows a document's pages: a checked list of the pages beside the current page's image
    /// (axImageViewer), with the OCR engine's document and page for the text under the mouse.
    /// Checked pages are the ones Send or Delete act on; the pages not sent yet remain.
    /// </summary>
    public class ImagePreview : UserControl
    {
        /// <summary>
        /// The page image, with the menu of index names and the mapping from page to screen.
        /// </summary>
        public class ImageViewer : PictureBox
        {
            public ImageViewer()
            {
                ContextMenuStrip = new ContextMenuStrip();
                SizeMode = PictureBoxSizeMode.Zoom;
            }

            /// <summary>
            /// A point of the page image at its place on the screen.
            /// </summary>
            public void DocumentToScreen(int x, int y, out int screenX, out int screenY)
            {
                double scale = Image == null ? 1 : Math.Min((double)Width / Image.Width, (double)Height / Image.Height);
                Point point = PointToScreen(new Point((int)(x * scale), (int)(y * scale)));
                screenX = point.X;
                screenY = point.Y;
            }
        }

        public ImageViewer axImageViewer;
        private CheckedListBox lstPages;
        private readonly List<Image> pageImages = new List<Image>();
        private List<int> remainingPages = new List<int>();
        private bool partSent;

        public FREngine.FRDocument FRDocument { get; private set; }
        public FREngine.FRPage FRPage { get; private set; }
        public Document DocumentToDisplay { get; set; }
        public int NbrPagesToLoad { get; set; }
        public bool IsDocumentClosed { get; set; }
        public Point MouseCoordinates { get; private set; }
        public int nbRemainingPages { get { return remainingPages.Count; } }

        public ImagePreview()
        {
            lstPages = new CheckedListBox { Dock = DockStyle.Left, Width = 110, CheckOnClick = true };
            axImageViewer = new ImageViewer { Dock = DockStyle.Fill };
            Controls.Add(axImageViewer);
            Controls.Add(lstPages);
            lstPages.SelectedIndexChanged += (sender, e) => ShowPage(lstPages.SelectedIndex);
            axImageViewer.MouseDown += (sender, e) => MouseCoordinates = e.Location;
        }

        /// <summary>
        /// Opens the file: its pages, or the document's own pages when it is a part of a file.
        /// </summary>
        public void LoadFileInViewer(string path)
        {
            CloseDocument();
            FRDocument = new FREngine.InprocLoaderClass().GetEngineObjectEx(null, null, null, false, null, null).CreateFRDocument();
            FRDocument.AddImageFile(path, null, null);
            using (Image image = Image.FromStream(new MemoryStream(File.ReadAllBytes(path))))
            {
                for (int i = 0; i < image.GetFrameCount(FrameDimension.Page); i++)
                {
                    image.SelectActiveFrame(FrameDimension.Page, i);
                    pageImages.Add(new Bitmap(image));
                }
            }
            remainingPages = DocumentToDisplay != null && DocumentToDisplay.ListPages.Count > 0
                ? new List<int>(DocumentToDisplay.ListPages)
                : Enumerable.Range(0, pageImages.Count).ToList();
            if (NbrPagesToLoad > 0)
            {
                remainingPages = remainingPages.Take(NbrPagesToLoad).ToList();
            }
            IsDocumentClosed = false;
            partSent = false;
            ShowPages();
        }

        private void ShowPages()
        {
            lstPages.Items.Clear();
            foreach (int page in remainingPages)
            {
                lstPages.Items.Add(I18n._("ImagePreview.Page") + " " + (page + 1));
            }
            if (lstPages.Items.Count > 0)
            {
                lstPages.SelectedIndex = 0;
            }
        }

        private void ShowPage(int index)
        {
            if (index < 0 || index >= remainingPages.Count)
            {
                return;
            }
            axImageViewer.Image = pageImages[remainingPages[index]];
            FRPage = FRDocument.Pages[remainingPages[index]];
        }

        public int GetSelectedPages()
        {
            return lstPages.CheckedIndices.Count;
        }

        /// <summary>
        /// The checked pages as a document of their own, taken out of the view; null when no page
        /// or every page is checked: the rest of the document goes as it is.
        /// </summary>
        public Document GetDocumentToSend(string path)
        {
            List<int> selected = lstPages.CheckedIndices.Cast<int>().Select(i => remainingPages[i]).ToList();
            if (selected.Count == 0 || selected.Count == remainingPages.Count)
            {
                if (partSent && DocumentToDisplay != null)
                {
                    DocumentToDisplay.ListPages = new List<int>(remainingPages);
                }
                remainingPages.Clear();
                return null;
            }
            remainingPages = remainingPages.Except(selected).ToList();
            partSent = true;
            ShowPages();
            return new Document(path) { ListPages = selected };
        }

        public void CloseDocument()
        {
            axImageViewer.Image = null;
            lstPages.Items.Clear();
            foreach (Image image in pageImages)
            {
                image.Dispose();
            }
            pageImages.Clear();
            remainingPages.Clear();
            if (FRDocument != null)
            {
                FRDocument.Close();
                FRDocument = null;
            }
            FRPage = null;
            IsDocumentClosed = true;
        }
    }
}
