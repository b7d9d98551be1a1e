using System.Collections.Generic;
using System.Windows.Forms;
using OPI;

namespace DRADEZA
{
    /// <summary>
    /// Base of every plugin. The loader sets Name to the plugin's assembly name; the workflow hands
    /// it the Config and Outputs saved for it.
    /// </summary>
    public abstract class Plugin : IPlugin
    {
        public string Name { get; set; }
        public string FriendlyName { get; set; }
        public XmlSerializableDictionary<string, string> Config { get; set; }
        public List<Output> Outputs { get; set; }
        /// <summary>
        /// The indexes of the running workflow.
        /// </summary>
        public List<Index> ListIndex { get { return PluginAPI.ListIndex; } }
        public bool IsConfigured { get; set; }
        public bool IsStartable { get; set; }
        public bool IsToGED { get; set; }
        public bool isAdministrable;
        public bool isFree;
        public Form AdminUI;

        public int OBS_ProductID { get; set; }
        public string OBS_ProductName { get; set; }
        public int OBS_ProductMajorVersion { get; set; }
        public int OBS_ProductMinorVersion { get; set; }
        public int OBS_ProductBuildVersion { get; set; }
        public string OBS_ProductEncryptionKey { get; set; }
        public string OBS_ProductPersistenceKey { get; set; }

        protected Plugin()
        {
            Config = new XmlSerializableDictionary<string, string>();
            Outputs = new List<Output>();
            IsStartable = true;
        }

        public abstract string getInfo();
        public abstract string getVersion();
        public abstract string getLastModificationDate();
        public abstract void createInfoUI();
        public abstract void createAdminUI();
        public abstract void createExecutionUI();
        public abstract bool isAdministrated();
        public abstract void start();
        public abstract void start(ref DocumentQueue documentQueue);
        public abstract void stop();
        public abstract void afterActivation();
        public abstract void afterDesactivation();

        public virtual bool configure()
        {
            return true;
        }

        public virtual void finalizePlugin(params object[] ParamCollection)
        {
        }

        public virtual void FillAdminUI()
        {
        }

        /// <summary>
        /// Plugin specific values shown beside the plugin's information.
        /// </summary>
        public virtual XmlSerializableDictionary<string, string> GetSpecificInformation()
        {
            return new XmlSerializableDictionary<string, string>();
        }

        public virtual void ValidateObsPluginOutputObPortal()
        {
        }

        public virtual void ValidateObsPluginOutputWindows()
        {
        }
    }

    /// <summary>
    /// A plugin that works on the documents between input and output.
    /// </summary>
    public abstract class PluginProcessing : Plugin
    {
        private List<string> _inputTypes = new List<string>();
        private List<string> _outputTypes = new List<string>();

        public virtual List<string> getInputTypes()
        {
            return _inputTypes;
        }

        public virtual List<string> getOutputTypes()
        {
            return _outputTypes;
        }

        public virtual void setInputTypes(List<string> liste)
        {
            _inputTypes = liste;
        }

        public virtual void setOutputTypes(List<string> liste)
        {
            _outputTypes = liste;
        }

        /// <summary>
        /// The index as this plugin fills it.
        /// </summary>
        public virtual Index getIndexPro(Index index)
        {
            return index;
        }
    }

    /// <summary>
    /// A plugin that sends the documents to their destination, one Output per model.
    /// </summary>
    public abstract class PluginOutput : Plugin
    {
        /// <summary>
        /// The format of the documents the workflow hands to this output.
        /// </summary>
        public string InputType { get; set; }
    }
}
