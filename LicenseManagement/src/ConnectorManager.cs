/*
 * Creates one shared LMSConnector on the first call and returns that same instance on every later
 * call.
 */
namespace LicenseManagement
{
    public class ConnectorManager
    {
        private static LMSConnector lmsConnectorObject;

        public static LMSConnector CreateLMSConnectorObject()
        {
            if (null == lmsConnectorObject)
            {
                lmsConnectorObject = new LMSConnector();
            }
            return lmsConnectorObject;
        }
    }
}
