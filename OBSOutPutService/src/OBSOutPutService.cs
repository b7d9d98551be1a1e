/*
 * Windows service that, on a timer, reads the message queue of XML-serialized document records and
 * hands each one to a plugin configured by that document's workflow, and once a day emails an HTML
 * table of what is still queued. The constructor loads preferences, queue settings and
 * localization text, and OnStart starts the timer. On each tick, timer_Elapsed either sends the
 * daily mail or walks a snapshot of the queue: ProcessMessage decides whether a record is due,
 * LoadPlugin picks the plugin named by the message label, and TraiterDocument runs it. A message
 * is taken off the queue only when its file is gone or its plugin run succeeds. The plugin and
 * Queue fields and the static mail flag carry state between these calls and between ticks.
 */
using System;
using System.IO;
using System.Messaging;
using System.ServiceProcess;
using System.ComponentModel;
using System.Timers;
using DRADEZA;

using OPI;

namespace OBSOutPutService
{
    class OBSOutPutService : ServiceBase
    {
        /// <summary>
        /// Fires every 30 seconds while running; the handler stops it during a pass and restarts it
        /// on every exit path, so a slow pass is not re-entered.
        /// </summary>
        private System.Timers.Timer timer;
        private MessageQueue Queue;
        /// <summary>
        /// Highest TryTimes value still eligible for a retry; stays 0 if settings fail to load, so
        /// only first tries are processed.
        /// </summary>
        private int maxtimes;
        /// <summary>
        /// Plugin kept across messages in one pass and reused while consecutive labels name it;
        /// cleared at the start of each pass.
        /// </summary>
        private Plugin plugin;
        /// <summary>
        /// Minimum wait between retries of a record, in milliseconds.
        /// </summary>
        private int periodicity;
        /// <summary>
        /// Set once the daily mail has gone out, so the two ticks that fall in the notification
        /// minute send it only once.
        /// </summary>
        private static bool IsNotificationMailSent;
        private System.ComponentModel.IContainer components;
        public OBSOutPutService()
            : base()
        {
            Utility.InitLog();
            IsNotificationMailSent = false;
            InitializeComponent();
            timer = new System.Timers.Timer();
            try
            {
                timer.Interval = 30000;

                // Preferences must be loaded before I18n.init, which reads the culture from them.
                OPI.PreferencesManager.init(OBSConst.PREFENRENCE_FILE);
                MSMQConfigurationManager.LoadSettings();
                Queue = new MessageQueue(MSMQConfigurationManager.oMSMQSettings.QueueName);
                // Settings give minutes; for example 5 becomes 5 * 60 * 1000 = 300000 ms.
                periodicity = MSMQConfigurationManager.oMSMQSettings.Periodicity * 60 * 1000;
                maxtimes = MSMQConfigurationManager.oMSMQSettings.MaxTryTimes;
                OPI.I18n.init(OPI.PreferencesManager.GetValueOfAttribute("CURRENT_CULTURE"), "EN-GB", OBSConst.I18N_FILE);
                OPI.I18n.add(OBSConst.OPI_FILE);
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error("", this.GetType(), ex);
                timer.Interval = 30000;
                // Fallback retry wait of 15 minutes, 900000 ms, when configuration could not be
                // read.
                periodicity = 15 * 60 * 1000;
            }
            // The timer stays idle until OnStart.
            timer.Stop();
            timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
            OBSConst.init();
        }

        protected override void OnStart(string[] args)
        {
            timer.Start();
            this.FreeMemory();
        }
        protected override void OnStop()
        {
            timer.Stop();
        }

        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Preferences are re-read on each tick before the notification time is used.
                PreferencesManager.init(OBSConst.PREFENRENCE_FILE);
                timer.Stop();
                int notificationHour = 0;
                // TryParse leaves 0 when the value is not a number, which means midnight.
                int.TryParse(EmailNotificationManager.EMAIL_NOTIFICATION_TIME_HOUR, out notificationHour);
                int notificationMin = 0;
                int.TryParse(EmailNotificationManager.EMAIL_NOTIFICATION_TIME_MIN, out notificationMin);
                // Resets the flag during the hour before the notification hour; for hour 0 this is
                // (0 + 23) % 24 = 23.
                if (DateTime.Now.Hour == (notificationHour + 23) % 24)
                {
                    IsNotificationMailSent = false;
                }


                if (DateTime.Now.Hour == notificationHour) {
                    if (DateTime.Now.Minute == notificationMin && !IsNotificationMailSent)
                    {
                        IsNotificationMailSent = true;
                        EmailNotificationManager.SendMail(CreateMailBodyHTML());
                        // A tick that sends the mail skips queue processing and resumes the timer.
                        this.timer.Start();
                        return;
                    }
                }
                
