/*
 * Carries three strings that describe a document conversion: the output type, the conversion type
 * and the quality. Each can be read or changed after construction.
 */
namespace ABBYYEngine
{
	public class DocumentResultParams
	{
		private string _conversionQuality;
		private string _conversionType;
		private string _conversionOutputType;

		/// <summary>
		/// Arguments come in the order output type, type, quality, which differs from the property
		/// order, so positional calls must follow it.
		/// </summary>
		public DocumentResultParams(string convertionOutputType, string conversionType, string conversionQuality)
		{
			ConversionOutputType = convertionOutputType;
			ConversionType = conversionType;
			ConversionQuality = conversionQuality;

		}

		public string ConversionQuality
		{
			get { return _conversionQuality; }
			set { _conversionQuality = value; }
		}

		public string ConversionType
		{
			get { return _conversionType; }
			set { _conversionType = value; }
		}

		public string ConversionOutputType
		{
			get { return _conversionOutputType; }
			set { _conversionOutputType = value; }
		}
	}
}
