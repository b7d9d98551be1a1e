/*
 * Sends commands to a device over a TCP session and handles its replies: logout, file deletion,
 * transfer abort, error readout, error clearing and extended auth info. Each Req method encodes an
 * escape-sequence command as UTF-8, sends it with SendWDAT, asks for a reply of a given size with
 * SendRREQ, records a STATUS_REQ_ value in m_dwStatus and calls Wait_For_Recive. The matching Res
 * method runs the reply through AnalyzeResData and moves m_dwStatus on; replies it does not
 * recognise leave m_dwStatus unchanged. On a failed reply, the status in force is saved in
 * m_dwErrTimeStatus before STATUS_ERR_OCCURRED is set, and ResDevErrorCode and ResClearErrors
 * switch on that saved value to choose the state to resume. Messages go out through LogEvent, and
 * m_strLastErrorMsg keeps the latest error text.
 */
using sdDebugFile;
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net.Security;
using System.Security.Authentication;
using System.Text;
using Microsoft.Win32;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SD_TCP
{
	public partial class SD_TCP : System.ComponentModel.Component
	{
		/// <summary>
		/// Builds the delete command from the dwDocID of the entry at m_stCurrentDocument in
		/// m_lstDocInfo, so that index must be valid when this is called.
		/// </summary>
		private void ReqDelFile()
		{
			var oEncoding = System.Text.Encoding.UTF8;
			var sendbuf = oEncoding.GetBytes((szEsc + "*h" + m_lstDocInfo[m_stCurrentDocument].dwDocID + "X"));
			// cmd is a byte-for-byte copy of sendbuf; every Req method here builds its command
			// this way before calling SendWDAT.
			var cmd = new byte[sendbuf.Length];
			Array.Copy(sendbuf, 0, cmd, 0, sendbuf.Length);

			this.SendWDAT(cmd, COMMAND_DELETEDOC);
			this.SendRREQ(25);
			// The status is set after both sends and just before waiting, as in the other Req
			// methods.
			m_dwStatus = STATUS_REQ_DELFILE;
		    Wait_For_Recive();
		}

		private void ResDelFile(byte[] lpBuf, int nBufLen)
		{
			bool bDelete = false;
			var oEncoding = System.Text.Encoding.UTF8;
			// n counts decoded characters, not bytes, so a multi-byte character counts once and
			// sEnc holds the whole decoded reply.
			int n = oEncoding.GetString(lpBuf).Length; //***Ver.2.21 In the Asian language environment, a byte does not fit by Unicode. 
			var sEnc = oEncoding.GetString(lpBuf).Substring(0, n);

			var sAnl = AnalyzeResData(sEnc); //Analysis of the RDAT.

			if (sAnl == "1")
			{
				string Msg;
				Msg = GetBoxName() + "Delete File";

				LogEventArgs LogArgs = new LogEventArgs();
				LogArgs.sLogData = Msg;
				LogEvent(this, LogArgs);

				// complete
				m_dwStatus = STATUS_FIN_DELFILE;
				bDelete = true;		//2012/06/20
			}
			else if (sAnl == "0")
			{
				// The status in force is kept so the error handlers can later resume from it.
				m_dwErrTimeStatus = m_dwStatus;
				m_dwStatus = STATUS_ERR_OCCURRED;
			}
			else
			{
				// Any other analysis result returns without raising DelFileEvent and leaves
				// m_dwStatus as it was.
				return;
			}

			// complete
			var stDelFileEventArgs = new DelFileEventArgs();
			// DelFileEvent fires for both "1" and "0"; bDelete tells them apart, and lErrorCode
			// passes on m_dwGetFileErr as left by the get-file handling.
			stDelFileEventArgs.lErrorCode = m_dwGetFileErr;
			stDelFileEventArgs.sSaveFilePath = m_szSaveFilePath;
			stDelFileEventArgs.bDelete = bDelete;    //2012/06/20
			DelFileEvent(this, stDelFileEventArgs);
		}

		private void ReqAbortTrans()
		{
			var oEncoding = System.Text.Encoding.UTF8;
			var sendbuf = oEncoding.GetBytes(szEsc + "*h0E");
			var cmd = new byte[sendbuf.Length];
			Array.Copy(sendbuf, 0, cmd, 0, sendbuf.Length);

			this.SendWDAT(cmd, COMMAND_ABORTTRANS);
			this.SendRREQ(25);

			// The abort is logged as soon as it is sent, before any reply arrives.
			string Msg;
			Msg = GetBoxName() + "Abort Transfer";

			LogEventArgs LogArgs = new LogEventArgs();
			LogArgs.sLogData = Msg;
			LogEvent(this, LogArgs);

			m_dwStatus = STATUS_REQ_ABORTTRANS;
		    Wait_For_Recive();
		}

		private void ResAbortTrans(byte[] lpBuf, int nBufLen)
		{
			var oEncoding = System.Text.Encoding.UTF8;
			int n = oEncoding.GetString(lpBuf).Length; //***Ver.2.21 In the Asian language environment, a byte does not fit by Unicode. 
			var sEnc = oEncoding.GetString(lpBuf).Substring(0, n);

			var sAnl = AnalyzeResData(sEnc); // Analysis of the RDAT.

			// It is revealed that a respond came back.
			if (sAnl != "1" && sAnl != "0")
			{
				return;
			}

			// complete
			m_dwStatus = STATUS_STOP;
		}

		private void ReqLogoutBox()
		{
			var oEncoding = System.Text.Encoding.UTF8;
			var sendbuf = oEncoding.GetBytes(szEsc + "*h-1B");
			var cmd = new byte[sendbuf.Length];
			Array.Copy(sendbuf, 0, cmd, 0, sendbuf.Length);
            // Logout is sent under COMMAND_SETBOXNUM, and the reply size requested is 25.
            this.SendWDAT(cmd, COMMAND_SETBOXNUM);
            this.SendRREQ(25);

			m_dwStatus = STATUS_REQ_BOXLOGOUT;
            Wait_For_Recive();
		}

		private void ResLogoutBox(byte[] lpBuf, int nBufLen)
		{
			var oEncoding = System.Text.Encoding.UTF8;
			int n = oEncoding.GetString(lpBuf).Length; //***Ver.2.21 In the Asian language environment, a byte does not fit by Unicode. 
			var sEnc = oEncoding.GetString(lpBuf).Substring(0, n);

			var sAnl = AnalyzeResData(sEnc); //Analysis of the RDAT.

			// Only "1" clears m_bBoxLogin; other results besides "0" leave both the flag and the
			// status unchanged.
			if (sAnl == "1")
			{
				m_dwStatus = STATUS_FIN_BOXLOGOUT;
				m_bBoxLogin = false;
			}
			else if (sAnl == "0")
			{
				// The literal 4 is used here as a status value, as in several other handlers.
				m_dwStatus = 4;

				string Msg;
				Msg = GetBoxName() + "BoxLogout Error";

				// The debug file is written only when m_bDebugFile is set; the log event and
				// m_strLastErrorMsg are updated either way.
				if (m_bDebugFile)
				{
					DebugFile.WriteDebugFile1(m_strInstallDir, Msg, _sHostName);      //***Ver.2.32 Machine name addition.
				}

				LogEventArgs LogArgs = new LogEventArgs();
				LogArgs.sLogData = Msg;
				LogEvent(this, LogArgs);

				m_strLastErrorMsg = Msg;

			}
			
		}

		private void ReqLogoutAccount()
		{
			var oEncoding = System.Text.Encoding.UTF8;
			var sendbuf = oEncoding.GetBytes(szEsc + "*w-1A");
			var cmd = new byte[sendbuf.Length];
			Array.Copy(sendbuf, 0, cmd, 0, sendbuf.Length);

			// Account logout is sent under COMMAND_ACNTLOGIN, and the reply size requested is 15.
			this.SendWDAT(cmd, COMMAND_ACNTLOGIN);
            this.SendRREQ(15);

			m_dwStatus = STATUS_REQ_ACNTLOGOUT;
		    Wait_For_Recive();
		}

		private void ResLogoutAccount(byte[] lpBuf, int nBufLen)
		{
			var oEncoding = System.Text.Encoding.UTF8;
			int n = oEncoding.GetString(lpBuf).Length; //***Ver.2.21 In the Asian language environment, a byte does not fit by Unicode. 
			var sEnc = oEncoding.GetString(lpBuf).Substring(0, n);

			var sAnl = AnalyzeResData(sEnc); //Analysis of the RDAT.

			// Same pattern as ResLogoutBox, but it clears m_bAccountLogin and ends in
			// STATUS_FIN_ACNTLOGOUT.
			if (sAnl == "1")
			{
				m_dwStatus = STATUS_FIN_ACNTLOGOUT;
				m_bAccountLogin = false;
			}
			else if (sAnl == "0")
			{
				m_dwStatus = 4;

				string Msg;
				Msg = GetBoxName() + "AccountLogout Error";

				if (m_bDebugFile)
				{
                    DebugFile.WriteDebugFile1(m_strInstallDir, Msg, _sHostName);      //***Ver.2.32 Machine name addition.
				}

				LogEventArgs LogArgs = new LogEventArgs();
				LogArgs.sLogData = Msg;
				LogEvent(this, LogArgs);

				m_strLastErrorMsg = Msg;
			}
		}

		private void ReqLogoutUser2()
		{
			var oEncoding = System.Text.Encoding.UTF8;
			var sendbuf = oEncoding.GetBytes(szEsc + "*w-1U");
			var cmd = new byte[sendbuf.Length];
			Array.Copy(sendbuf, 0, cmd, 0, sendbuf.Length);

			this.SendWDAT(cmd, COMMAND_USERLOGIN2);
            this.SendRREQ(15);

			m_dwStatus = STATUS_REQ_USERLOGOUT2;
		    Wait_For_Recive();
		}

		private void ResLogoutUser2(byte[] lpBuf, int nBufLen)
		{
			var oEncoding = System.Text.Encoding.UTF8;
			int n = oEncoding.GetString(lpBuf).Length; //***Ver.2.21 In the Asian language environment, a byte does not fit by Unicode. 
			var sEnc = oEncoding.GetString(lpBuf).Substring(0, n);

			var sAnl = AnalyzeResData(sEnc); //Analysis of the RDAT.

			// Both "1" and "0" end in status 4; only "1" clears m_bUserLogin, and the error path
			// writes no debug file.
			if (sAnl == "1")
			{
				m_dwStatus = 4;
				m_bUserLogin = false;
			}
			else if (sAnl == "0")
			{
				m_dwStatus = 4;

				string Msg;
				Msg = GetBoxName() + "UserLogout Error";

				LogEventArgs LogArgs = new LogEventArgs();
				LogArgs.sLogData = Msg;
				LogEvent(this, LogArgs);

				m_strLastErrorMsg = Msg;
			}
		}

		private void ReqLogoutUser()
		{
			var oEncoding = System.Text.Encoding.UTF8;
			var sendbuf = oEncoding.GetBytes(szEsc + "*w-1L");
			var cmd = new byte[sendbuf.Length];
			Array.Copy(sendbuf, 0, cmd, 0, sendbuf.Length);

			this.SendWDAT(cmd, COMMAND_USERLOGIN);
            this.SendRREQ(15);

			m_dwStatus = STATUS_REQ_USERLOGOUT;
		    Wait_For_Recive();
		}

		private void ResLogoutUser(byte[] lpBuf, int nBufLen)
		{
			var oEncoding = System.Text.Encoding.UTF8;
			int n = oEncoding.GetString(lpBuf).Length; //***Ver.2.21 In the Asian language environment, a byte does not fit by Unicode. 
			var sEnc = oEncoding.GetString(lpBuf).Substring(0, n);

			var sAnl = AnalyzeResData(sEnc); //Analysis of the RDAT.

			// Same handling as ResLogoutUser2; only the request that preceded it differs.
			if (sAnl == "1")
			{
				m_dwStatus = 4;
				m_bUserLogin = false;
			}
			else if (sAnl == "0")
			{
				m_dwStatus = 4;

				string Msg;
				Msg = GetBoxName() + "UserLogout Error";

				LogEventArgs LogArgs = new LogEventArgs();
				LogArgs.sLogData = Msg;
				LogEvent(this, LogArgs);

				m_strLastErrorMsg = Msg;
			}
		}

		private void ReqCustomizedLogout()
		{
			var oEncoding = System.Text.Encoding.UTF8;
			var sendbuf = oEncoding.GetBytes(szEsc + "*w-1C");
			var cmd = new byte[sendbuf.Length];
			Array.Copy(sendbuf, 0, cmd, 0, sendbuf.Length);

			this.SendWDAT(cmd, COMMAND_CUSTOMIZEDLOGIN);
            // The reply size requested here is PACKET_SIZE_CUSTOMIZEDLOGIN, not a fixed number.
            this.SendRREQ(PACKET_SIZE_CUSTOMIZEDLOGIN);

			m_dwStatus = STATUS_REQ_CUSTOMIZEDLOGOUT;
		    Wait_For_Recive();
		}

		private void ResCustomizedLogout(byte[] lpBuf, int nBufLen)
		{
			//***Ver.2.21 In the Asian language environment, a byte does not fit by Unicode. 
            var oEncoding = System.Text.Encoding.UTF8;
			int n = oEncoding.GetString(lpBuf).Length;
			var sEnc = oEncoding.GetString(lpBuf).Substring(0, n);

			var sAnl = AnalyzeResData(sEnc); 
		    string Msg;
			LogEventArgs LogArgs;
		    // "N" is the failure reply; any other result is read as a number.
		    switch (sAnl)
		    {
		        case "N":
		            m_dwStatus = 4;
		            Msg = GetBoxName() + "CustomizedLogout Error";

		            LogArgs = new LogEventArgs();
		            LogArgs.sLogData = Msg;
		            LogEvent(this, LogArgs);

		            m_strLastErrorMsg = Msg;
		            return;
		        default:
		        {
		            int nKindOfID;
		            // A failed parse leaves 0, so "0" and any non-numeric result both return with
		            // the status unchanged.
		            int.TryParse(sAnl, out nKindOfID);
		            if (nKindOfID == 0)
		            {
		                return;
		            }

		            int index1 = sEnc.IndexOf("W");
		            // Reads the raw byte that follows the first 'W'. index1 is a character
		            // position used as a byte offset, so the two line up only when the text before
		            // it is single-byte.
		            Byte byStatus = lpBuf[index1 + 1];

		            // Status byte 3 clears m_bCustomizedLogin, 1 and 2 only log a message, and any
		            // other value returns with nothing changed.
		            if (byStatus == 3)
		            {
		                m_bCustomizedLogin = false;
		                Msg = GetBoxName() + "CustomizedLogin Success";
		            }
		            else if (byStatus == 1)
		            {
		                Msg = GetBoxName() + "CustomizedLogout Error";
		            }
		            else if (byStatus == 2)
		            {
		                Msg = GetBoxName() + "Server Connection Error";
		            }
		            else
		            {
		                return;
		            }

		            // The 1 and 2 outcomes are logged but, unlike "N", do not set
		            // m_strLastErrorMsg.
		            LogArgs = new LogEventArgs();
		            LogArgs.sLogData = Msg;
		            LogEvent(this, LogArgs);

		            m_dwStatus = 4;

		            break;
		        }
		    }
		}

		private void ReqDevErrorCode()
		{
			var oEncoding = System.Text.Encoding.UTF8;
			// The number 259 is concatenated as decimal text between "*s" and "E".
			var sendbuf = oEncoding.GetBytes(szEsc + "*s" + 259 + "E");
			var cmd = new byte[sendbuf.Length];
			Array.Copy(sendbuf, 0, cmd, 0, sendbuf.Length);

			this.SendWDAT(cmd, COMMAND_READCURERRNUM);
            this.SendRREQ(25);

			m_dwStatus = STATUS_REQ_ERR;
		    Wait_For_Recive();
		}

		private void ResDevErrorCode(byte[] lpBuf, int nBufLen)
		{
			var oEncoding = System.Text.Encoding.UTF8;
			int n = oEncoding.GetString(lpBuf).Length; //***Ver.2.21 In the Asian language environment, a byte does not fit by Unicode. 
			var sEnc = oEncoding.GetString(lpBuf).Substring(0, n);

			var sAnl = AnalyzeResData(sEnc); //Analysis of the RDAT.

			if (sAnl == "")
			{
				return;
			}

			// "N" maps to -2 and numeric text maps to its value. For example "123" gives 123,
			// while "0" or unparsable text give -1.
			int nErrCode;
			if (sAnl == "N")
			{
				nErrCode = -2;
			}
			else
			{
				int.TryParse(sAnl, out nErrCode);
				if (nErrCode == 0)
				{
					nErrCode = -1;
				}
			}
			m_nLastErrorCode = nErrCode;

			// Log 
			WriteErrLog(nErrCode);
			
			// Any real error code ends in STATUS_FIN_ERR; only -2, which means no error is
			// pending, goes on to resume.
			if (nErrCode != -2)
			{
				m_dwStatus = STATUS_FIN_ERR;
				return;
			}

			// The status starts as the saved one, so a saved value missing from the cases below is
			// simply restored.
			m_dwStatus = m_dwErrTimeStatus;
			switch (m_dwErrTimeStatus)
			{
				case 1:
					m_dwStatus = 2;
					break;

				case 3:
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
				case 10:
				case 11:
				case 12:
				case 13:
				case 14:
				case 20:
				case 21:
				case 22:
				case 23:
				case 24:
				case 25:
				case 34:
					m_dwStatus = 4;
					break;

				case 26:
				case 28:
				case 30:
					// For example, saved 26 with m_nLoginUser 3 and _nBoxType 2 gives
					// STATUS_FIN_PUBLIC, while m_nLoginUser 1 gives 4.
					if (m_nLoginUser == 0 || m_nLoginUser == 3)
					{
						if (_nBoxType == 1 || _nBoxType == 2)
						{
							m_dwStatus = STATUS_FIN_PUBLIC;			// finish
						}
						else
						{
							m_dwStatus = STATUS_FIN_USERLOGINTYPE;	// finish
						}
					}
					else
					{
						m_dwStatus = 4;
					}
					break;

				case 27:
				case 29:
				case 31:
				case 32:
				case 33:
				case 40:
				case 41:
				case 42:
				case 43:
				case 44:
				case 45:
				case 46:
				case 50:
				case 51:
				case 52:
				case 60:
				case 61:
				case 63:
				case 64:
				case 66:
				case 67:
				case 140:
				case 141:
				case 142:
				case 150:
				case 151:
				case 152:
				case 200:
				case 201:
					m_dwStatus = STATUS_STOP;
					break;

				case 62:
				case 65:
				case 70:
				case 71:
				case 72:
				case 73:
				case 74:
				case 75:
				case 76:
				case 77:
				case 78:
				case 79:
					m_dwStatus = STATUS_FIN_DELFILE;
					break;
				case 80:
				case 81:
				case 82:
				case 83:
					// Sends an abort at once and returns, leaving m_dwStatus at
					// STATUS_REQ_ABORTTRANS.
					ReqAbortTrans();
					return;

				case 90:
					if (nErrCode == -2)
					{
						// In case of "N", we confirm size of file dled.
						if (m_lstDocInfo[m_stCurrentDocument].dwFileSize != 0)
						{
							if (m_dwGetFileSize == m_lstDocInfo[m_stCurrentDocument].dwFileSize)
							{
								FinGetFile(0);
							}
							else
							{
								m_strLastErrorMsg = "File size error.";
								FinGetFile(7477);
								m_dwGetFileErr = 7477;
								if (m_bDebugFile)
								{
									DebugFile.WriteDebugFile1(m_strInstallDir, " ＊ファイルサイズエラー", _sHostName); //***Ver.2.32 Machine name addition.
								}
							}
						}
						else
						{
							// OK In case of no file size of the attribute data.
							FinGetFile(0);
						}
						// Every outcome of the size check ends in STATUS_FIN_GETFILE.
						m_dwStatus = STATUS_FIN_GETFILE;
					}
					else
					{
						if (nErrCode == -1)
						{
							// Unauthorization to present Error value is treated as an error.
							FinGetFile(7177);
							m_dwGetFileErr = 7177;
						}
						else
						{
							// Otherwise error
							FinGetFile(nErrCode);
							m_dwGetFileErr = nErrCode;
						}
						m_dwStatus = STATUS_FIN_DELFILE;
					}
					break;

				case 91:
					m_dwStatus = STATUS_FIN_DELFILE;
					break;
				case 92:
					m_dwStatus = STATUS_STOP;
					break;
				case 100:
					m_dwStatus = STATUS_FIN_DELFILE;
					break;
				case 120:
					// We need a process linked to the logout process.
					m_dwStatus = STATUS_FIN_ACNTLOGOUT;
					break;
				case 121:
				case 123:
				case 124:
				case 125:
				case 126:
				case 127:
					m_dwStatus = 4;
					break;
				default:
					break;
			}
		}


		/// <summary>
		/// Logs nErrCode with a label for the step that failed, using the status saved when the
		/// error was seen.
		/// </summary>
		private void WriteErrLog(int nErrCode)
		{
			string strErrCode;
			// -2 and -1 are the values ResDevErrorCode uses for "N" and for a zero or unparsable
			// code.
			if (nErrCode == -2)
			{
				strErrCode = "No Error";
			}
			else if (nErrCode == -1)
			{
				strErrCode = "ErrorCode: Unauthorization";
			}
			else
			{
				strErrCode = "ErrorCode: " + nErrCode;
			}

			string Msg;

			switch (m_dwErrTimeStatus)
			{
				case 26:
					Msg = "UserLogin ";
					break;

				case 28:
					Msg = "UserLogin2 ";
					break;

				case 30:
					Msg = "CustomizedLogin ";
					break;

				case 34:
					Msg = "SetUserDirectory ";
					break;

				case 32:
					Msg = "UserForbiddenFunction ";
					break;

				case 42:
					Msg = "AccountLogin ";
					break;
				case 44:
					Msg = "AccountForbiddenFunction ";
					break;

				case 50:
					Msg = "BoxLogin ";
					break;

				case 52:
					Msg = "BoxLogin(POD) ";
					break;

				case 60:
					Msg = "TCP FileList ";
					break;

				case 70:
					Msg = "SetDocument ";
					break;

				case 72:
					Msg = "SetDocument2 ";
					break;

				case 74:
					Msg = "SetPage ";
					break;

				case 76:
					Msg = "SetFormat ";
					break;

				case 80:
					Msg = "DataSize ";
					break;

				case 82:
					Msg = "DataSize2 ";
					break;

				case 90:
					Msg = "GetFile ";
					break;

				case 100:
					Msg = "Delete File ";
					break;

				case 140:
				case 141:
					Msg = "GetExAuthInfo ";
					break;

				case 150:
				case 151:
					Msg = "GetMidAuthInfo ";
					break;

				// Any saved status not listed gets no step label.
				default:
					Msg = "";
					break;
			}

        	// For example, saved status 42 with code 123 logs GetBoxName() followed by
        	// "AccountLogin ErrorCode: 123".
        	Msg = GetBoxName() + Msg + strErrCode;
			LogEventArgs LogArgs = new LogEventArgs();

			LogArgs.sLogData = Msg;
			LogEvent(this, LogArgs);

			if (nErrCode != -2)
			{
				// No message is kept when there is no error, and none for code 90001 during step
				// 50.
				if (m_dwErrTimeStatus != 50 || nErrCode != 90001)
				{
					m_strLastErrorMsg = Msg;
				}
			}

		}
		private void ReqClearErrors()
		{
			var oEncoding = System.Text.Encoding.UTF8;
			var sendbuf = oEncoding.GetBytes(szEsc + "*oE");
			var cmd = new byte[sendbuf.Length];
			Array.Copy(sendbuf, 0, cmd, 0, sendbuf.Length);

			// The reply size requested is 25.
			this.SendWDAT(cmd, COMMAND_CLEARERRORS);
            this.SendRREQ(25);

			m_dwStatus = STATUS_REQ_CLEARERRS;
		    Wait_For_Recive();
		}

		private void ResClearErrors(byte[] lpBuf, int nBufLen)
		{
			var oEncoding = System.Text.Encoding.UTF8;
			// Here nBufLen is taken as a character count, so it must not exceed the decoded length
			// or Substring throws.
			var sEnc = oEncoding.GetString(lpBuf).Substring(0, nBufLen);

			var sAnl = AnalyzeResData(sEnc); //Analysis of the RDAT.

			if (sAnl != "1" && sAnl != "0")
			{
			    return;
			}

			// Same mapping as in ResDevErrorCode, with two differences: 31 is not in the stop
			// list, so it keeps the saved status, and in case 90 a zero expected size does not
			// call FinGetFile.
			m_dwStatus = m_dwErrTimeStatus;
			switch (m_dwErrTimeStatus)
			{
				case 1:
					m_dwStatus = 2;
					break;

				case 3:
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
				case 10:
				case 11:
				case 12:
				case 13:
				case 14:
				case 20:
				case 21:
				case 22:
				case 23:
				case 24:
				case 25:
				case 34:
					m_dwStatus = 4;
					break;

				case 26:
				case 28:
				case 30:
					if (m_nLoginUser == 0 || m_nLoginUser == 3)
					{
						if (_nBoxType == 1 || _nBoxType == 2)
						{
							m_dwStatus = STATUS_FIN_PUBLIC;	// finish
						}
						else
						{
							m_dwStatus = STATUS_FIN_USERLOGINTYPE;	// finish
						}
					}
					else
					{
						m_dwStatus = 4;
					}
					break;

				case 27:
				case 29:
				case 32:
				case 33:
				case 40:
				case 41:
				case 42:
				case 43:
				case 44:
				case 45:
				case 46:
				case 50:
				case 51:
				case 52:
				case 60:
				case 61:
				case 63:
				case 64:
				case 66:
				case 67:
				case 140:
				case 141:
				case 142:
				case 150:
				case 151:
				case 152:
				case 200:
				case 201:
					m_dwStatus = STATUS_STOP;
					break;

				case 62:
				case 65:
				case 70:
				case 71:
				case 72:
				case 73:
				case 74:
				case 75:
				case 76:
				case 77:
				case 78:
				case 79:
					m_dwStatus = STATUS_FIN_DELFILE;
					break;
				case 80:
				case 81:
				case 82:
				case 83:
					this.ReqAbortTrans();
					return;

				case 90:
					// Tests m_nLastErrorCode, as stored by ResDevErrorCode, because this reply
					// carries no error code.
					if (m_nLastErrorCode == -2)
					{
						// In case of "N", we confirm size of file dled.
						if (m_lstDocInfo[m_stCurrentDocument].dwFileSize != 0)
						{
							if (m_dwGetFileSize == m_lstDocInfo[m_stCurrentDocument].dwFileSize)
							{
								FinGetFile(0);
							}
							else
							{
								m_strLastErrorMsg = "File size error.";
								FinGetFile(7477);
								m_dwGetFileErr = 7477;
								if (m_bDebugFile)
								{
									DebugFile.WriteDebugFile1(m_strInstallDir, " ＊ファイルサイズエラー", _sHostName);     //***Ver.2.32 Machine name addition.
								}
							}
						}
						m_dwStatus = STATUS_FIN_GETFILE;
					}
					else
					{
						if (m_nLastErrorCode == -1)
						{
							// Unauthorization to present Error value is treated as an error.
							FinGetFile(7177);
							m_dwGetFileErr = 7177;
						}
						else
						{
							// Otherwise error
							FinGetFile(m_nLastErrorCode);
							m_dwGetFileErr = m_nLastErrorCode;
						}
						m_dwStatus = STATUS_FIN_DELFILE;
					}
					break;

				case 91:
					m_dwStatus = STATUS_FIN_DELFILE;
					break;
				case 92:
					m_dwStatus = STATUS_STOP;
					break;
				case 100:
					m_dwStatus = STATUS_FIN_DELFILE;
					break;
				case 120:
					// We need a process linked to the logout process.
					m_dwStatus = STATUS_FIN_ACNTLOGOUT;
					break;
				case 121:
				case 123:
				case 124:
				case 125:
				case 126:
				case 127:
					m_dwStatus = 4;
					break;
				default:
					break;
			}
			// A "1" reply resets the stored code to -2. Cases 80 to 83 return before this point,
			// so they keep the old code.
			if (sAnl == "1")
			{
				m_nLastErrorCode = -2;
			}
		}

		/// <summary>
		/// Closes whichever stream is active and then the socket, logs which operation stopped, and
		/// sets status 2.
		/// </summary>
		private void SocketClose() 
		{
			if (pTcpSock != null) 
			{
				if (m_bSSLConn == true) 
				{
					SSLStream.Close();
				}
				if (m_bNonSSL == true) 
				{
					NetStream.Close();
				}
				// pTcpSock is closed but not set to null here; Cleanup does that.
				pTcpSock.Close();
			}

			string Msg;
		
			// m_nOperation 1 and 2 pick their own messages, and every other value logs the
			// mid-auth screen message.
			if (m_nOperation == 1) {
			    Msg = GetBoxName() + "Stop Get File";
			}
		    else if (m_nOperation == 2) {
		        Msg = GetBoxName() + "Stop GetExAuthSvrInfo";
		    }
		    else {
		        Msg = GetBoxName() + "Stop GetMidAuthScreenInfo";
		    }
			LogEventArgs LogArgs = new LogEventArgs();
			LogArgs.sLogData = Msg;
			LogEvent(this, LogArgs);

			m_dwStatus = 2;
		}

		/// <summary>
		/// Releases the socket and resets m_nOperation and m_dwStatus to 0. StopEvent is raised
		/// only for operation 1, and this check runs before m_nOperation is cleared.
		/// </summary>
		private void Cleanup() 
		{
			if (pTcpSock != null)
			{
				pTcpSock.Close();
				pTcpSock = null;
			}

			if (m_nOperation == 1)
			{
				System.EventArgs LogArgs = new System.EventArgs();
				StopEvent(this, LogArgs);
			}

			m_nOperation  = 0;
			m_dwStatus    = 0;
		}

		private void ReqExAuthInfo() 
		{
			var oEncoding = System.Text.Encoding.UTF8;
			// The command embeds PACKET_RESID_GETEXAUTHINFO between "*s" and "U", and the reply
			// size requested is 15.
			var sendbuf = oEncoding.GetBytes(szEsc + "*s" + PACKET_RESID_GETEXAUTHINFO + "U");
			var cmd = new byte[sendbuf.Length];
			Array.Copy(sendbuf, 0, cmd, 0, sendbuf.Length);

			this.SendWDAT(cmd, COMMAND_GETEXAUTHINFO);
            this.SendRREQ(15);

			m_dwStatus = STATUS_REQ_EXAUTHINFO;
		    Wait_For_Recive();
		}

		/// <summary>
		/// Handles the first reply: it reads the total byte count, sets up m_pExAuthInfo with a
		/// 4-byte record-count header, stores the bytes that already arrived, and requests the
		/// rest.
		/// </summary>
		private void ReqExAuthInfo_2nd(byte[] lpBuf, int nBufLen)
		{
			var oEncoding = System.Text.Encoding.UTF8;
			var sEnc = oEncoding.GetString(lpBuf).Substring(0, nBufLen);

			var sAnl = AnalyzeResData(sEnc); //Analysis of the RDAT.
			if (sAnl == "")
			{
				return;
			}

			if (sAnl == "N")
			{
				m_dwErrTimeStatus = m_dwStatus;
				m_dwStatus = STATUS_ERR_OCCURRED;
				return;
			}

			// Get numbers of information  
			int index;
			int nTotal;
			int nPacketNum;
				
			int.TryParse(sAnl, out nTotal);
			// Records are 35 bytes each. For example, nTotal 70 gives 2 records, while nTotal 34
			// gives 0 and stops in status 4.
			nPacketNum = nTotal / 35;
				
			if (nPacketNum == 0)
			{
				m_dwStatus = 4;
				return;
			}
			
			// This rejects negative totals and keeps nTotal + 4 from overflowing when the buffer
			// is allocated.
			if (nTotal < 0 || nTotal > int.MaxValue - 4)
			{
				m_dwStatus = 4;
				return;
			}
			
			index = sEnc.IndexOf('W');
			if (index == -1)
			{
				m_dwStatus = 4;
				return;
			}

			// nLen is the number of payload bytes after 'W' in this reply. For example, nBufLen 30
			// with 'W' at index 9 gives 20.
			var nLen = nBufLen - (index + 1);
			if (nLen < 0 || nLen > nTotal || index + 1 + nLen > lpBuf.Length)
			{
				m_dwStatus = 4;
				return;
			}
				
			// Layout: bytes 0 to 3 hold nPacketNum as produced by BitConverter, and the payload
			// follows from offset 4.
			m_pExAuthInfo = new Byte[nTotal + 4];

			//log
			var Msg = "******* ReqExAuthInfo_2ndログ出力 ********";
			
			LogEventArgs LogArgs = new LogEventArgs();
			LogArgs.sLogData = Msg;

			LogEvent(this, LogArgs);

			Msg = "nAllSize:" + nTotal;
			LogArgs.sLogData = Msg;
			LogEvent(this, LogArgs);

			// Concatenating an array with a string logs its type name, not its contents.
			Msg = "m_pExAuthInfo:" + m_pExAuthInfo;
			LogArgs.sLogData = Msg;
			LogEvent(this, LogArgs);

			Array.Copy(BitConverter.GetBytes((uint)nPacketNum), 0, m_pExAuthInfo, 0, 4);
			m_nIndexExAuthInfo = 4;
			// Continuing the example, 20 bytes go to offsets 4 to 23 and m_nIndexExAuthInfo
			// becomes 24.
			Array.Copy(lpBuf, index + 1, m_pExAuthInfo, m_nIndexExAuthInfo, nLen);
			m_nIndexExAuthInfo += nLen;

			// Requests what is still missing, which is 50 bytes when nTotal is 70 and nLen is 20.
			SendRREQ(nTotal - nLen);	// Request the remaining data size.
			m_dwStatus = STATUS_REQ_EXAUTHINFO_2ND;
		    Wait_For_Recive();
		}

		/// <summary>
		/// Appends each later reply to m_pExAuthInfo until the byte count matches the record count
		/// in the header, then raises FinGetExAuthInfo.
		/// </summary>
		private void ResExAuthInfo_2nd(byte[] lpBuf, int nBufLen)
		{
			// An empty reply, or one that does not fit the remaining space, is logged as unknown
			// and stops the session.
			if (nBufLen <= 0)
			{
				string Msg;
				Msg = "Receive RDAT";
				Msg = GetBoxName() + Msg;
				Msg = Msg + " [Unknown] / ";
				Msg = Msg + MethodBase.GetCurrentMethod().Name;

				LogEventArgs  LogArgs = new LogEventArgs();
				LogArgs.sLogData = Msg;
				LogEvent(this, LogArgs);

				m_dwStatus = STATUS_STOP;
				return;
			}

			if (m_pExAuthInfo == null || nBufLen > lpBuf.Length || nBufLen > m_pExAuthInfo.Length - m_nIndexExAuthInfo)
			{
				string Msg;
				Msg = "Receive RDAT";
				Msg = GetBoxName() + Msg;
				Msg = Msg + " [Unknown] / ";
				Msg = Msg + MethodBase.GetCurrentMethod().Name;

				LogEventArgs  LogArgs = new LogEventArgs();
				LogArgs.sLogData = Msg;
				LogEvent(this, LogArgs);

				m_dwStatus = STATUS_STOP;
				return;
			}

			Array.Copy(lpBuf, 0, m_pExAuthInfo, m_nIndexExAuthInfo, nBufLen);
			m_nIndexExAuthInfo += nBufLen;
			
			// Reads only the low two bytes of the 4-byte header, which holds the count as long as
			// it is 65535 or less on a little-endian machine.
			int saveReceiveNum = BitConverter.ToUInt16(m_pExAuthInfo, 0);
			// The data is complete when 4 + count * 35 bytes are held; for 2 records that is 74.
			if (saveReceiveNum * 35 + 4 != m_nIndexExAuthInfo)
			{
				ReqAgain(saveReceiveNum * 35 - m_nIndexExAuthInfo);		// Receive request for the remaining rows.
				return;
			}

			FinGetExAuthInfoEventArgs stExAuthInfo = new FinGetExAuthInfoEventArgs();
			// The event receives the m_pExAuthInfo array itself, header included. Only the write
			// index is reset afterwards, so the array still holds the data.
			stExAuthInfo.bySuccess = m_pExAuthInfo;
			FinGetExAuthInfo(this, stExAuthInfo);
			m_nIndexExAuthInfo = 0;
			m_dwStatus = STATUS_FIN_EXAUTHINFO;
		}

		/// <summary>
		/// Closes and drops the local file and its write buffer. It returns false only when Close
		/// throws IOException; other exceptions propagate and leave both fields set.
		/// </summary>
		private bool CloseLocalFile() 
		{
			try
			{
				if (m_pLocalFile != null)
				{
					m_pLocalFile.Close();
				}
			}
			catch (System.IO.IOException)
			{
				// The fields are dropped even when Close fails, so a later call does not try to
				// close the same file again.
				if (m_pLocalFile != null)
				{
					m_pLocalFile = null;
				}
				if (m_pWriteBuf != null)
				{
					m_pWriteBuf = null;
				}
				return false;
			}

			if (m_pLocalFile != null)
			{
				m_pLocalFile = null;
			}
			if (m_pWriteBuf != null)
			{
				m_pWriteBuf = null;
			}
			return true;
		}
	}
}
