using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Xml.Schema;
using System.Xml.Serialization;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.SessionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.DeviceCommunicationSettingNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary
{
	/// <summary>
	/// A class to store session information.
	/// </summary>
	internal class SessionConrirmEventArgs : EventArgs
	{
	    public string SessionID;
        public string ApplicationNo;

        public SessionConrirmEventArgs(string sessionID, string applicationNo)
		{
            SessionID = sessionID;
            ApplicationNo = applicationNo;
		}
	}

	/// <summary>
	/// A class to manage the session.
	/// </summary>
	internal class SessionManager : IDisposable
	{
	    /// <summary>
	    /// Messages used in the SDKLibraryException instances thrown by this class.
	    /// </summary>
	    private const string CONFIRM_SESSION_TIMER_IS_INVALID   = "The parameter of ConfirmSessionTimer is invalid value in SessionSetting.";
        private const string SESSIONID_IS_INVALID               = "The session ID is invalid value.";
	    private const string SESSIONID_UN_AVAILABLE             = "Server Busy, unable to create new Session.";
        private const string SESSIONID_IS_ALREADY_REGIST        = "The session ID is already registered.";

		/// <summary>
        /// Occurs when it passes a certain time in communication with the device. 
        /// </summary>
        public event SessionConfirmEventHandler EventSessionConfirm;

        /// <summary>
        /// A collection of session's data which be managed now.
        /// </summary>
		private ArrayList m_SessionDataList;

		/// <summary>
		/// Timer period and idle limit in milliseconds; -1 disables both the timer and session
		/// confirmation.
		/// </summary>
		private long m_IntervalTime;

		private Timer m_Timer;

		private string m_LastSessionID;

		/// <summary>
		/// IDs handed out by CreateSessionID but not yet registered through Add; these are kept so
		/// the same ID is not issued twice.
		/// </summary>
		public IDictionary m_TempSessionDictionary;

		/// <summary>
		/// A default constructor.
		/// </summary>
		private SessionManager()
		{
			ArrayList list = new ArrayList();
			m_SessionDataList = ArrayList.Synchronized(list);
			m_IntervalTime = -1;
			// The timer is created stopped and starts only when the first session is added.
			m_Timer = new Timer(new TimerCallback(Heart), null, -1, -1);
			m_LastSessionID = "0";
			m_TempSessionDictionary = new Dictionary<string, string>() as IDictionary;
		}

        /// <summary>
        /// A constructor.
        /// </summary>
        /// <param name="session">A SessionSetting object.</param>
		public SessionManager(SessionSetting session) : this()
		{
			if (session != null)
			{
			    // Zero turns confirmation off; any other value below 1000 ms is rejected.
			    if (session.ConfirmSessionTimer != 0 && session.ConfirmSessionTimer < 1000)
                {
                    throw new SDKLibraryException(CONFIRM_SESSION_TIMER_IS_INVALID);
                }

                if (session.ConfirmSessionTimer == 0)
				{
				    m_IntervalTime = -1;
				}
				else
				{
					m_IntervalTime = session.ConfirmSessionTimer;
				}
			}
		}

        /// <summary>
        /// Creates a session ID.
        /// </summary>
        /// <returns>Session ID.</returns>
		public string CreateSessionID()
		{
			// count is raised before each attempt, so the suffix runs from 002 to 1001 and the
			// loop makes at most 1000 attempts.
			int count = 1;
			
            lock (m_TempSessionDictionary.SyncRoot)
			{
				while (count++ <= 1000)
				{
					// Month to millisecond plus a three digit counter, for example 0312154530123 +
					// 002 gives 0312154530123002; a counter of 1000 or more adds a fourth digit.
					StringBuilder RetVal = new StringBuilder((DateTime.Now.ToString("MMddHHmmssfff")), 16);
					RetVal.Append(count.ToString("000"));

					// A candidate must be free both among pending IDs and among registered
					// sessions.
					if (!m_TempSessionDictionary.Contains(RetVal.ToString()) && !this.Exists(RetVal.ToString()))
					{
						m_TempSessionDictionary.Add(RetVal.ToString(), "");
						return RetVal.ToString();
					}
				}

				// Reached only after all 1000 candidates within one call were already taken.
				throw new SDKLibraryException(SESSIONID_UN_AVAILABLE);
			}
		}

		/// <summary>
		/// Confirm whether there has been saved the specified information.
		/// </summary>
        /// <param name="sessionID">A target's session ID.</param>
		/// <returns>
		/// TRUE
		///   - There has been saved the specified information.
		/// FALSE
		///   - There has not been saved the specified information.
		/// </returns>
		public bool Exists(string sessionID)
		{
            lock (m_SessionDataList.SyncRoot)
            {
                foreach (SessionData sessionData in m_SessionDataList)
                {
                    if (sessionData.SessionID.Equals(sessionID))
                    {
                        return true;
                    }
                }
            }

			return false;
		}

		/// <summary>
        /// Saves the session information.
		/// </summary>
        /// <param name="sessionID">A target's session ID.</param>
        /// <param name="applicationNo">The number of applications.</param>
        /// <returns>The index at which the sessionData has been added.</returns>
		public int Add(string sessionID, string applicationNo, Hashtable sessionInfoData)
        {
            if (sessionID == null || sessionID.Length == 0)
            {
                throw new SDKLibraryException(SESSIONID_IS_INVALID);
            }

            // The existence check and the add are separate steps, so two concurrent adds of the
            // same ID can both pass this check.
            if (Exists(sessionID))
            {
                throw new SDKLibraryException(SESSIONID_IS_ALREADY_REGIST);
            }

            int ret = m_SessionDataList.Add(new SessionData(sessionID, applicationNo, sessionInfoData));

            // Index 0 means the list was empty before this add, so the timer starts with the first
            // session.
            if (ret == 0)
            {
                StartSessionTimer();
            }

            return ret;
        }

		/// <summary>
        /// Remove the session data.
		/// </summary>
        /// <param name="sessionID">A target's session ID.</param>
		public void Remove(string sessionID)
        {
            lock (m_SessionDataList.SyncRoot)
            {
                foreach (SessionData sessionData in m_SessionDataList)
                {
                    if (sessionData.SessionID.Equals(sessionID))
                    {
                        // The loop breaks right after removing, so the enumerator is never
                        // advanced over the changed list.
                        m_SessionDataList.Remove(sessionData);

                        if (m_SessionDataList.Count == 0)
                        {
                            StopSessionTimer();
                        }

                        break;
                    }
                }
            }
		}

        /// <summary>
        /// Remove the session data for temporary management.
        /// </summary>
        /// <param name="sessionID">A target's session ID.</param>
		public void RemoveFromDuplicateSessionList(string sessionID)
		{
            lock (m_TempSessionDictionary.SyncRoot)
            {
				// sessionID must not be null, since ToString is called on it.
				m_TempSessionDictionary.Remove(sessionID.ToString());
            }
		}

		/// <summary>
		/// Gets the session information.
		/// </summary>
        /// <param name="sessionID">A target's session ID.</param>
        /// <returns>A session information.</returns>
		public Hashtable GetSessionInfoData(string sessionID)
        {
            lock (m_SessionDataList.SyncRoot)
            {
                foreach (SessionData sessionData in m_SessionDataList)
                {
                    if (sessionData.SessionID.Equals(sessionID))
                    {
                        // A shallow copy is returned, so adding or removing keys does not change
                        // the stored table, but the values are shared.
                        return (Hashtable)sessionData.SessionInfoData.Clone();
                    }
                }
            }

			return null;
		}

        /// <summary>
        /// Change the session information.
        /// </summary>
        /// <param name="sessionID">A target's session ID.</param>
        /// <param name="sessionInfoData">A session information.</param>
		public bool ChangeSessionInfoData(string sessionID, Hashtable sessionInfoData)
		{
            lock (m_SessionDataList.SyncRoot)
            {
                foreach (SessionData sessionData in m_SessionDataList)
                {
                    if (sessionData.SessionID.Equals(sessionID))
                    {
                        // The table is stored by reference, not copied.
                        sessionData.SessionInfoData = sessionInfoData;
                        return true;
                    }
                }
            }

            return false;
		}


		/// <summary>
		/// Update time in session data.
		/// </summary>
		/// <param name="sessionID">SessionID</param>
		public void Touch(string sessionID)
		{
            lock (m_SessionDataList.SyncRoot)
            {
                foreach (SessionData sessionData in m_SessionDataList)
                {
                    if (sessionData.SessionID.Equals(sessionID))
                    {
                        sessionData.Touch();
                        return;
                    }
                }
            }
		}

        private void StartSessionTimer()
        {
            m_Timer.Change(m_IntervalTime, m_IntervalTime);
        }

        private void StopSessionTimer()
        {
            m_Timer.Change(-1, -1);
        }

        /// <summary>
        /// The process is performed in a certain time.
        /// </summary>
        /// <param name="state">(Ignored)</param>
		private void Heart(object state)
		{
            // The list can be empty when a callback is still running after the timer has been
            // stopped.
            if (m_SessionDataList.Count == 0)
            {
                return;
            }

            int index = 0;

            while (true)
            {
                // The lock is taken again for each element, so other threads can change the list
                // between steps, and index is rechecked against Count each time.
                lock (m_SessionDataList.SyncRoot)
                {
                    if (index >= m_SessionDataList.Count)
                    {
                        break;
                    }

                    SessionData sessionData = (SessionData)m_SessionDataList[index];

                    if (!sessionData.IsElapsed(m_IntervalTime))
                    {
                        index++;
                        continue;
                    }
                    else
                    {
                        // A true result from the handler keeps the session; false removes it, and
                        // the index stays so the next element, which shifts into this slot, is
                        // checked. With no subscriber the event is null and this call throws.
                        if (EventSessionConfirm.Invoke(this, new SessionConrirmEventArgs(sessionData.SessionID, sessionData.ApplicationNo)))
                        {
                            index++;
                        }
                        else
                        {
                            // When the last session is removed, the timer stops until the next
                            // Add.
                            m_SessionDataList.Remove(sessionData);

                            if (m_SessionDataList.Count == 0)
                            {
                                StopSessionTimer();
                            }
                        }
                    }
                }
            }
		}

		/// <summary>
		/// To impliment the IDisposable interface.
		/// </summary>
		public void Dispose()
		{
		    // Disposing the timer does not wait for a callback already running.
		    m_Timer.Dispose();
            m_SessionDataList.Clear();
		}
	}


    /// <summary>
    /// A class to manage the session data.
    /// </summary>
	internal class SessionData
	{
		private string m_SessionID;
        private string m_ApplicationNo;
        private Hashtable m_SessionInfoData;
		private DateTime m_LastAccessDateTime;

        private SessionData()
		{
			m_LastAccessDateTime = DateTime.Now;
		}

		/// <summary>
		/// A constructor.
		/// </summary>
		/// <param name="sessionID">SessionID.</param>
        public SessionData(string sessionID, string applicationNo, Hashtable sessionInfoData) : this()
		{
			m_SessionID = sessionID;
            m_ApplicationNo = applicationNo;
            m_SessionInfoData = sessionInfoData;
		}

		/// <summary>
		/// Confirm whether time specified in parameter has passed from last time of access.
		/// </summary>
		/// <param name="elapsedTime">The time of monitoring (millisec).</param>
		/// <returns>
		/// TRUE
		///   - Specified time is passed.
		/// FALSE
		///   - Specified time is not passed.
		/// </returns>
		public bool IsElapsed(long elapsedTime)
		{
			// Idle counts as elapsed when the last access plus elapsedTime is at or before now;
			// with -1 this is true almost at once.
			if(m_LastAccessDateTime.AddMilliseconds(Convert.ToDouble(elapsedTime)).CompareTo(DateTime.Now) <= 0)
			{
				return true;
			}
			
			return false;
		}

		/// <summary>
		/// Access ID.
		/// </summary>
		public void Touch()
		{
			// Uses local time, so clock changes can lengthen or shorten idle periods.
			m_LastAccessDateTime = DateTime.Now;	
		}

		/// <summary>
		/// Gets SessionID.
		/// </summary>
		public string SessionID
		{
			get{return m_SessionID;}
		}

        /// <summary>
        /// Gets and sets the value for ApplicationNo.
        /// </summary>
        internal string ApplicationNo
        {
            get{return m_ApplicationNo;}
            set{m_ApplicationNo = value;}
        }

        /// <summary>
        /// Gets and sets the value for SessionInfoData.
        /// </summary>
        public Hashtable SessionInfoData
        {
            get{return m_SessionInfoData;}
            set{m_SessionInfoData = value;}
        }
	}
}
