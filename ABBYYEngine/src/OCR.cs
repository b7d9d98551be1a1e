using System;
using System.Collections.Generic;
using DRADEZA;
using OPI;

namespace ABBYYEngine
{
	/// <summary>
	/// Runs the OCR engine on a document for the barcode split.
	/// </summary>
	public class OCR
	{
		/// <summary>
		/// The parts of the document, cut at its barcode pages; null when the document could not
		/// be read.
		/// </summary>
		public List<SerializableDocument> Split(Document document)
		{
			var engine = new ABBYYOCREngine { IsProcessingMode = true, AppLang = PreferencesManager.GetValueOfAttribute("CURRENT_CULTURE") };
			try
			{
				if (engine.LoadDocument(document.File.FullName) == null)
				{
					return null;
				}
				engine.GetOCROfDocument();
				return BarcodeSplitter.Split(document, engine.FrDocument);
			}
			catch (Exception ex)
			{
				LogFileManager.Error(string.Empty, GetType(), ex);
				return null;
			}
			finally
			{
				engine.ReleaseEngine();
			}
		}
	}
}
