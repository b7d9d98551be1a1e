/*
 * Builds PDFs with iTextSharp, has ITextSharpDocumentTools write index values into their keywords,
 * and reads the properties back through both the tool and a PdfReader. The tool's inputs and
 * outputs are static members. IndexToPDFKeywords must be set before SetPdfDocumentProperties runs,
 * and KeyWords is filled by GetPDFDocProperties, so each step depends on the one before.
 */
using System.Collections.Generic;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

namespace DRADEZA.Tests
{
    public class ITextSharpDocumentToolsTests
    {
        public ITextSharpDocumentToolsTests()
        {
            // Reading RunFolder.Root runs its static setup, which copies the install tree and
            // points the registry at it before any code under test is used.
            Assert.NotNull(RunFolder.Root);
        }

        [Fact]
        public void IndexesAreAddedToTheKeywordsOfEveryPageOfThePdf()
        {
            var pdf = Path.Combine(RunFolder.Root, "invoice.pdf");
            var document = new iTextSharp.text.Document(PageSize.A4);
            var writer = PdfWriter.GetInstance(document, new FileStream(pdf, FileMode.Create));
            document.AddKeywords("scan");
            document.AddAuthor("Desk 4");
            document.Open();
            document.Add(new Paragraph("page one"));
            document.NewPage();
            document.Add(new Paragraph("page two"));
            document.Close();
            writer.Close();

            // This leads to "scan*Acme*42": the existing keyword comes first, then each index
            // value in list order, all joined by "*". Index names are not written.
            ITextSharpDocumentTools.IndexToPDFKeywords = new List<Index> { new Index { Name = "Supplier", Value = "Acme" }, new Index { Name = "Number", Value = "42" } };
            ITextSharpDocumentTools.SetPdfDocumentProperties(new FileInfo(pdf));

            // Cleared so the assertion sees only what GetPDFDocProperties reads, not a value left
            // over from the write.
            ITextSharpDocumentTools.KeyWords = string.Empty;
            Assert.True(ITextSharpDocumentTools.GetPDFDocProperties(new FileInfo(pdf)));
            Assert.Equal("scan*Acme*42", ITextSharpDocumentTools.KeyWords);
            Assert.Equal("Desk 4", ITextSharpDocumentTools.getAuthor());
            var reader = new PdfReader(pdf);
            // Two pages here shows that rewriting the properties kept the content.
            Assert.Equal(2, reader.NumberOfPages);
            reader.Close();

            // A later file without keywords or author gets its own index alone, nothing of the
            // file before it.
            var letter = Path.Combine(RunFolder.Root, "letter.pdf");
            document = new iTextSharp.text.Document(PageSize.A4);
            writer = PdfWriter.GetInstance(document, new FileStream(letter, FileMode.Create));
            document.Open();
            document.Add(new Paragraph("letter"));
            document.Close();
            writer.Close();

            ITextSharpDocumentTools.IndexToPDFKeywords = new List<Index> { new Index { Name = "Supplier", Value = "Bolt" } };
            ITextSharpDocumentTools.SetPdfDocumentProperties(new FileInfo(letter));

            reader = new PdfReader(letter);
            // Only "Bolt": the Acme and 42 values and the "Desk 4" author from the first file must
            // not carry over through the static state.
            Assert.Equal("Bolt", reader.Info["Keywords"]);
            Assert.Equal(string.Empty, reader.Info.ContainsKey("Author") ? reader.Info["Author"] : string.Empty);
            reader.Close();
        }
    }
}
