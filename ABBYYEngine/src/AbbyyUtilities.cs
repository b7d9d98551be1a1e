/*
 * Creates FREngine parameter objects from the engine held by EngineLoader.Engine, one per call.
 * Most of them are returned at the engine's defaults. The document-processing and recognizer
 * parameters also get their languages set before they are returned.
 */
using FREngine;

namespace ABBYYEngine
{
	/// <summary>
	/// Builds the engine settings an engine document is loaded and recognised with.
	/// </summary>
	public static class AbbyyUtilities
	{
		public static PrepareImageMode SetPrepareImageMode()
		{
			return EngineLoader.Engine.CreatePrepareImageMode();
		}

		public static DocumentProcessingParams SetDocumentProcessingParams(string enabledLangs, string appLang)
		{
			DocumentProcessingParams documentProcessingParams = EngineLoader.Engine.CreateDocumentProcessingParams();
			// AbbyyLanguageMap receives the parameters by ref and applies the enabled languages
			// together with the application language.
			AbbyyLanguageMap.EnableLang4Document(ref documentProcessingParams, enabledLangs, appLang);
			return documentProcessingParams;
		}

		public static ObjectsExtractionParams SetObjectsExtractionParams()
		{
			return EngineLoader.Engine.CreateObjectsExtractionParams();
		}

		public static SynthesisParamsForDocument SetSynthesisParamsForDocument()
		{
			return EngineLoader.Engine.CreateSynthesisParamsForDocument();
		}

		public static RecognizerParams SetRecognizerParams(string enabledLangs)
		{
			RecognizerParams recognizerParams = EngineLoader.Engine.CreateRecognizerParams();
			// With no enabled languages the recognizer keeps the engine's default language, and a
			// null or empty string is never passed to SetPredefinedTextLanguage.
			if (!string.IsNullOrEmpty(enabledLangs))
			{
				recognizerParams.SetPredefinedTextLanguage(enabledLangs);
			}
			return recognizerParams;
		}

		public static EmptyPageDetectionParams SetEmptyPageDetectionParams()
		{
			return EngineLoader.Engine.CreateEmptyPageDetectionParams();
		}
	}
}
