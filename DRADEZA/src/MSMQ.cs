using System;
using System.IO;
using System.Messaging;
using OPI;

namespace DRADEZA
{
    /// <summary>
    /// The retry queue's settings, from Configuration\MSQSettings.xml: Periodicity in minutes
    /// between tries, MaxTryTimes before a document is only listed in the monitor.
    /// </summary>
    public class MSMQSettings
    {
        public string QueueName { get; set; }
        public int Periodicity { get; set; }
        public int MaxTryTimes { get; set; }

        public MSMQSettings()
        {
            QueueName = OBSConst.PREF_EVENT_MANAGER_QUEUE_DEFAULT;
            Periodicity = int.Parse(OBSConst.PREF_EVENT_MANAGER_PERIODICITY_DEFAULT);
            MaxTryTimes = int.Parse(OBSConst.PREF_EVENT_MANAGER_MAX_TRY_TIMES_DEFAULT);
        }
    }

    public static class MSMQConfigurationManager
    {
        public static MSMQSettings oMSMQSettings = new MSMQSettings();

        /// <summary>
        /// Keeps the defaults when the settings file is missing.
        /// </summary>
        public static void LoadSettings()
        {
            if (File.Exists(OBSConst.MSQ_Settings))
            {
                oMSMQSettings = ObjectXMLSerializer<MSMQSettings>.Load(OBSConst.MSQ_Settings);
            }
        }
    }

    /// <summary>
    /// Puts a document that could not be delivered in the retry queue, labelled with the plugin
    /// that is to try it again.
    /// </summary>
    public class MSMQsender
    {
        public void ResendDocumentToMSMQ(Document document, string label, bool resetTries, string errorCode)
        {
            var msqDocument = new MSQDocument
            {
                File = document.File.FullName,
                WorkflowName = document.WorkflowName,
                SourceOwner = label,
                IsIgnored = document.IsIgnored,
                TryTimes = document.TryTimes,
                FirstSendDate = document.FirstSendDate
            };
            msqDocument.Indexes.AddRange(document.Indexes);
            ResendDocumentToMSMQ(msqDocument, label, resetTries, errorCode);
        }

        /// <summary>
        /// Counts the try; resetTries starts the count again, as for a document sent anew by hand.
        /// </summary>
        public void ResendDocumentToMSMQ(MSQDocument msqDocument, string label, bool resetTries, string errorCode)
        {
            var now = DateTime.Now.ToString();
            msqDocument.TryTimes = resetTries ? 1 : msqDocument.TryTimes + 1;
            msqDocument.FirstSendDate = string.IsNullOrEmpty(msqDocument.FirstSendDate) ? now : msqDocument.FirstSendDate;
            msqDocument.LastSendDate = now;
            if (!string.IsNullOrEmpty(errorCode))
            {
                msqDocument.ErrorMsg = errorCode;
            }
            MSMQConfigurationManager.LoadSettings();
            using (var queue = new MessageQueue(MSMQConfigurationManager.oMSMQSettings.QueueName))
            {
                queue.Formatter = new XmlMessageFormatter(new[] { typeof(string) });
                queue.Send(ObjectXMLSerializer<MSQDocument>.ObjectToXml(msqDocument), label);
            }
        }
    }
}
