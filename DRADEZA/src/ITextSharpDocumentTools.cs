/*
 * Reads and rewrites the document information of PDF files with iTextSharp, keeping the last
 * keywords, author, title and subject in static fields shared by all callers. The read methods
 * fill those fields from the file's Info dictionary and leave missing entries as they were.
 * SetPdfDocumentProperties clears the fields, rereads the file, appends the values of the indexes
 * in SelectedIndexesToPDFKeywords to the keywords with the spool separator, then copies every page
 * into a temporary file carrying the new information and moves it over the original. The index
 * list must be assigned before that call, and results are read back through the static getters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OPI;
using iTextSharp.text.pdf;
using iTextSharp.text;

namespace DRADEZA
{
    public static class ITextSharpDocumentTools
    {

        #region DataMembers

        /// <summary>
        /// Public field behind IndexToPDFKeywords; both names give the same list.
        /// </summary>
        public static List<Index> SelectedIndexesToPDFKeywords;
        /// <summary>
        /// Wraps SpoolSeperator, which starts as "*" and separates appended index values in the
        /// keywords.
        /// </summary>
        public static string SpoolSep
        {
            get { return ITextSharpDocumentTools.SpoolSeperator; }
            set 
            { 
                    ITextSharpDocumentTools.SpoolSeperator = value;  
            }
        }
        /// <summary>
        /// if "add indexes to keyword" option activated
        /// </summary>
        public static List<Index> IndexToPDFKeywords
        {
            get
            {
                return ITextSharpDocumentTools.SelectedIndexesToPDFKeywords;
            }
            set
            {
                ITextSharpDocumentTools.SelectedIndexesToPDFKeywords = value;
            }
        }

        static string keyWords = "";
        static string SpoolSeperator = "*";
        /// <summary>
        /// Holds the keywords last read from a file or built by SetPdfDocumentProperties.
        /// </summary>
        public static string KeyWords
        {
            get
            {
                return ITextSharpDocumentTools.keyWords;
            }
            set
            {
                ITextSharpDocumentTools.keyWords = value; 
            }
        }
        #endregion

        #region Functions

        public static string getAuthor()
        {
            return Author;
        }

        public static string getTitle()
        {
            return Title;
        }

        public static string getSubject()
        {
            return Subject;
        }
        
        /// <summary>
        /// Acts only on files whose extension is .pdf in any letter case; other files leave the
        /// fields untouched. Entries absent from the Info dictionary keep the values of an earlier
        /// read unless the caller clears them first.
        /// </summary>
        public static void GetPDFDocumentProperties(FileInfo fileInfo)
        {
            if (fileInfo.Extension.ToUpper() == ".PDF") 
            {
                PdfReader pdfReader = null;
                try
                {

                    pdfReader = new iTextSharp.text.pdf.PdfReader(fileInfo.FullName);
                    if (pdfReader.Info.ContainsKey("Keywords"))
                    {
                        keyWords = pdfReader.Info["Keywords"].ToString();
                    }
                    if (pdfReader.Info.ContainsKey("Author"))
                    {
                        Author = pdfReader.Info["Author"].ToString();
                    }
                    if (pdfReader.Info.ContainsKey("Title"))
                    {
                        Title = pdfReader.Info["Title"].ToString();
                    }
                    if (pdfReader.Info.ContainsKey("Subject"))
                    {
                        Subject = pdfReader.Info["Subject"].ToString();
                    }
                    pdfReader.Close();
                    // Nulling the reader after closing it keeps the finally block from closing it
                    // again.
                    pdfReader = null;
                }
                catch (Exception e)
                {
                    // Errors are logged and not rethrown; fields read before the failure keep
                    // their new values.
                    LogFileManager.Error("",typeof(Utility),e);
                }
                finally
                {
                    if (pdfReader != null)
                    {
                        pdfReader.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Reads like GetPDFDocumentProperties but reports the result: true after a successful
        /// read, false for a non-PDF file or when opening or reading throws, and nothing is logged.
        /// </summary>
        public static bool GetPDFDocProperties(FileInfo fileInfo)
        {
            if (fileInfo.Extension.ToUpper() == ".PDF")
            {
                PdfReader pdfReader = null;
                try
                {
                    
                    pdfReader = new iTextSharp.text.pdf.PdfReader(fileInfo.FullName);
                    if (pdfReader.Info.ContainsKey("Keywords"))
                    {
                        keyWords = pdfReader.Info["Keywords"].ToString();
                    }
                    if (pdfReader.Info.ContainsKey("Author"))
                    {
                        Author = pdfReader.Info["Author"].ToString();
                    }
                    if (pdfReader.Info.ContainsKey("Title"))
                    {
                        Title = pdfReader.Info["Title"].ToString();
                    }
                    if (pdfReader.Info.ContainsKey("Subject"))
                    {
                        Subject = pdfReader.Info["Subject"].ToString();
                    }
                    pdfReader.Close();
                    pdfReader = null;
                }
                catch (Exception )
                {
                    // There is no finally here, so the reader is closed inside the catch before
                    // returning false.
                    if (pdfReader != null)
                    {
                        pdfReader.Close();
                    }
                    return false;
                }
                return true;
            }
            return false;
        }

        public static void SetPdfDocumentProperties(FileInfo fileInfo)
        {
            if (fileInfo.Extension.ToUpper() == ".PDF")
            {
                // Reads the existing keywords first so new values are appended to them. For
                // example, "A" plus the indexes B and C gives "A*B*C". If the file has no Keywords
                // entry, the keywords start empty.
                keyWords = "";
                Author = "";
                Title = "";
                Subject = "";
                GetPDFDocumentProperties(fileInfo);
                PdfWriter pdfWriter = null;
                PdfReader pdfReader = null;
                iTextSharp.text.Document document = null;
                FileStream tempStream = null;
                try
                {
                    // If the list was never assigned this throws, the exception is logged below
                    // and the file is not rewritten; an empty list keeps the existing keywords as
                    // they are.
                    foreach (Index ind in SelectedIndexesToPDFKeywords)
                    {
                        if (keyWords.Equals(""))
                        {
                            keyWords = ind.Value;
                        }
                        else
                        {
                            keyWords = keyWords + SpoolSep.ToString() + ind.Value.ToString();
                        }
                    }
                    pdfReader = new iTextSharp.text.pdf.PdfReader(fileInfo.FullName);
                    // The temporary file is created in the original's directory, named from temp_
                    // plus the short time with colons replaced, so 14:05 gives temp_14_05 followed
                    // by the original extension.
                    string tempFileName = System.IO.Path.GetDirectoryName(fileInfo.FullName) + "\\\\" + "temp_" + DateTime.Now.ToShortTimeString().Replace(":", "_") + fileInfo.Extension;
                    // The document starts with the first page's size; the loop resets the size for
                    // each page before adding it.
                    document = new iTextSharp.text.Document(pdfReader.GetPageSizeWithRotation(1));
                    // The stream is kept in tempStream so it can be closed before the move and
                    // again in the finally block.
                    pdfWriter = PdfWriter.GetInstance(document, tempStream = new FileStream(tempFileName, System.IO.FileMode.Create, System.IO.FileAccess.Write));
                    document.AddKeywords(keyWords);
                    document.AddAuthor(Author);
                    document.AddTitle(Title);
                    document.AddSubject(Subject);


                    document.Open();
                    iTextSharp.text.pdf.PdfContentByte cb = pdfWriter.DirectContent;

                    // Pages are numbered from 1, and each is imported and drawn onto a new page of
                    // the same rotated size.
                    for (int k = 1; k <= pdfReader.NumberOfPages; k++)
                    {
                        document.SetPageSize(pdfReader.GetPageSizeWithRotation(k));
                        document.NewPage();
                        iTextSharp.text.pdf.PdfImportedPage page = pdfWriter.GetImportedPage(pdfReader, k);
                        int rotation = pdfReader.GetPageRotation(k);
                        // The matrix turns the page upright inside its rotated size: for 270, a
                        // point (x, y) lands at (width - y, x); for 90 it lands at (y, height -
                        // x). Any other rotation, including 180, is drawn unchanged.
                        if (rotation == 270)
                        {
                            cb.AddTemplate(page, 0, 1.0F, -1.0F, 0, pdfReader.GetPageSizeWithRotation(k).Width, 0);
                        }
                        else if (rotation == 90)
                        {
                            cb.AddTemplate(page, 0, -1.0F, 1.0F, 0, 0, pdfReader.GetPageSizeWithRotation(k).Height);
                        }
                        else
                        {
                            cb.AddTemplate(page, 1.0F, 0, 0, 1.0F, 0, 0);
                        }
                    }

                    // Adds a blank page when none was written, so Close has a page to output.
                    if (document.IsOpen() && document.PageNumber == 0)
                    {
                        document.NewPage();
                    }
                    document.Close();
                    pdfReader.Close();
                    pdfWriter.Close();
                    // The writer leaves its stream open, so it is closed here before the move.
                    tempStream.Close();
                    // The original is deleted and replaced only after every step above has
                    // succeeded; a failure earlier leaves it in place.
                    File.Delete(fileInfo.FullName);
                    File.Move(tempFileName, fileInfo.FullName);
                }
                catch (Exception e)
                {
                    LogFileManager.Error("",typeof(ITextSharpDocumentTools),e);
                }
                finally
                {
                    // Closes whatever is still open when an exception interrupted the steps above;
                    // it also runs after success, repeating those closes.
                    if (pdfReader != null)
                    {
                        pdfReader.Close();
                    }
                    if (document != null && document.IsOpen() && document.PageNumber == 0)
                    {
                        document.NewPage();
                    }
                    if (document != null)
                    {
                        document.Close();
                    }
                    if (pdfWriter != null)
                    {
                        pdfWriter.Close();
                    }
                    if (tempStream != null)
                    {
                        tempStream.Close();
                    }
                }
            }
        }
        #endregion
        
        /// <summary>
        /// These hold the values from the last PDF read. SetPdfDocumentProperties clears them and
        /// reads them from the file it rewrites.
        /// </summary>
        static string Author = "";
        static string Title = "";
        static string Subject = "";

    }
}
