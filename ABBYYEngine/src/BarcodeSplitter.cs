using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DRADEZA;
using FREngine;
using OPI;

namespace ABBYYEngine
{
	/// <summary>
	/// Splits a recognised document at its barcode pages, by the settings of the barcode plugin
	/// (Config) in the workflow: a page with a barcode matching BarcodeRegex (any barcode when it
	/// is empty) starts a new document; DeleteBarcodePage "True" leaves that page out; the
	/// barcode's value is kept as the index named IndexName.
	/// </summary>
	public static class BarcodeSplitter
	{
		public const string BarcodeRegex = "BarcodeRegex";
		public const string DeleteBarcodePage = "DeleteBarcodePage";
		public const string IndexName = "IndexName";

		public static XmlSerializableDictionary<string, string> Config { get; set; }

		public static XmlSerializableDictionary<string, string> OutputConfig { get; set; }

		public static List<SerializableDocument> Split(Document document, FRDocument frDocument)
		{
			var documents = new List<SerializableDocument>();
			SerializableDocument current = null;
			for (int page = 0; page < frDocument.Pages.Count; page++)
			{
				string barcode = GetBarcode(frDocument.Pages[page]);
				if (barcode != null)
				{
					current = new SerializableDocument(document) { ListPages = new List<int>() };
					current.Indexes = document.Indexes.Select(i => new Index(i)).ToList();
					if (!string.IsNullOrEmpty(GetSetting(IndexName)))
					{
						current.Indexes.Add(new Index { Name = GetSetting(IndexName), Value = barcode, Type = IndexAPI.LAD_INDEX_BARCODE_TYPE, PluginProducer = OBSConst.PluginProducerBarCodeManagerPro });
					}
					documents.Add(current);
					LogFileManager.Info("Code-barres " + barcode + " page " + (page + 1), typeof(BarcodeSplitter));
					if (GetSetting(DeleteBarcodePage) == "True")
					{
						continue;
					}
				}
				else if (current == null)
				{
					current = new SerializableDocument(document) { ListPages = new List<int>() };
					documents.Add(current);
				}
				current.ListPages.Add(page);
			}
			return documents;
		}

		/// <summary>
		/// The first barcode of the page that matches the setting, or null.
		/// </summary>
		private static string GetBarcode(FRPage page)
		{
			LayoutBlocks blocks = page.Layout.Blocks;
			for (int i = 0; i < blocks.Count; i++)
			{
				IBlock block = blocks.Item(i);
				if (block.Type == BlockTypeEnum.BT_Barcode)
				{
					string text = block.GetAsBarcodeBlock().Text;
					if (string.IsNullOrEmpty(GetSetting(BarcodeRegex)) || Regex.IsMatch(text, GetSetting(BarcodeRegex)))
					{
						return text;
					}
				}
			}
			return null;
		}

		private static string GetSetting(string name)
		{
			string value;
			return Config != null && Config.TryGetValue(name, out value) ? value : null;
		}
	}
}