                plugin = null;
                if (Queue == null)
                    Queue = new MessageQueue(MSMQConfigurationManager.oMSMQSettings.QueueName);
                // Reading bodies as strings lets ProcessMessage deserialize the XML text.
                Queue.Formatter = new XmlMessageFormatter(new Type[] { typeof(string) });

                // GetAllMessages returns a snapshot array, so removing messages by id inside the
                // loop does not disturb it.
                foreach (Message m in Queue.GetAllMessages())
                {             
                    ProcessMessage(m);
                    m.Dispose();
                }
                Queue.Dispose();
                Queue.Close();
                this.FreeMemory();
                timer.Start();
            }
            catch (Exception ex)
            {
                if (Queue != null)
                {
                    Queue.Dispose();
                    Queue.Close();
                }
                this.FreeMemory();
                timer.Start();
            }
        }

        private string CreateMailBodyHTML()
        {
            try
            {
                MSMQConfigurationManager.LoadSettings();
                MessageQueue Queue = new MessageQueue(MSMQConfigurationManager.oMSMQSettings.QueueName);
                Queue.Formatter = new XmlMessageFormatter(new Type[] { typeof(string) });
                Message[] messages = Queue.GetAllMessages();
                int maxnb = 10;
                // If the preference is missing or not numeric, TryParse sets maxnb to 0, so the
                // check after the first row stops the table at one row.
                int.TryParse(OPI.PreferencesManager.GetValueOfAttribute("MAX_NB_MAIL"), out maxnb);
                string message = OPI.I18n._("OPI.EmailNotification.BODY.TEXT");
                // The localized text must hold at least six ';'-separated parts: greeting, count
                // line with {0} queued and {1} shown, then four column headers; fewer parts throw
                // and the method returns an empty body.
                string[] msgparts = message.Split(';');
                message = "<HTML>" + msgparts[0] + ",<BR>";
                message += String.Format(msgparts[1] + ":<BR>", messages.Length.ToString(), maxnb);
                message += String.Format("<TABLE BORDER={0} ALIGN = CENTER CELLPADDING=4>", "1") ;
                message += "<TR>";

                message += "<TH><B>" + msgparts[2] + "</TH>";
                message += "<TH><B>" + msgparts[3] + "</TH>";
                message += "<TH><B>" + msgparts[4] + "</TH>";
                message += "<TH><B>" + msgparts[5] + "</B></TH>";
                message += "</TR>";
                int j = 0;
                foreach (Message msg in messages)
                {
                    try
                    {
                        // A record that fails to parse is skipped silently and does not count
                        // toward maxnb.
                        MSQDocument mSQDocument = ObjectXMLSerializer<MSQDocument>.XmlToObject(msg.Body.ToString());
                        message += "<TR>";

                        message += (String.Format("<TD>{0}</TD>", mSQDocument.WorkflowName));
                        // Shows only the file name, without its folder.
                        message += String.Format("<TD>{0}</TD>", new FileInfo(mSQDocument.File).Name);
                        message += String.Format("<TD>{0}</TD>", mSQDocument.LastSendDate);
                        message += String.Format("<TD>{0}</TD>", GetErrorMsg(mSQDocument.ErrorMsg));

                        message += "</TR>";
                        msg.Dispose();
                        j++;
                        if (j >= maxnb)
                        {
                            break;
                        }
                    }
                    catch { }
                }

                message += "</TABLE></HTML>";
                Queue.Dispose();
                Queue.Close();
                this.FreeMemory();

                messages = null;
                return message;
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error("", this.GetType(), ex);
            }
            // Reached only after an error was logged.
            return "";
        }

        private void FreeMemory()
        {
            try
            {
                GC.Collect();
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error("", this.GetType(), ex);
            }
        }

        /// <summary>
        /// Processes the message.
        /// </summary>
        /// <param name="msg">The MSG.</param>

        public void ProcessMessage(System.Messaging.Message msg)
        {
            try
            {

                // The body is the XML string produced for the formatter set in timer_Elapsed.
                MSQDocument mSQDocument = ObjectXMLSerializer<MSQDocument>.XmlToObject(msg.Body.ToString());
                if (!File.Exists(mSQDocument.File))
                {
                    // A record whose file no longer exists is removed without processing.
                    Queue.ReceiveById(msg.Id);
                    return;
                }
                DateTime dt = DateTime.Now;
                DateTime lastsend = DateTime.Parse(mSQDocument.LastSendDate);
                TimeSpan span = dt.Subtract(lastsend);
                // The value is computed but not used below.
                string spansecond = span.TotalMinutes.ToString().Substring(0, 5);

                // A first try is always run; a retry runs only while TryTimes is at most maxtimes
                // and the wait has elapsed, for example last sent 10:00, now 10:20, period 15 min
                // gives 20 min >= 15, so it runs.
                if (mSQDocument.TryTimes == 1 || (mSQDocument.TryTimes <= maxtimes && span.TotalMilliseconds >= periodicity))
                {
                    Document document = new Document(mSQDocument);
                    // The message label names the plugin to use.
                    LoadPlugin(msg.Label);
                    if (plugin != null)
                    {
                        if (TraiterDocument(document, msg.Label))
                        {
                            // On failure the message stays queued for a later tick.
                            Queue.ReceiveById(msg.Id);
                        }
                    }
                }

                this.FreeMemory();
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error("", this.GetType(), ex);
            }
        }

        private void LoadPlugin(string pluginname)
        {
            try
            {
                // For this plugin name, nothing is loaded and the cached plugin is cleared.
                if (pluginname.ToLower().Trim() == "obspluginprocessinglad")
                {
                    plugin = null;
                    return;
                }
                if (plugin == null)
                    plugin = PluginAPI.loadPluginByName(pluginname);
                else
                {
                    // Names are compared case-insensitively; a different name discards the cached
                    // plugin and loads the new one.
                    if (plugin.Name.ToUpper() != pluginname.ToUpper())
                    {
                        plugin = null;
                        plugin = PluginAPI.loadPluginByName(pluginname);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed load leaves plugin null, so ProcessMessage skips the message.
                OPI.LogFileManager.Error("", this.GetType(), ex);
            }
        }


        /// <summary>
        /// Traiters the document.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <param name="pluginname">The pluginname.</param>
        /// <returns></returns>

        public bool TraiterDocument(Document document, string pluginname)
        {
            try
            {
                DocumentQueue documentQueue = new DocumentQueue();
                // The workflow file is the workflow name plus ".wf" in the workflows folder.
                Workflow workflow = WorkflowAPI.LoadWorkflowFromXML(OBSConst.WORKFLOWS_FOLDER + document.WorkflowName + ".wf");
                if (workflow == null)
                {
                    return false;
                }

                if (plugin == null)
                {
                    return false;
                }
                bool i = true;
                // Scanning starts at index 1, so the first configured entry is not considered, and
                // it stops at the first entry whose name matches the plugin name.
                for (int j = 1; i && j < workflow.WorkflowConfiguration.WorkflowPlugins.Count; j++)
                {
                    if (pluginname.ToUpper() == workflow.WorkflowConfiguration.WorkflowPlugins[j].Name.ToUpper())
                    {
                        // The cached plugin takes this workflow entry's config, outputs and
                        // startable flag before it runs the single queued document.
                        plugin.Config = workflow.WorkflowConfiguration.WorkflowPlugins[j].Config;
                        plugin.Outputs = workflow.WorkflowConfiguration.WorkflowPlugins[j].Outputs;
                        plugin.IsStartable = workflow.WorkflowConfiguration.WorkflowPlugins[j].IsStartable;
                        documentQueue.Queue.Enqueue(document);
                        plugin.start(ref documentQueue);
                        i = false;
                    }
                }
                System.Threading.Thread.Sleep(100);
                GC.Collect();
                // Returns false when no workflow entry matched the plugin name, so the message
                // stays queued.
                return !i;
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error("", this.GetType(), ex);
                return false;
            }
        }

        private string GetErrorMsg(string ErrorCode)
        {
            string msg;
            try
            {

                // A null code throws here; the catch logs it and returns the null code.
                switch (ErrorCode.ToUpper())
                {
                    case "FTP_E1":
                        msg = I18n._("Err_AcessFTP");
                        break;
                    case "FTP_E2":
                        msg = I18n._("Err_UploadFTP");
                        break;
                    case "DDS":
                        msg = I18n._("Err_DDS");
                        break;
                    case "IVI":
                        msg = I18n._("Err_IVI");
                        break;
                    // Unknown codes are shown unchanged.
                    default:
                        msg = ErrorCode;
                        break;
                }
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error("", this.GetType(), ex);
                msg = ErrorCode;
            }
            return msg;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Creates the container that Dispose releases and sets the service name.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ServiceName = "OBSOutPutService";
        }
    }
}
