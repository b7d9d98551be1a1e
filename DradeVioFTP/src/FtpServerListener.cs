/*
 * Accepts FTP client connections on a TCP port and runs each session on its own thread, keeping
 * those threads in a shared list. The constructor points the log output at date-stamped files and
 * starts a repeating timer that prunes finished threads from the list. While the list is
 * non-empty, a background thread holds a named global mutex: that thread starts when the list
 * grows to one entry and is told to release the mutex through a named event once the list is empty
 * again. StartListen blocks in its accept loop until the listener fails or its thread is aborted.
 * StopListen aborts the session threads, stops the listener and lets the mutex go.
 */
using System;
using System.Net.Sockets;
using System.Collections;
using System.Threading;
using System.Diagnostics;
using System.IO;
using System.Timers;
using DRADEVIO.CommonControl.Access;

namespace DRADEVIO
{
    /// <summary>
    /// FTP Server class, uses a TCP Listener
    /// to process client connections
    /// </summary>
    internal class FtpServerListener
    {
        /// <summary>
        /// Maximum number of clients to handle at once
        /// </summary>
        private const int m_MaxClient = 300;

        /// <summary>
        /// Check Ftp Session Timer
        /// </summary>
        private const int m_CheckInterbal = 10000;

        /// <summary>
        /// The TCP Listener object to accept client connections on
        /// </summary>
        protected TcpListener serverListener;

        /// <summary>
        /// The port to listen for connections on
        /// </summary>
        protected int m_port;

        /// <summary>
        /// ArrayList to hold Session Threads
        /// </summary>
        private ArrayList m_clients;

        /// <summary>
        /// LogOutput class object
        /// </summary>
        private LogOutput m_logOutput;

        /// <summary>
        /// RegCommon class object
        /// </summary>
        private RegCommon m_regAccess;

        /// <summary>
        /// Mutex name
        /// </summary>
        public const string GLOBAL_MUTEX_STRING_FTP_SESSION = @"Global\FTP_SESSION_MUTEX";

        /// <summary>
        /// Event Notification Name
        /// </summary>
        public const string MUTEX_RELEASE_NOTIFY_EVENT_NAME = "DRADEVIO.FtpServerListener";

        /// <summary>
        /// ListenCounter
        /// </summary>
        private static int listenCounter = 0;

        /// <summary>
        /// TimeOver Timer
        /// </summary>
        private System.Timers.Timer m_CheckTimer;

        /// <summary>
        /// Global FTP session mutex
        /// </summary>
        public static Mutex globalMutex;

        /// <summary>
        /// Initializes a new instance of the FtpServerListener class
        /// </summary>
        /// <param name="port">The port number to listen on</param>
        /// <param name="regObj">RegCommon class object</param>
        public FtpServerListener(int port, RegCommon regObj)
        {
            m_port = port;
            m_regAccess = regObj;
            InitializeListener();
        }

        /// <summary>
        /// Selecting the Log Output Style
        /// ActivityLog,ErrorLog or DebugLog
        /// </summary>
        private void InitializeListener()
        {
            m_clients = new ArrayList();
            // The log output style passed here is whatever m_regAccess returns, read once when the
            // listener is built.
            m_logOutput = new LogOutput(m_regAccess.GetLogOutPut());

            // Check Ftp Sesstion TimeOut Timer
            m_CheckTimer = new System.Timers.Timer();
            // The interval of 10000 ms means finished session threads are pruned every 10 seconds,
            // and AutoReset keeps the timer firing. Elapsed runs on a pool thread, which is why
            // DeleteListen locks m_clients.
            m_CheckTimer.Interval = m_CheckInterbal;
            m_CheckTimer.AutoReset = true;
            m_CheckTimer.Elapsed += new ElapsedEventHandler(DeleteListen);
            m_CheckTimer.Enabled = true;

            string ymd;
            string logFoldPath;
            string activityFilePath;
            string errorFilePath;
            string debugFilePath;
            DateTime dt = DateTime.Now;

            ymd = dt.Date.ToString("yyyyMMdd");
            // Any trailing slash or backslash is trimmed and exactly one '/' is added back, so the
            // log paths below join the same way however the base directory ends.
            logFoldPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + "/";

            // Log Folder(Activity,Error,Debug) Create
            if (!Directory.Exists(logFoldPath + "FtpLogs/activity"))
            {
                Directory.CreateDirectory(logFoldPath + "FtpLogs/activity");
            }
            if (!Directory.Exists(logFoldPath + "FtpLogs/error"))
            {
                Directory.CreateDirectory(logFoldPath + "FtpLogs/error");
            }
            if (!Directory.Exists(logFoldPath + "FtpLogs/debug"))
            {
                Directory.CreateDirectory(logFoldPath + "FtpLogs/debug");
            }

            // Each file name carries the yyyyMMdd stamp held in ymd, so every day gets a new file
            // in each of the three folders.
            activityFilePath = logFoldPath + "FtpLogs/activity/activity_" + ymd + ".log";
            errorFilePath = logFoldPath + "FtpLogs/error/error_" + ymd + ".log";
            debugFilePath = logFoldPath + "FtpLogs/debug/debug_" + ymd + ".log";

            m_logOutput.ActivityLogFile = activityFilePath;
            m_logOutput.ErrorLogFile = errorFilePath;
            m_logOutput.DebugLogFile = debugFilePath;
        }

