/*
 * Frames and exchanges packets with a remote device over TCP, directly or through SSL. Every
 * packet starts with a 12-byte header of three 32-bit values: signature, total length including
 * the header, and packet ID. SendWDAT and SendRREQ build outgoing packets and pass them to
 * SendPacket, which writes to SSLStream or NetStream depending on m_bSSLConn. Wait_For_Recive
 * reads into a growing buffer and calls AnlzRecvData after each read; AnlzRecvData parses the
 * header into the shared dwSignature/dwSize/dwID fields, sets how many bytes to read next, and
 * copies an RDAT payload into m_lpRecvBuf. Timeouts and user cancel go through OnTimer, which
 * moves m_dwStatus to its next state and fires result events.
 */
#region Using Directives

using System;
using System.Net.Security;
using System.Net.Sockets;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
#endregion

namespace SD_TCP
{
	public partial class SD_TCP : Component
	{
		/// <summary>
		/// Sends the whole of Send_St as a packet with ID 1 and returns SendPacket's result. It
		/// overwrites the dwSignature, dwSize and dwID fields that the receive path also uses.
		/// </summary>
		private bool SendWDAT(byte[] Send_St, string strCommand)
		{
			//signaturesが"MT_BIZHUB_T40"でFAXTransferType=1、Box=0の時は9を入れる
			//それ以外は3を入れる
			Encoding utfEnc = Encoding.UTF8;
			if ( (_sCode == PACKET_SIGNATURE_STRING_CODE_T40) &&
				(_lFAXTransferType == 1) &&
				(_lBoxNo == 0))
				this.dwSignature = 9;
			else
				this.dwSignature = 3;
			LogEventArgs args = new LogEventArgs();
			args.sLogData = "APP ID[" + this.dwSignature + "]code[" + _sCode +"]FAXTransferType[" + _lFAXTransferType + "]BOX[" + _lBoxNo + "]" ;
			LogEvent(this,args);

			// The length field counts the 12 header bytes too, so a 100-byte payload gives dwSize
			// 112 and a 112-byte buffer.
			this.dwSize = 12 + (uint)Send_St.Length;
			this.dwID = 1;
			byte[] lpBuf = new byte[this.dwSize];
			int nBufLen = 0;
			// BitConverter writes each field in the machine's byte order, and AnlzRecvData reads
			// headers back the same way.
			Array.Copy(BitConverter.GetBytes(this.dwSignature), 0, lpBuf, nBufLen, 4);
			nBufLen += 4;
			Array.Copy(BitConverter.GetBytes(this.dwSize), 0, lpBuf, nBufLen, 4);
			nBufLen += 4;
			Array.Copy(BitConverter.GetBytes(this.dwID), 0, lpBuf, nBufLen, 4);
			nBufLen += 4;
			Array.Copy(Send_St, 0, lpBuf, nBufLen, Send_St.Length);
			if(m_bDebugFile)
			{
				// The debug file records only the command label, not the packet bytes.
				DebugFile.WriteDebugFile1(m_strInstallDir, strCommand, _sHostName);
			}
			bool rc = SendPacket(lpBuf, (int)this.dwSize, "WDAT " + strCommand);
			return rc;
		}
		/// <summary>
		/// Same framing as the other overload, but only the first nSize bytes of lpData are sent.
		/// lpData must hold at least nSize bytes, or Array.Copy throws.
		/// </summary>
		private bool SendWDAT(byte[] lpData, int nSize, string strCommand)
		{
			//signaturesが"MT_BIZHUB_T40"でFAXTransferType=1、Box=0の時は9を入れる
			//それ以外は3を入れる
			Encoding utfEnc = Encoding.Unicode;

			if ( (_sCode == PACKET_SIGNATURE_STRING_CODE_T40) &&
				(_lFAXTransferType == 1) &&
				(_lBoxNo == 0))
				this.dwSignature = 9;
			else
				this.dwSignature = 3;
			LogEventArgs args = new LogEventArgs();
			args.sLogData = "APP ID[" + this.dwSignature + "]code[" + _sCode +"]FAXTransferType[" + _lFAXTransferType + "]BOX[" + _lBoxNo + "]";
			LogEvent(this,args);

			// For example, nSize 40 gives dwSize 52: 12 header bytes followed by the 40 data
			// bytes.
			this.dwSize = (uint)(12 + nSize);
			this.dwID = 1;
			byte[] lpBuf = new byte[this.dwSize];
			int nBufLen = 0;
			Array.Copy(BitConverter.GetBytes(this.dwSignature), 0, lpBuf, nBufLen, 4);
			nBufLen += 4;
			Array.Copy(BitConverter.GetBytes(this.dwSize), 0, lpBuf, nBufLen, 4);
			nBufLen += 4;
			Array.Copy(BitConverter.GetBytes(this.dwID), 0, lpBuf, nBufLen, 4);
			nBufLen += 4;
			Array.Copy(lpData, 0, lpBuf, nBufLen, nSize);
			if(m_bDebugFile)
			{
				DebugFile.WriteDebugFile1(m_strInstallDir, strCommand, _sHostName);
			}

			bool rc = SendPacket(lpBuf, (int)this.dwSize, "WDAT " + strCommand);
			return rc;
		}
		/// <summary>
		/// Sends a packet with ID 2 whose only payload is dwReqSize, using the same signature
		/// choice as SendWDAT.
		/// </summary>
		private bool SendRREQ(int dwReqSize)
		{
			Encoding utfEnc = Encoding.UTF8;

			//signaturesが"MT_BIZHUB_T40"でFAXTransferType=1、Box=0の時は9を入れる
			//それ以外は3を入れる
			if ( (_sCode == PACKET_SIGNATURE_STRING_CODE_T40) &&
				(_lFAXTransferType == 1) &&
				(_lBoxNo == 0))
			this.dwSignature = 9;
			else
				this.dwSignature = 3;
			LogEventArgs args = new LogEventArgs();
			args.sLogData = "APP ID[" + this.dwSignature + "]code[" + _sCode +"]FAXTransferType[" + _lFAXTransferType + "]BOX[" + _lBoxNo + "]";
			LogEvent(this,args);


			// Fixed length of 16: the 12-byte header plus one 4-byte integer.
			this.dwSize = 16;
			this.dwID = 2;
			byte[] lpBuf = new byte[this.dwSize];
			int nBufLen = 0;
			Array.Copy(BitConverter.GetBytes(this.dwSignature), 0, lpBuf, nBufLen, 4);
			nBufLen += 4;
			Array.Copy(BitConverter.GetBytes(this.dwSize), 0, lpBuf, nBufLen, 4);
			nBufLen += 4;
			Array.Copy(BitConverter.GetBytes(this.dwID), 0, lpBuf, nBufLen, 4);
			nBufLen += 4;
			// dwReqSize is an int, so GetBytes yields exactly the 4 bytes left after the header.
			Array.Copy(BitConverter.GetBytes(dwReqSize), 0, lpBuf, nBufLen, 4);

			bool rc = SendPacket(lpBuf, (int)this.dwSize, "RREQ ");
			return rc;
		}
		/// <summary>
		/// Writes nBufLen bytes and flushes. It returns false after logging and storing the error
		/// in m_strLastErrorMsg, and true after logging the command label.
		/// </summary>
		private bool SendPacket(byte[] lpBuf, int nBufLen, string strCommand)
		{
			LogEventArgs args = new LogEventArgs();

			if(m_bSSLConn){
				// Only IOException is caught here, so any other exception from Write or Flush
				// reaches the caller.
				try
				{
					SSLStream.Write(lpBuf, 0, nBufLen);
					SSLStream.Flush();
				}
				catch (System.IO.IOException ex)
				{
					// The message names the SSL port, so SSL and plain-TCP failures can be told
					// apart in the log.
					m_Err = GetBoxName() + "SslStream Write(" + _lSSLPort+ ") Error: " + ex.Message;
					args.sLogData = m_Err;
					LogEvent(this,args);
					m_strLastErrorMsg = m_Err;
					return false;
				}
				args.sLogData = GetBoxName()+ "Send " + strCommand;
				LogEvent(this,args);
			} else {
				try
				{
					NetStream.Write(lpBuf, 0, nBufLen);
					NetStream.Flush();
				}
				catch (System.IO.IOException ex)
				{
					m_Err = GetBoxName() + "NetStream Write(" + _lNonSSLPort+ ") Error: " + ex.Message;
					args.sLogData = m_Err;
					LogEvent(this,args);
					m_strLastErrorMsg = m_Err;
					return false;
				}
				args.sLogData = GetBoxName()+ "Send " + strCommand;
				LogEvent(this,args);
			}

			return true;
		}
		/// <summary>
		/// Reads one response into the buffer, starting with a 12-byte header, until AnlzRecvData
		/// reports that the packet is complete or has failed. It returns false on timeout, cancel
		/// or read error, after adjusting m_dwStatus.
		/// </summary>
		private bool Wait_For_Recive()
		{
			// The socket timeout and each stream's ReadTimeout are set to _lTimeOut, so a silent
			// peer ends in the timeout branch below.
			pTcpSock.ReceiveTimeout = (int)_lTimeOut; //受信タイムアウトの変更
			LogEventArgs args = new LogEventArgs();

			this.dwSignature = 0;
			this.dwSize = 0;
			this.dwID = 0;
			bool bHeaderReceived = false;

			int dwByte = 0;
			int dwReceived= 0;
			int nOffset= 0;

			bool bEndLoop = false;
			byte[] lpTmpBufsav = new byte[0];
			int nRecvBufTmp = 0;

			// The first read asks for exactly one header. AnlzRecvData changes dwByte when it
			// needs more data.
			dwByte=12;
			int nTotal_Received= 0;
			this.dwSignature = 0;
			this.dwSize = 0;
			this.dwID = 0;

			do
			{
				if(m_bSSLConn){
					try
					{
						byte[] lpTmpBuf = new byte[(dwByte + 1)];
						SSLStream.ReadTimeout = (int)_lTimeOut;
						// Read may return fewer bytes than requested. Whatever arrives is
						// appended, and AnlzRecvData decides whether the packet is complete.
						dwReceived = SSLStream.Read(lpTmpBuf, 0, dwByte);
						// _bRun is checked only after Read returns, so a cancel takes effect once
						// data arrives or the read times out.
						if(!_bRun){
							//ユーザーキャンセルボタン押下した場合
							OnTimer();
							return false;
						}
						// A zero-byte read means the peer closed the connection. Throwing lets the
						// catch below handle it like any other read failure.
						if(dwReceived == 0)
						{
							throw new System.IO.IOException("Connection closed");
						}
						// The saved buffer grows by exactly the bytes received, so its length
						// always equals nTotal_Received.
						Array.Resize<byte>(ref lpTmpBufsav, (nTotal_Received + dwReceived));
						Array.Copy(lpTmpBuf, 0, lpTmpBufsav, nTotal_Received, dwReceived);
						nTotal_Received = nTotal_Received + dwReceived;
				}
					catch (System.IO.IOException ex)
					{
						//受信タイムアウト（SocketExceptionのErrorCode == 10060）の場合はOnTimerでエラー処理する
					if(ex.InnerException != null) {
						// The exact type is compared, so a subclass of SocketException does not
						// count as a timeout here.
						if(ex.InnerException.GetType() == typeof(System.Net.Sockets.SocketException)) {
							if(((SocketException)ex.InnerException).ErrorCode == 10060) {
								OnTimer();
								return false;
							}
						}
					}

						m_Err = GetBoxName() + "SslStream Read(" + _lSSLPort + ") Error: " + ex.Message;

						args.sLogData = m_Err;
						LogEvent(this,args);
						m_strLastErrorMsg = m_Err;

						// A failed read during a data-size or file request sends an abort. A
						// failed logout is treated as finished and clears its login flag. Any
						// other state stops.
						if( (m_dwStatus == STATUS_REQ_DATASIZE) || 
							(m_dwStatus == STATUS_REQ_DATASIZE2) || 
							(m_dwStatus == STATUS_REQ_GETFILE) )
						{
							ReqAbortTrans();
						}
						else if(m_dwStatus == STATUS_REQ_BOXLOGOUT)
						{
							m_bBoxLogin = false;
							m_dwStatus = STATUS_FIN_BOXLOGOUT;
						}
						else if(m_dwStatus == STATUS_REQ_ACNTLOGOUT)
						{
							m_bAccountLogin = false;
							m_dwStatus = STATUS_FIN_ACNTLOGOUT;
						}
						else if( (m_dwStatus == STATUS_REQ_USERLOGOUT) || 
							(m_dwStatus == STATUS_REQ_USERLOGOUT2) )
						{
							m_bUserLogin = false;
							m_dwStatus = 4;
						}
						else if(m_dwStatus == STATUS_REQ_CUSTOMIZEDLOGOUT)
						{
							m_bCustomizedLogin = false;
							m_dwStatus = 4;
						}
						else
						{
							m_dwStatus = STATUS_STOP;
						}
						return false;
					}
					// AnlzRecvData can change nTotal_Received, dwByte and the buffer, for example
					// resetting them all after a NYET.
					bEndLoop = AnlzRecvData(ref nTotal_Received, ref bHeaderReceived, ref dwByte, ref lpTmpBufsav, ref nOffset);
				}
				else
				{
				try
				{
						byte[] lpTmpBuf = new byte[dwByte];
						NetStream.ReadTimeout = (int)_lTimeOut ;
						dwReceived = NetStream.Read(lpTmpBuf,0,dwByte);
						if(!_bRun){
							//ユーザーキャンセルボタン押下した場合
							OnTimer();
							return false;
						}
						if(dwReceived == 0)
						{
							throw new System.IO.IOException("Connection closed");
						}
						Array.Resize<byte>(ref lpTmpBufsav, (nTotal_Received + dwReceived));
						Array.Copy(lpTmpBuf, 0, lpTmpBufsav, nTotal_Received, dwReceived);
						nTotal_Received = nTotal_Received + dwReceived;
					}
					catch (System.IO.IOException ex)
					{
						//受信タイムアウト（SocketExceptionのErrorCode == 10060）の場合はOnTimerでエラー処理する
					if(ex.InnerException != null) {
						if(ex.InnerException.GetType() == typeof(System.Net.Sockets.SocketException)) {
							if(((SocketException)ex.InnerException).ErrorCode == 10060) {
								OnTimer();
								return false;
							}
						}
					}

						m_Err = GetBoxName() + "NetStream Read(" + _lNonSSLPort + ") Error: " + ex.Message;

						args.sLogData = m_Err;
						LogEvent(this,args);
						m_strLastErrorMsg = m_Err;

						if( (m_dwStatus == STATUS_REQ_DATASIZE) || 
							(m_dwStatus == STATUS_REQ_DATASIZE2) || 
							(m_dwStatus == STATUS_REQ_GETFILE) )
						{
							ReqAbortTrans();
						}
						else if(m_dwStatus == STATUS_REQ_BOXLOGOUT)
						{
							m_bBoxLogin = false;
							m_dwStatus = STATUS_FIN_BOXLOGOUT;
						}
						else if(m_dwStatus == STATUS_REQ_ACNTLOGOUT)
						{
							m_bAccountLogin = false;
							m_dwStatus = STATUS_FIN_ACNTLOGOUT;
						}
						else if( (m_dwStatus == STATUS_REQ_USERLOGOUT) || 
							(m_dwStatus == STATUS_REQ_USERLOGOUT2) )
						{
							m_bUserLogin = false;
							m_dwStatus = 4;
						}
						else if(m_dwStatus == STATUS_REQ_CUSTOMIZEDLOGOUT)
						{
							m_bCustomizedLogin = false;
							m_dwStatus = 4;
						}
						else
						{
							m_dwStatus = STATUS_STOP;
						}
						return false;
					}
					bEndLoop = AnlzRecvData(ref nTotal_Received, ref bHeaderReceived, ref dwByte, ref lpTmpBufsav, ref nOffset);
				}

			}while(!bEndLoop);

			// True only means the loop ended. AnlzRecvData also ends it on size errors, empty data
			// or unknown IDs after setting m_dwStatus, so callers must check the status too.
			return true;

		}
		/// <summary>
		/// Interprets the bytes gathered so far and returns true to stop reading or false to read
		/// again. Before returning false it updates dwByte or m_bNextDataWaitFlag.
		/// </summary>
		private bool AnlzRecvData(ref int nTotal_Received, ref bool bHeaderReceived, ref int dwByte, ref byte[] lpTmpBufsav, ref int nOffset)
		{
			LogEventArgs args = new LogEventArgs();

			// m_bNextDataWaitFlag marks a call that continues the same packet. Without it, the
			// header is parsed again from offset 0.
			if(!m_bNextDataWaitFlag)
			{
				bHeaderReceived = false;
			}
			m_bNextDataWaitFlag = false;

			string szLog;
			if(!bHeaderReceived)
			{
				if(nTotal_Received >= 12)
				{
					nOffset = 0;
					byte[] hdr = new byte[12];
					Array.Copy(lpTmpBufsav, nOffset, hdr, 0, 12);
					nOffset += 12;
					this.dwSignature = BitConverter.ToUInt32(hdr, 0);
					this.dwSize = BitConverter.ToUInt32(hdr, 4);
					this.dwID = BitConverter.ToUInt32(hdr, 8);
					bHeaderReceived = true;
					m_nRecvBufLen = 0;
				}
				else
				{
					szLog = GetBoxName() + "Next Data Waiting 1";
					args.sLogData = szLog;
					LogEvent( this, args );

					m_bNextDataWaitFlag = true;
					// Asks only for the missing header bytes. For example, 5 bytes received makes
					// the next read request 7.
					dwByte = 12 - nTotal_Received;
					return false; //continue
				}
			}
			// NYET discards everything received and restarts at a fresh 12-byte header, so the
			// loop keeps waiting for the real reply.
			if(this.dwID == PACKET_ID_NYET)
			{
				szLog = "Receive NYET ";
				szLog = GetBoxName() + szLog;
				args.sLogData = szLog;
				LogEvent( this, args );

				nTotal_Received = 0;
				bHeaderReceived = false;
				this.dwSignature = 0;
				this.dwSize = 0;
				this.dwID = 0;

				lpTmpBufsav = new byte[0];
				dwByte = 12;
				return false; //continue
			}
			else if(this.dwID == PACKET_ID_NDAT)
			{
				// NDAT ends the wait without touching m_lpRecvBuf.
				szLog = "Receive NDAT ";
				szLog = GetBoxName() + szLog;
				args.sLogData = szLog;
				LogEvent( this, args );

				return true;
			}
			else if(this.dwID == PACKET_ID_RDAT)
			{
				// dwSize is unsigned and is later cast to int. A length below the header size, or
				// one that does not fit in int, is rejected.
				if( (this.dwSize < 12) || (this.dwSize > int.MaxValue) )
				{
					szLog = "Receive RDAT [Size Error] " + this.dwSize;
					szLog = GetBoxName() + szLog;
					args.sLogData = szLog;
					LogEvent( this, args );
					m_strLastErrorMsg = szLog;

					if( (m_dwStatus == STATUS_REQ_DATASIZE) || 
						(m_dwStatus == STATUS_REQ_DATASIZE2) || 
						(m_dwStatus == STATUS_REQ_GETFILE) )
					{
						// Here the abort is only recorded in m_dwStatus; the read-error path in
						// Wait_For_Recive calls ReqAbortTrans directly.
						m_dwStatus = STATUS_REQ_ABORTTRANS;
					}
					else
					{
						m_dwStatus = STATUS_STOP;
					}
					return true;
				}
				if(nTotal_Received == 12)
				{
					// During a file transfer, an RDAT holding only a header marks the end of the
					// file.
					if( (m_dwStatus == STATUS_REQ_GETFILE)  && (this.dwSize == (uint)nTotal_Received) )
					{
						szLog = "Receive RDAT [FileEnd]";
						szLog = GetBoxName() + szLog;
						args.sLogData = szLog;
						LogEvent( this, args );

						OnRecvFileEnd();
						args.sLogData = "WM_RECV_FILEEND 送信完了 ！！！！  " ;
						LogEvent( this, args );
						return true;
					}
					else
					{
						if(this.dwSize == (uint)nTotal_Received)
						{
							szLog = "Receive RDAT [NoData]";
							szLog = GetBoxName() + szLog;
							args.sLogData = szLog;
							LogEvent( this, args );
							m_strLastErrorMsg = szLog;

							if( (m_dwStatus == STATUS_REQ_DATASIZE) || 
								(m_dwStatus == STATUS_REQ_DATASIZE2) || 
								(m_dwStatus == STATUS_REQ_GETFILE) )
							{
								m_dwStatus = STATUS_REQ_ABORTTRANS;
							}
							else
							{
								m_dwStatus = STATUS_STOP;
							}
							return true;
						}
						else{
							szLog = "Next Data Waiting 2";
							szLog = GetBoxName() + szLog;
							args.sLogData = szLog;
							LogEvent( this, args );
							m_bNextDataWaitFlag = true;
							// For example, dwSize 112 after a 12-byte header sets the next read to
							// 100 bytes.
							dwByte = (int)this.dwSize - nTotal_Received;
							return false; //continue
						}
					}
				}
				else
				{
					if(bHeaderReceived)
					{
						// The payload buffer is sized from the header, so dwSize 112 gives a
						// 100-byte m_lpRecvBuf, filled from offset 12.
						m_nRecvBufLen = (int)this.dwSize - 12;
						m_lpRecvBuf = new byte[m_nRecvBufLen];
						nOffset = 12;
					}
					else
					{
						if(m_nRecvBufLen == 0)
						{
							szLog = "RecvBuf Error!";
							szLog = GetBoxName() + szLog;
							args.sLogData = szLog;
							LogEvent( this, args );
							m_strLastErrorMsg = szLog;

							if( (m_dwStatus == STATUS_REQ_DATASIZE) || 
								(m_dwStatus == STATUS_REQ_DATASIZE2) || 
								(m_dwStatus == STATUS_REQ_GETFILE) )
							{
								m_dwStatus = STATUS_REQ_ABORTTRANS;
							}
							else
							{
								m_dwStatus = STATUS_STOP;
							}
							return true;
						}
					}
					// dwByte is left as it was, so the next read requests the same count as the
					// last one.
					if(nTotal_Received < this.dwSize)
					{
						szLog = GetBoxName() + "Next Data Waiting 3";
						args.sLogData = szLog;
						LogEvent( this, args );

						m_bNextDataWaitFlag = true;
						return false; //continue
					}
					else
					{
						// Copies the payload after the header; bytes beyond dwSize in lpTmpBufsav
						// are not copied.
						Array.Copy(lpTmpBufsav, nOffset, m_lpRecvBuf, 0, m_nRecvBufLen);
						nOffset += 12;
						return true; // break;
					}
				}
			}
			else
			{
				// Any other ID ends the wait, aborting a transfer in progress or otherwise
				// stopping.
				szLog = "Receive Unknown Packet ReturnCode: 0x00000000";
				szLog = GetBoxName() + szLog;
				args.sLogData = szLog;
				LogEvent( this, args );
				m_strLastErrorMsg = szLog;

				if( (m_dwStatus == STATUS_REQ_DATASIZE) || 
					(m_dwStatus == STATUS_REQ_DATASIZE2) || 
					(m_dwStatus == STATUS_REQ_GETFILE) )
				{
					m_dwStatus = STATUS_REQ_ABORTTRANS;
				}
				else
				{
					m_dwStatus = STATUS_STOP;
				}
				return true; // break;
			}
		}
		/// <summary>
		/// Handles a receive timeout and a user cancel. Logging, the last-error text and the debug
		/// entry happen only while _bRun is true. The switch then moves m_dwStatus on and fires any
		/// event it needs.
		/// </summary>
		private void OnTimer()
		{
			if(pTcpSock != null)
			{
				if(_bRun)
				{
					m_bNextDataWaitFlag = false;
				}
			}
			if(_bRun)
			{
				string szLog = GetBoxName() + "Time Out Error";
				LogEventArgs args = new LogEventArgs();
				args.sLogData = szLog;
				LogEvent( this, args);

				m_strLastErrorMsg = szLog;

				if(m_bDebugFile)
				{
					DebugFile.WriteDebugFile1(m_strInstallDir, "タイムアウト発生",_sHostName);
				}
			}

			// Each status value picks one recovery. Values not listed leave m_dwStatus unchanged.
			switch(m_dwStatus)
			{
				case 1:
					m_dwStatus = 2;
					FireFinNGEvent();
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
				case 26:
				case 28:
				case 30:
				case 34:
				case STATUS_FIN_BOXLOGOUT:
				case STATUS_REQ_ACNTLOGOUT:
				case STATUS_FIN_ACNTLOGOUT:
				case STATUS_REQ_USERLOGOUT:
				case STATUS_REQ_USERLOGOUT2:
				case STATUS_REQ_CUSTOMIZEDLOGOUT:
					m_dwStatus = 4;
					// When m_nOperation is 3, listeners get FinGetMidAuthInfoEvent with a null
					// bySuccess, so the timeout reaches them as a result.
					if(m_nOperation == 3)
					{
						FinGetMidAuthInfoEventArgs authArgs = new FinGetMidAuthInfoEventArgs();
						authArgs.bySuccess = null;
						FinGetMidAuthInfoEvent( this, authArgs );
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
				case 62:
				case 63:
				case 64:
				case 65:
				case 66:
				case 67:
				case 68:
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
				case 91:
				case STATUS_REQ_ABORTTRANS:
				case 100:
				case 101:
				case 130:
				case 131:
				case 132:
				case 133:
				case 140:
				case 141:
				case 142:
				case 150:
				case 151:
				case 152:
				case 200:
				case 201:
				case 202:
					m_dwStatus = STATUS_STOP;
					break;
				case STATUS_REQ_DATASIZE:
				case 81:
				case STATUS_REQ_DATASIZE2:
				case 83:
					// These data-size states hand the abort to ReqAbortTrans without setting
					// m_dwStatus here first.
					ReqAbortTrans();
					break;
				case STATUS_REQ_GETFILE:
					// The local file is closed before the abort, so a partly received file is not
					// left open.
					CloseLocalFile();
					m_dwStatus = STATUS_REQ_ABORTTRANS;
					//中断要求送信処理
					ReqAbortTrans();
					break;
				case STATUS_REQ_BOXLOGOUT:
					m_dwStatus = STATUS_FIN_BOXLOGOUT;
					break;
				// These states keep their value and only report failure through FireFinNGEvent.
				case 0:
				case 2:
				case 4:
					FireFinNGEvent();
					break;
			}

			return;
		}
	}
}
