using System;
using System.Reflection;

namespace DRADEVIO.SortDataControls.DataAccess
{
    /// <summary>
    /// The data access joins BaseDirectory and names directly (BaseDirectory + "Data"), as Windows ends it
    /// with a separator; mono-service gives a service's domain its folder without one.
    /// </summary>
    public static class ServiceFolder
    {
        /// <summary>Puts the separator back at the end of the domain's base folder where it is missing.</summary>
        public static void EndWithSeparator()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            if (!folder.EndsWith("/") && !folder.EndsWith("\\"))
            {
                AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain)
                    .GetProperty("SetupInformationNoCopy", BindingFlags.Instance | BindingFlags.NonPublic)
                    .GetValue(AppDomain.CurrentDomain);
                setup.ApplicationBase = folder + "/";
            }
        }
    }
}