        /// <summary>
        /// Start listening for client connections, spawns a thread when
        /// one connects
        /// </summary>
        public void StartListen()
        {
            try
            {
                // The bind address comes from m_regAccess. A port already in use surfaces as a
                // SocketException, handled by the outer catch.
                serverListener = new TcpListener(m_regAccess.GetIPAddress(), m_port);
                serverListener.Start();
                m_logOutput.WriteLogOutput("DradeVio FTP Server starting on port " + m_port.ToString());
                // dt keeps the date on which listening began. The date check below runs only just
                // before each accept, so a day change is noticed once the loop comes round after a
                // connection.
                DateTime dt = DateTime.Now.Date;
                while (true)
                {
                    // LogSaveDay Logic
                    if (dt != System.DateTime.Now.Date)
                    {
                        string ymd;
                        string logFoldPath;
                        DateTime dt2 = DateTime.Now;
                        ymd = dt2.Date.ToString("yyyyMMdd");
                        logFoldPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + "/";

                        // Cleanup runs before the three log paths are switched to the new day's
                        // names, and only touches *.log files.
                        FindAllFileAndDel(logFoldPath + "FtpLogs/activity/");
                        FindAllFileAndDel(logFoldPath + "FtpLogs/error/");
                        FindAllFileAndDel(logFoldPath + "FtpLogs/debug/");

                        m_logOutput.ActivityLogFile = logFoldPath + "FtpLogs/activity/activity_" + ymd + ".log";
                        m_logOutput.ErrorLogFile = logFoldPath + "FtpLogs/error/error_" + ymd + ".log";
                        m_logOutput.DebugLogFile = logFoldPath + "FtpLogs/debug/debug_" + ymd + ".log";
                    }

                    // This call blocks until a client connects. Once StopListen stops the
                    // listener, it throws and the loop ends through one of the catches below.
                    TcpClient returnValue = serverListener.AcceptTcpClient();
                    
                    try
                    {
                        listenCounter++;
                        FtpServerControl con = new FtpServerControl(returnValue, m_logOutput, m_regAccess);
                        Thread t = new Thread(new ThreadStart(con.StartProcessing));
                        t.Start();
                        // The same lock guards the list in the timer handler and in StopListen.
                        // Adding the thread and checking the count under one lock means
                        // StartMutexThread sees a count that includes the new thread.
                        lock (m_clients)
                        {
                            m_clients.Add(t);

                            // Control FTP Session Start to global Mutex.
                            StartMutexThread();
                        }
                        
                    }
                    catch (Exception e)
                    {
                        // A failure while setting up one session is only written to the event log,
                        // and the accept loop carries on.
                        FtpServerControl.WriteEventLog(e.Message, System.Diagnostics.EventLogEntryType.Error);
                    }
                }
            }
            catch (SocketException stex)
            {
                // A SocketException from either the bind or the accept ends the listener here.
                m_logOutput.WriteDebugOutput(stex.Message);
                m_logOutput.WriteErrorOutput("Unable to attach to socket, it is currently in use");
            }
            catch (ThreadAbortException th)
            {
                FtpServerControl.WriteEventLog("It was assumed that the thread was ended." + th.Message);
            }
            catch (Exception e)
            {
                m_logOutput.WriteDebugOutput(e.Message);
                m_logOutput.WriteErrorOutput("Unable to listen. Stopping.");
                FtpServerControl.WriteEventLog("Unable to listen. \n" + e, System.Diagnostics.EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Delete log files older than the log save days.
        /// </summary>
        private void FindAllFileAndDel(string path)
        {
            // GetFiles throws if the folder is missing; InitializeListener creates all three
            // folders first.
            DirectoryInfo di = new DirectoryInfo(path);
            FileInfo[] files = di.GetFiles("*.log");

            foreach (FileInfo file in files)
            {
                DateTime aday;

                DateTime date = DateTime.Now;
                aday = date.Date;

                // Example: with 7 save days, a file created eight days ago is deleted. A file
                // created seven days ago at 10:00 gives today at 10:00, which is not before
                // today's midnight, so it is kept.
                if (file.CreationTime.AddDays(m_regAccess.GetLogSaveDays()) < aday)
                {
                    file.Delete();
                }
            }
        }

        /// <summary>
        /// Stop listening and close the listener socket
        /// </summary>
        public void StopListen()
        {          
            lock (m_clients)
            {
                foreach (Thread t in m_clients) {
                    // Aborting raises ThreadAbortException inside each session thread; the list is
                    // then emptied so StopMutexThread below sees a count of zero.
                    t.Abort();
                }
                m_clients.Clear();
            }

            if (serverListener != null)
            {
                // serverListener is null if StartListen was never called.
                serverListener.Stop();
            }

            // Stop FTP Session Control to global Mutex.
            StopMutexThread();
        }

        /// <summary>
        /// Check Session Timer
        /// </summary>
        public void DeleteListen(object sender, ElapsedEventArgs e)
        {

            try
            {
                // status tracks the index of the thread being looked at, so RemoveAt removes
                // exactly that entry. Every call, including each nested one, ends in
                // StopMutexThread through the finally block.
                int status = 0;
                lock (m_clients)
                foreach (Thread t in m_clients)
                {
                    if (t.ThreadState == System.Threading.ThreadState.Stopped)
                    {
                        // After a removal, the running enumerator must not move on. The nested
                        // call rescans with a fresh enumerator, re-entering the lock already held
                        // by this thread, and break leaves the old loop.
                        m_clients.RemoveAt(status);

                        DeleteListen(sender, e);
                        break;
                    }
                    status++;
                }
            }catch(Exception ex){
                m_logOutput.WriteDebugOutput(ex.Message);
                FtpServerControl.WriteEventLog("It was assumed that the thread was ended." + ex, System.Diagnostics.EventLogEntryType.Error);
            }
            finally
            {
                // Stop FTP Session Control to global Mutex.
                StopMutexThread();

            }

        }

        /// <summary>
        /// Create And Get Aquire Mutex
        /// </summary>
        protected void CreateAndReleaseMutex()
        {
            // The named auto-reset event starts unsignalled and is created here so that
            // StopMutexThread can open it by name.
            EventWaitHandle notifyEvent = new EventWaitHandle(false, EventResetMode.AutoReset, MUTEX_RELEASE_NOTIFY_EVENT_NAME);
            try
            {
                try
                {
                    // If the named mutex already exists, WaitOne blocks this thread until the
                    // mutex is acquired.
                    globalMutex = Mutex.OpenExisting(GLOBAL_MUTEX_STRING_FTP_SESSION);
                    globalMutex.WaitOne();
                }
                catch (Exception)
                {
                    bool create = false;
                    // When opening fails, for example because no mutex of that name exists, it is
                    // created already owned by this thread.
                    globalMutex = new Mutex(true, GLOBAL_MUTEX_STRING_FTP_SESSION, out create);
                }

                // Reset clears any earlier signal, and WaitOne then holds the mutex until
                // StopMutexThread sets the event.
                notifyEvent.Reset();
                notifyEvent.WaitOne();


            }
            catch (Exception ex)
            {
                m_logOutput.WriteDebugOutput(ex.Message);
                FtpServerControl.WriteEventLog("The Exception was generated. \n" + ex, System.Diagnostics.EventLogEntryType.Error);
                throw ex;
            }
            finally
            {
                // The release happens on the same thread that acquired the mutex, as a Mutex
                // requires; Close then frees the handle.
                if (globalMutex != null)
                {
                    globalMutex.ReleaseMutex();
                    globalMutex.Close();
                }
 
            }
        }

        /// <summary>
        /// StartFtpSessionStartMutex
        /// </summary>
        private void StartMutexThread()
        {
            // The count is 1 only right after the first thread is added to an empty list, so one
            // holder thread starts per busy period.
            if (m_clients.Count == 1)
            {
                Thread t = new Thread(new ThreadStart(CreateAndReleaseMutex));
                t.Start();
            }
        }

        /// <summary>
        /// StopFtpSessionMutex
        /// </summary>
        private void StopMutexThread()
        {
            // When the list is empty, the waiting holder thread is woken. If the event does not
            // exist yet, OpenExisting throws and the exception is swallowed, leaving nothing to
            // wake.
            if (m_clients.Count == 0)
            {
                try
                {
                    EventWaitHandle notifyEvent =
                        EventWaitHandle.OpenExisting(MUTEX_RELEASE_NOTIFY_EVENT_NAME);
                    notifyEvent.Set();                                       
                }
                catch (Exception)
                {
                }                
            }
        }
    }
}
