/*
 * Keeps one process-wide FREngine engine in static fields and creates it lazily, through an
 * in-process loader, the first time Engine is read. LoadEngine does nothing while an engine
 * exists. If creation fails, both the engine and the loader are cleared, so a later read tries
 * again with a new loader. Dispose drops both references and forces garbage collection, so the
 * next read of Engine creates a fresh engine.
 */
namespace ABBYYEngine
{
    #region USING_DIRECTIVES
    using FREngine;
    using System;
    using DRADEZA;
    using OPI;
    using FREngine;
    #endregion USING_DIRECTIVES

    public sealed class EngineLoader
    {
        #region FIELDS

        /// <summary>
        /// The private constructor means the class is used only through its static members.
        /// </summary>
        private EngineLoader()
        {
        }

        #endregion FIELDS

        #region PROPERTIES

        /// <summary>
        /// Created when the type is first used; LoadEngine makes a new one if a failed load or
        /// Dispose has set it to null.
        /// </summary>
        private static IEngineLoader engineLoader = new InprocLoaderClass();

        private static IEngine engine;

        /// <summary>
        /// engine instance getter
        /// </summary>
        public static IEngine Engine
        {
            // After a failed load, engine is still null, so this getter returns null and callers
            // such as CreateFRDocument receive no engine.
            get
            {
                if (engine == null)
                {
                    LoadEngine();
                }
                return engine;
            }
        }

        #endregion PROPERTIES

        #region METHODS

        /// <summary>
        /// To Load engine
        /// </summary>
        public static void LoadEngine()
        {
            string applicationAssemblyId = "<APPLICATION_ID>";
            string password = "<LICENSE_PASSWORD>";

            try
            {
                if (engine == null)
                {
                    if (engineLoader == null)
                        engineLoader = new InprocLoaderClass();

                    // To redirect logs engine.StartLogging
                    engine = engineLoader.GetEngineObjectEx(applicationAssemblyId, OBSConst.AbbyySdkDataFolder,
                        PreferencesManager.GetValueOfAttribute("AbbyyTempFolder"), false, OBSConst.AbbyyLicenceFile, password);
                    engine.StartLogging(OBSConst.AbbyyLogFile, true);
                }
            }
            catch (Exception ex)
            {
                // On failure the loader is unloaded and cleared, so the next LoadEngine starts
                // from a new loader.
                if (engine != null)
                    engine = null;

                engineLoader.ExplicitlyUnload();
                engineLoader = null;
                LogFileManager.Error(string.Empty, typeof(EngineLoader), ex);
            }
        }

        /// <summary>
        /// Dropping the references and then collecting and waiting for finalizers lets the released
        /// wrapper objects be finalized before this returns.
        /// </summary>
        public static void Dispose()
        {
            try
            {
                engine = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();

                if (engineLoader != null)
                {
                    engineLoader = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error(string.Empty, typeof(EngineLoader), ex);
            }
        }

        #endregion METHODS
    }
}
