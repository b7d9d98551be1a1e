/*
 * Splits one XML-serialized document by barcode into a list of documents and saves that list as
 * XML. Splitter settings come from two plugins in the workflow XML, and preferences and
 * translations load before the split. Errors are only logged, and the process always ends through
 * Environment.Exit.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using DRADEZA;
using OPI;
using ABBYYEngine;

namespace OBSBarCodeSplitter
{
	class Program
	{
		static void Main(string[] args)
		{
			try
			{
				Utility.InitLog();
				if (args.Length > 0)
				{
					LogFileManager.Info("Lancement de l'outil de split BarCode", typeof(Program));
					string input = args[0];
					// Arguments are positional: input, workflow, output, i18n folder, language,
					// product; fewer than six makes indexing throw, which the catch logs.
					string wfPath = args[1];
					string output = args[2];
					string i18nPath = args[3];
					string language = args[4];
					string product = args[5];

					// The splitter uses the plugin named exactly "OBSPluginProcessingBarCodePro"
					// and the first plugin whose name contains "OBSPluginOutput"; if either is
					// absent, Find returns null and reading Config throws.
					ABBYYEngine.BarcodeSplitter.Config = DRADEZA.WorkflowAPI.LoadWorkflowFromXML(wfPath).WorkflowConfiguration.WorkflowPlugins.Find((DRADEZA.WorkflowPlugin wfpl) => { return wfpl.Name == "OBSPluginProcessingBarCodePro"; }).Config;
					ABBYYEngine.BarcodeSplitter.OutputConfig = DRADEZA.WorkflowAPI.LoadWorkflowFromXML(wfPath).WorkflowConfiguration.WorkflowPlugins.Find((DRADEZA.WorkflowPlugin wfpl) => { return wfpl.Name.Contains("OBSPluginOutput"); }).Config;
					// For a workflow at C:\a\b\wf.xml, Parent.Parent is C:\a, where preferences
					// are read.
					PreferencesManager.init(new System.IO.DirectoryInfo(wfPath).Parent.Parent.FullName + @"\\Preferences.xml");
					I18n.init(language, "EN-GB", i18nPath);

					//The 1st word of the command line will be file. 
					DRADEZA.SerializableDocument file = OPI.ObjectXMLSerializer<DRADEZA.SerializableDocument>.Load(input);
					DRADEZA.Document document = new DRADEZA.Document(file);
					document.RelatedFiles.AddRange(file.RelatedFiles);
					List<DRADEZA.SerializableDocument> l_serialisedDocuments = new OCR().Split(document);
					// Nothing is written when Split returns null.
					if (l_serialisedDocuments != null)
					{
						OPI.ObjectXMLSerializer<List<DRADEZA.SerializableDocument>>.Save(l_serialisedDocuments, output);
					}
				}
			}
			catch (Exception ex)
			{
				LogFileManager.Error("", typeof(Program), ex);
			}
			finally
			{
				Environment.Exit(Environment.ExitCode);
			}
		}
	}
}
