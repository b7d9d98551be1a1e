/*
 * Runs the login handshake with a device over a command channel, as request/response pairs. Each
 * Req method builds an escape-prefixed command, sends it with SendWDAT, asks for a reply of a
 * given size with SendRREQ, sets m_dwStatus and calls Wait_For_Recive; the matching Res method
 * parses the reply through AnalyzeResData and moves m_dwStatus on. State flows between the steps:
 * the version replies set m_bChap and m_bAES, the challenge reply fills m_byCallengeValue for
 * password hashing, and the login-type, public and admin replies set m_nLoginUser, which decides
 * what credentials ReqLoginUser and ReqLoginUser2 send. Replies longer than one read are gathered
 * across calls in m_pMidAuthInfo and m_pCstmLoginInfo, with index fields recording how much has
 * arrived.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Security.Cryptography;

namespace SD_TCP
{
	public partial class SD_TCP : System.ComponentModel.Component
	{
		/// <summary>
		/// Sends the major-version inquiry and asks for a 15-byte reply; ResTcpSockMajorVersion
		/// later replaces the status 5 set here with 6.
		/// </summary>
		private void ReqTcpSockMajorVersion()
		{
			Encoding utf8 = Encoding.UTF8;
			byte[] cData = utf8.GetBytes(szEsc+"*s"+PACKET_RESID_TCPSOCKMAJORVER.ToString()+"E");
			byte[] bByte = new byte[cData.Length];

			System.Array.Copy(cData, 0, bByte, 0, cData.Length);
			SendWDAT(bByte, COMMAND_INQMAJORVERSION);
				
			SendRREQ(15);
			m_dwStatus = 5;
			Wait_For_Recive();
		}

		
		/// <summary>
		/// Stores the parsed reply as the whole version, which ResTcpSockMinorVersion then adds to.
		/// A reply that fails to parse makes TryParse write 0 into m_fVersion; a null reply leaves
		/// it untouched.
		/// </summary>
		private void ResTcpSockMajorVersion(byte[] lpBuf, int nBufLen)
		{
			Encoding	utf8 = Encoding.UTF8;
			string		lpBufData = utf8.GetString(lpBuf).Substring(0,nBufLen);	
			string	strD = AnalyzeResData(lpBufData);
	
			string str = "Receive RDAT";
			str = GetBoxName() + str;

			if (strD != null  )
			{
				double.TryParse(strD, out m_fVersion);
			}

			m_dwStatus = 6;
			
			LogEventArgs	logArg = new LogEventArgs();	
			str = str + " [" + strD + "]";
			logArg.sLogData = str;
			LogEvent(this, logArg);
		}

		/// <summary>
		/// Same shape as the major inquiry but for the minor version; ResTcpSockMinorVersion
		/// replaces the status 7 set here with 8.
		/// </summary>
		private void ReqTcpSockMinorVersion()
		{
			Encoding utf8 = Encoding.UTF8;
			byte[] cData = utf8.GetBytes(szEsc+"*s"+PACKET_RESID_TCPSOCKMINORVER.ToString()+"E");
			byte[] bByte = new byte[cData.Length];

			System.Array.Copy(cData, 0, bByte, 0, cData.Length);
			SendWDAT(bByte, COMMAND_INQMINORVERSION);
			
			SendRREQ(15);
			m_dwStatus = 7;
			Wait_For_Recive();
		}


		
		/// <summary>
		/// Adds the minor reply as a fraction to the major version read earlier, so the major
		/// response must be handled first. Example: major "2", minor "5" gives "0.5" and a version
		/// of 2.5. Minor "10" gives "0.10", which adds only 0.1.
		/// </summary>
		private void ResTcpSockMinorVersion(byte[] lpBuf, int nBufLen)
		{
			Encoding	utf8 = Encoding.UTF8;
			string		lpBufData = utf8.GetString(lpBuf).Substring(0,nBufLen);	
			string	strD = AnalyzeResData(lpBufData);

			string str = "Receive RDAT";
			str = GetBoxName() + str;
			if (strD != "")
			{
				string strE = "0." + strD;
				double dD;
				double.TryParse(strE, out dD);
				
				m_fVersion =  m_fVersion + dD;
			}
			// The feature flags follow from version thresholds alone: 2.0 or more enables CHAP
			// hashing and 3.0 or more enables AES. A version of 3.1 sets both, and 1.9 sets
			// neither.
			if( 3.0d <= m_fVersion){
				m_bAES = true;
			}else{
				m_bAES = false;
			}
			if( 2.0d <= m_fVersion){
				m_bChap = true;
			}else{
				m_bChap = false;
			}

			m_dwStatus = 8;
			
			LogEventArgs	logArg = new LogEventArgs();	
			str = str + " [" + strD + "]";
			logArg.sLogData = str;
			LogEvent(this, logArg);
		}
		

		/// <summary>
		/// Asks for the login challenge, with a 30-byte reply; ResChallengeValue sets status 10
		/// afterwards.
		/// </summary>
		private void ReqChallengeValue()
		{
			Encoding utf8 = Encoding.UTF8;
			byte[] cData = utf8.GetBytes(szEsc+"*s"+PACKET_RESID_GETCHALLENGE.ToString()+"U");
			byte[] bByte = new byte[cData.Length];

			System.Array.Copy(cData, 0, bByte, 0, cData.Length);
			SendWDAT(bByte, COMMAND_GETCHALLENGE);
			SendRREQ(30);
			m_dwStatus = 9;
			Wait_For_Recive();
		}

		
		/// <summary>
		/// Reads the challenge length from the parsed reply and copies that many raw bytes from
		/// just after the reply header into m_byCallengeValue. "N" or an empty reply sets the
		/// length to 0, so later hashing uses the password alone.
		/// </summary>
		private void ResChallengeValue(byte[] lpBuf, int nBufLen)
		{
			Encoding	utf8 = Encoding.UTF8;
			string		lpBufData = utf8.GetString(lpBuf).Substring(0,utf8.GetString(lpBuf).Length);	
			string		cData;
			int			nIndex;

			string str = "Receive RDAT";
			str = GetBoxName() + str;

			cData = AnalyzeResData(lpBufData);

			if(cData == "N" || cData == ""){
				m_nChallengeLen = 0;
				str += " Fail";
			}else{
				nIndex = cData.Length;
				// The raw bytes start past the 7-byte header, the length digits and one separator.
				// Example: a reply length of "16" puts the start at 7 + 2 + 1 = 10, and bytes 10
				// to 25 are copied.
				nIndex = 7 + nIndex + 1;
				int.TryParse(cData, out m_nChallengeLen);
				
				// The copy happens only if the length is not negative, fits the challenge array,
				// and the received buffer holds every byte from the start offset; otherwise the
				// length is reset to 0 and the log reports Fail.
				if (m_nChallengeLen < 0 || m_nChallengeLen > m_byCallengeValue.Length || nIndex > lpBuf.Length - m_nChallengeLen)
				{
					m_nChallengeLen = 0;
					str += " Fail";
				}
				else
				{
					System.Array.Copy(lpBuf,nIndex,m_byCallengeValue,0,m_nChallengeLen);
					str += " Success";
				}
			}

			m_dwStatus = 10;
			
			LogEventArgs	logArg = new LogEventArgs();	
			logArg.sLogData = str;
			LogEvent(this, logArg);
		}

		
		/// <summary>
		/// Requests device information with a 150-byte reply; the numeric id is sent as written.
		/// </summary>
		private void ReqDeviceName()
		{
			String strList = 259.ToString();
			
			Encoding utf8 = Encoding.UTF8;
			byte[] cData = utf8.GetBytes(szEsc+"*s"+strList+"U");
			byte[] bByte = new byte[cData.Length];

			System.Array.Copy(cData, 0, bByte, 0, cData.Length);
			SendWDAT(bByte, COMMAND_GETDEVINFO);
		
			SendRREQ(150);	
			m_dwStatus = STATUS_REQ_DEVICENAME;
			Wait_For_Recive();
		}

		
		/// <summary>
		/// On success takes STATUS_FIN_DATASIZE characters from a fixed offset after the reply
		/// header as the device name and sets status 12. "N" or an empty reply sets status 4 and
		/// leaves the old name in place.
		/// </summary>
		private void ResDeviceName(byte[] lpBuf, int nBufLen)
		{
		
			Encoding	utf8	= Encoding.UTF8;		
			string		lpBufData = utf8.GetString(lpBuf).Substring(0,nBufLen);	
			string		strD = AnalyzeResData(lpBufData); 

			
			string str = "Receive RDAT";
			str = GetBoxName() + str;

			int			nIndex;
			if (strD == "N" || strD == ""  )
			{
				m_dwStatus	= 4;
			}
			else
			{
				nIndex = strD.Length;			
				nIndex = 7 + nIndex + 1 + STATUS_REQ_ACNTLOGINTYPE + 1 + 1;  
				m_szDeviceName = lpBufData.ToCharArray(nIndex,STATUS_FIN_DATASIZE); 
				strD = new string(m_szDeviceName);		
				
				m_dwStatus = 12;
			}
			
			LogEventArgs	logArg = new LogEventArgs();	
			str = str + " [" + strD + "]";
			logArg.sLogData = str;
			LogEvent(this, logArg);
		}

		
		private void ReqDeviceName2()
		{
			String strList = PACKET_RESID_GETDEVINFO2.ToString();
			
			Encoding utf8 = Encoding.UTF8;
			byte[] cData = utf8.GetBytes(szEsc+"*s"+strList+"U");
			byte[] bByte = new byte[cData.Length];

			System.Array.Copy(cData, 0, bByte, 0, cData.Length);
			SendWDAT(bByte, COMMAND_GETDEVINFO2);
		
			SendRREQ(150);	
			m_dwStatus = STATUS_REQ_DEVICENAME2;
			Wait_For_Recive();
		}

		
		/// <summary>
		/// Parses like ResDeviceName, but decodes the whole buffer rather than nBufLen bytes, and
		/// trims trailing NUL characters before logging so padding is not printed.
		/// </summary>
		private void ResDeviceName2(byte[] lpBuf, int nBufLen)
		{
			
			Encoding	utf8	= Encoding.UTF8;		
			string		lpBufData = utf8.GetString(lpBuf);			
			string		strD = AnalyzeResData(lpBufData); 

			
			string str = "Receive RDAT";
			str = GetBoxName() + str;
			
			int			nIndex;
			if (strD == "N" || strD == ""  )
			{
				m_dwStatus	= 4;
			}
			else
			{
				nIndex = strD.Length;			
				nIndex = 7 + nIndex + 1 + STATUS_REQ_ACNTLOGINTYPE + 1 + 1;  

				m_szDeviceName = lpBufData.ToCharArray(nIndex,STATUS_FIN_DATASIZE); 
				strD = new string(m_szDeviceName);					
				strD = strD.TrimEnd('\0');
				
				m_dwStatus = STATUS_FIN_DEVICENAME2;
			}
			
			LogEventArgs	logArg = new LogEventArgs();	
			str = str + " [" + strD + "]";
			logArg.sLogData = str;
			LogEvent(this, logArg);

		}

		/// <summary>
		/// Sends a *j command naming the Public directory and waits for a 25-byte reply.
		/// </summary>
		private void ReqLoginUserDir()
		{
			String strList = "Public ".Length.ToString();
			
			Encoding utf8 = Encoding.UTF8;
			byte[] cData = utf8.GetBytes(szEsc+"*j"+strList+"JPublic");
			byte[] bByte = new byte[cData.Length];

			System.Array.Copy(cData, 0, bByte, 0, cData.Length);
			SendWDAT(bByte, COMMAND_SETUSERDIR);

			SendRREQ(25);	
			m_dwStatus = STATUS_REQ_SETUSERDIR;
			Wait_For_Recive();
		}

		/// <summary>
		/// "0" saves the current step in m_dwErrTimeStatus before switching to the error status, so
		/// the failing step can still be found. "1" moves to 35. Any other reply leaves the status
		/// unchanged.
		/// </summary>
		private void ResLoginUserDir(byte[] lpBuf, int nBufLen)
		{
		
			Encoding	utf8	= Encoding.UTF8;		
			string		lpBufData = utf8.GetString(lpBuf).Substring(0,nBufLen);	
			string		strD = AnalyzeResData(lpBufData); 

			if (strD == "0")
			{
				m_dwErrTimeStatus = m_dwStatus;
				m_dwStatus	= STATUS_ERR_OCCURRED;
			}
			else if (strD == "1")
			{
				m_dwStatus = 35;			
			}
		}

		/// <summary>
		/// Logs in to box _lBoxNo. The password is sent in one of three forms, chosen in this
		/// order: plain over SSL, MD5 of challenge plus password when CHAP is on, or DES-encoded
		/// otherwise. An empty password sends only the Public name.
		/// </summary>
		private void ReqLoginBoxPOD()
		{
			String strList = _lBoxNo.ToString();
			int nBoxPassCharSize	= _sBoxPass.Length;

			Encoding utf8 = Encoding.UTF8;
			byte[]	cData;
			byte[]	bByte;

			if (_sBoxPass.Length > 0)
			{
				if (m_bSSLConn == true) {
					// The size field counts "Public", the password bytes and one more byte.
					// Example: a 4-character password over SSL gives 6 + 4 + 1 = 11.
					int nSizeCount = "Public".Length + nBoxPassCharSize + 1;
					cData = utf8.GetBytes(szEsc+"*h"+strList+":1p"+nSizeCount.ToString()+"BPublic");
					// The array is one byte longer than header plus password, and that byte stays
					// zero. The length passed to SendWDAT includes it.
					bByte = new byte[cData.Length + nBoxPassCharSize + 1];

					System.Array.Copy(cData, 0, bByte, 0, cData.Length);
					System.Array.Copy(utf8.GetBytes(_sBoxPass), 0, bByte, cData.Length, nBoxPassCharSize);
					SendWDAT(bByte, cData.Length + 1 + nBoxPassCharSize, COMMAND_SETBOXNUM_POD);
				}else if (m_bChap == true){
					// CHAP form: the challenge bytes come first, then the password. The 16-byte
					// MD5 digest replaces the password, so the size field becomes 6 + 16 + 1 = 23.
					byte[] passBuf = new byte[nBoxPassCharSize + m_nChallengeLen];
				
					Array.Copy(m_byCallengeValue, 0, passBuf, 0, m_nChallengeLen);
					Array.Copy(utf8.GetBytes(_sBoxPass), 0, passBuf, m_nChallengeLen, nBoxPassCharSize);
					nBoxPassCharSize += m_nChallengeLen;

					MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
					passBuf = md5.ComputeHash(passBuf);
					nBoxPassCharSize = 16;

					int nSizeCount = "Public".Length + nBoxPassCharSize + 1;
					cData = utf8.GetBytes(szEsc+"*h"+strList+":1p"+nSizeCount.ToString()+"BPublic");
					bByte = new byte[cData.Length + nBoxPassCharSize + 1];

					Array.Copy(cData, 0, bByte, 0, cData.Length);
					Array.Copy(passBuf, 0, bByte, cData.Length, nBoxPassCharSize);
					SendWDAT(bByte, cData.Length + 1 + nBoxPassCharSize, COMMAND_SETBOXNUM_POD);
				}else{
					byte[] passBuf = new byte[nBoxPassCharSize];
					Array.Copy(utf8.GetBytes(_sBoxPass), 0, passBuf, 0, nBoxPassCharSize);
					// EncodeDes takes the buffer by ref. The sent length is read back from passBuf
					// afterwards rather than kept from the plain password.
					if (!EncodeDes(_sMachineType, ref passBuf, (short)nBoxPassCharSize)) {
						string str = GetBoxName() + "BoxAdmin User Password Encode Error";
						LogEventArgs	logArg = new LogEventArgs();
						logArg.sLogData = str;
						LogEvent(this, logArg);
						m_strLastErrorMsg = str;
						if( m_bDebugFile ){
							this.DebugFile.WriteDebugFile1(m_strInstallDir, "パスワード DES暗号化 失敗", _sHostName);
						}
						// When encoding fails, no request is sent and Wait_For_Recive is not
						// called. The method returns with status 4 after logging the error and
						// storing it in m_strLastErrorMsg.
						m_dwStatus	= 4;
						return;
					}
					nBoxPassCharSize = passBuf.Length;

					int nSizeCount = "Public".Length + nBoxPassCharSize + 1;
					cData = utf8.GetBytes(szEsc+"*h"+strList+":1p"+nSizeCount.ToString()+"BPublic");
					bByte = new byte[cData.Length + nBoxPassCharSize + 1];

					Array.Copy(cData, 0, bByte, 0, cData.Length);
					Array.Copy(passBuf, 0, bByte, cData.Length, nBoxPassCharSize);
					SendWDAT(bByte, cData.Length + 1 + nBoxPassCharSize, COMMAND_SETBOXNUM_POD);
				}
			}
			else
			{
				// With no password the size field is just 6 + 1 = 7, and no trailing byte is
				// appended.
				int nSizeCount = "Public".Length + 1;
				cData = utf8.GetBytes(szEsc+"*h"+strList+":1p"+nSizeCount.ToString()+"BPublic");
				bByte = new byte[cData.Length];

				System.Array.Copy(cData, 0, bByte, 0, cData.Length);
				SendWDAT(bByte, cData.Length,COMMAND_SETBOXNUM_POD);
			}
			
			SendRREQ(25);			
			m_dwStatus	= STATUS_REQ_BOXLOGIN_POD;
			Wait_For_Recive();
		}
		
		private void ReqUserLoginType()
		{
			Encoding utf8 = Encoding.UTF8;
			byte[] cData = utf8.GetBytes(szEsc+"*s"+PACKET_RESID_USERLOGINTYPE.ToString()+"E");
			byte[] bByte = new byte[cData.Length];
			
			System.Array.Copy(cData, 0, bByte, 0, cData.Length);
			SendWDAT(bByte, COMMAND_INQUSERTYPE);
			
			SendRREQ(15);
			m_dwStatus = STATUS_REQ_USERLOGINTYPE;
			Wait_For_Recive();
		}
		
		
		/// <summary>
		/// Maps the login type reply to the next step. "0" ends as a user login, or gives status 4
		/// when _nBoxType is 1. Types "1", "2" and "3" go to status 25 with a chosen m_nLoginUser
		/// only when their settings are present: a user name, an external auth server plus user
		/// name, or a nonzero mid-auth file id. Otherwise box types 1 and 2 fall back to public and
		/// other types finish at the login-type step.
		/// </summary>
		private void ResUserLoginType(byte[] lpBuf, int nBufLen)
		{
			Encoding	utf8 = Encoding.UTF8;
			string		lpBufData = utf8.GetString(lpBuf).Substring(0,nBufLen);	
			string		cData;
			cData = AnalyzeResData(lpBufData);

			if (cData == "0") {
				if (_nBoxType == 1) {
					m_dwStatus = 4;
				} else {
					m_dwStatus = STATUS_FIN_USERLOGIN;
				}
			}else if(cData == "1"){
				if (_sUserName == ""){
					if (_nBoxType == 1 || _nBoxType == 2) {
						m_dwStatus = STATUS_FIN_PUBLIC;
					} else {
						m_dwStatus = STATUS_FIN_USERLOGINTYPE;
					}
				}else{
					m_nLoginUser = 0;
					m_dwStatus = 25;
				}
			}else if(cData == "2"){
				if (_sExAuthSvr == ""){
					if (_nBoxType == 1 || _nBoxType == 2) {
						m_dwStatus = STATUS_FIN_PUBLIC;
					} else {
						m_dwStatus = STATUS_FIN_USERLOGINTYPE;
					}
				}else if (_sUserName == ""){
					if (_nBoxType == 1 || _nBoxType == 2) {
						m_dwStatus = STATUS_FIN_PUBLIC;
					} else {
						m_dwStatus = STATUS_FIN_USERLOGINTYPE;
					}
				}else{
					m_nLoginUser = 0;
					m_dwStatus = 25;
				}
			}else if(cData == "3"){
				if (_lMidAuthFileID == 0){
					if (_nBoxType == 1 || _nBoxType == 2) {
						m_dwStatus = STATUS_FIN_PUBLIC;
					} else {
						m_dwStatus = STATUS_FIN_USERLOGINTYPE;
					}
				}else{
					m_nLoginUser = 3;
					m_dwStatus = 25;
				}
			}
		}

		private void ReqPublic()
		{
			Encoding utf8 = Encoding.UTF8;
			byte[] cData = utf8.GetBytes(szEsc+"*s"+PACKET_RESID_PUBLIC.ToString()+"E");
			byte[] bByte = new byte[cData.Length];

			System.Array.Copy(cData, 0, bByte, 0, cData.Length);
			SendWDAT(bByte, COMMAND_INQPUBLIC);
			
			SendRREQ(15);
			m_dwStatus = STATUS_REQ_PUBLIC;
			Wait_For_Recive();
		}
		
		/// <summary>
		/// "0" finishes as a public session. "1" selects the Public account (m_nLoginUser 1) for
		/// the next login and clears the last error. Any other reply leaves the status unchanged.
		/// </summary>
		private void ResPublic(byte[] lpBuf, int nBufLen)
		{
			Encoding	utf8 = Encoding.UTF8;
			string		lpBufData = utf8.GetString(lpBuf).Substring(0,nBufLen);		
			string		cData;
			cData = AnalyzeResData(lpBufData);

			if (cData == "0" ){
				m_dwStatus = STATUS_FIN_PUBLIC;
			}else if(cData == "1"){
				m_nLoginUser = 1;
				m_dwStatus = 25;
				m_strLastErrorMsg = "";
			}
		}
		
		private void ReqBoxAdmin()
		{
			Encoding utf8 = Encoding.UTF8;
			byte[] cData = utf8.GetBytes(szEsc+"*s"+PACKET_RESID_BOXADMIN.ToString()+"E");
			byte[] bByte = new byte[cData.Length];

			System.Array.Copy(cData, 0, bByte, 0, cData.Length);
			SendWDAT(bByte, COMMAND_INQBOXADMIN);
			
			SendRREQ(15);
			m_dwStatus = STATUS_REQ_BOXADMIN;
			Wait_For_Recive();
		}
		
		/// <summary>
		/// "0" gives status 4. "1" selects the BoxAdmin account (m_nLoginUser 2) for the next login
		/// and clears the last error.
		/// </summary>
		private void ResBoxAdmin(byte[] lpBuf, int nBufLen)
		{
			Encoding	utf8 = Encoding.UTF8;
			string		lpBufData = utf8.GetString(lpBuf).Substring(0,nBufLen);	
			string		cData;
			cData = AnalyzeResData(lpBufData);

			if (cData == "0" ){
				m_dwStatus = 4;
			}else if(cData == "1"){
				m_nLoginUser = 2;
				m_dwStatus = 25;
				m_strLastErrorMsg = "";
			}
		}
		
		/// <summary>
		/// Stores the language type in m_ucLangType and sends it with the inquiry.
		/// ReqCustomizedLogin later sends m_ucLangType without setting it again.
		/// </summary>
		private void ReqMidAuthInfo()
		{
			Encoding utf8 = Encoding.UTF8;
			m_ucLangType = GetLangType();
			byte[] cData = utf8.GetBytes(szEsc+"*s"+PACKET_RESID_GETMIDAUTHINFO.ToString()+":"+m_ucLangType.ToString()+"U");
			byte[] bByte = new byte[cData.Length];
			
			System.Array.Copy(cData, 0 ,bByte, 0, cData.Length);
			SendWDAT(bByte, COMMAND_GETMIDAUTHINFO);
			
			SendRREQ(15);
			m_dwStatus= 150;
			Wait_For_Recive();
		}

		/// <summary>
		/// Builds the extended login for the account chosen by m_nLoginUser. The external auth
		/// server name is included, with a flag byte of 1, only for a named user whose server
		/// setting is non-empty.
		/// </summary>
		private void ReqLoginUser2()
		{
			Encoding utf8 = Encoding.UTF8;
			string szName;
			string szPass;
			string szAuth;
			byte[] szAuthSvrFlag = new Byte[1];

			if (m_nLoginUser == 1) {
				szName = "Public";
				szPass = "";
				szAuth = "";
				szAuthSvrFlag[0] = 0;
			} else if (m_nLoginUser == 2) {
				szName = "BoxAdmin";
				szPass = _sAdminPass;
				szAuth = "";
				szAuthSvrFlag[0] = 0;
			} else {
				szName = _sUserName;
				szPass = _sUserPass;
				if ( (_sExAuthSvr != null) && (_sExAuthSvr != "") ) {
					szAuth = _sExAuthSvr;
					szAuthSvrFlag[0] = 1;
				} else {
					szAuth = "";
					szAuthSvrFlag[0] = 0;
				}
			}

			// Payload layout, all in a zeroed 410-byte buffer: the name, one zero byte, the flag
			// byte, a fixed-size auth-server area, and then the password or its digest.
			byte[] szBuf = new byte[410];
			int nSzbufSize = 0;
			System.Array.Copy(utf8.GetBytes(szName), 0, szBuf, 0, szName.Length);
			// The +1 skips one byte, which stays zero because new arrays start zeroed, so the name
			// ends with a terminator. Example: "Public" puts the flag at offset 7 and the next
			// field at 8.
			nSzbufSize += szName.Length + 1;
			System.Array.Copy(szAuthSvrFlag, 0, szBuf, nSzbufSize, 1);
			nSzbufSize +=1;
			if (szAuthSvrFlag[0] == 1) {
				// The server name is cut to 32 characters so it fits the fixed area that follows.
				if (szAuth.Length > 32) {
					szAuth = szAuth.Substring(0,32);
				}
				if(szAuth != "") {
					System.Array.Copy(utf8.GetBytes(szAuth), 0, szBuf, nSzbufSize, szAuth.Length);
				}
			}
			nSzbufSize += STATUS_REQ_ABORTTRANS;
			// Over SSL the password goes in plain text. Without SSL, the Public account sends no
			// password bytes, and every other account sends the 16-byte MD5 of challenge plus
			// password. This happens even when m_bChap is off or the challenge length is 0.
			if (m_bSSLConn == true) {
				System.Array.Copy(utf8.GetBytes(szPass), 0, szBuf, nSzbufSize, szPass.Length);
				nSzbufSize += szPass.Length;
			}else if (m_nLoginUser != 1) {
				byte[] passBuf = new byte[m_nChallengeLen + szPass.Length];
				
				Array.Copy(m_byCallengeValue, 0, passBuf, 0, m_nChallengeLen);
				Array.Copy(utf8.GetBytes(szPass), 0, passBuf, m_nChallengeLen, szPass.Length);

				MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
				passBuf = md5.ComputeHash(passBuf);

				Array.Copy(passBuf, 0, szBuf, nSzbufSize, 16);
				nSzbufSize += 16;
			}
		
			int bytSize;
			// The *w header carries the payload size. The header and the used part of szBuf are
			// joined into one packet.
			byte[] cData = utf8.GetBytes(szEsc+"*w"+nSzbufSize.ToString()+"U");
			bytSize = cData.Length;
			byte[] bByte = new byte[cData.Length + nSzbufSize];

			System.Array.Copy(cData, 0, bByte, 0, bytSize);
			System.Array.Copy(szBuf, 0, bByte, bytSize, nSzbufSize);
			bytSize += nSzbufSize;

			SendWDAT(bByte, bytSize,COMMAND_USERLOGIN2);

			SendRREQ(15);
            m_dwStatus	= STATUS_REQ_USERLOGIN2;
			Wait_For_Recive();
		}

		/// <summary>
		/// "0" records the step and switches to the error status. "1" finishes the extended login
		/// and sets m_bUserLogin. Any other reply leaves the state unchanged.
		/// </summary>
		private void ResLoginUser2(byte[] lpBuf, int nBufLen)
		{
			Encoding	utf8 = Encoding.UTF8;
			string		lpBufData = utf8.GetString(lpBuf).Substring(0,nBufLen);	
			string		strD;

			strD = AnalyzeResData(lpBufData);

			if ( strD == "0")
			{
				m_dwErrTimeStatus = m_dwStatus;
				m_dwStatus	= STATUS_ERR_OCCURRED;
			}
			else if (strD == "1")
			{
				m_dwStatus = STATUS_FIN_USERLOGIN2;
				m_bUserLogin = true;
			}				
		}

		/// <summary>
		/// Plain login command, with the name in the header text and the password after one zero
		/// byte. The credential choice matches ReqLoginUser2, and the password form follows the
		/// same SSL, CHAP or DES order as the box login.
		/// </summary>
		private void ReqLoginUser()
		{
			Encoding utf8 = Encoding.UTF8;
			string szName;
			string szPass;

			if (m_nLoginUser == 1) {
				szName = "Public";
				szPass = "";
			} else if (m_nLoginUser == 2) {
				szName = "BoxAdmin";
				szPass = _sAdminPass;
			} else {
				szName = _sUserName;
				szPass = _sUserPass;
			}

			int nSizeData;
			if(szPass.Length > 0 ) {
				int nPassLen = szPass.Length;
				byte[] cData = new byte[420];

				if (m_bSSLConn == true) {
					// The size field counts the name, the zero byte and the password. Example:
					// name "abc" with a 16-byte digest gives 3 + 1 + 16 = 20.
					nSizeData = szName.Length+1+nPassLen;
					cData = utf8.GetBytes(szEsc+"*w"+nSizeData.ToString()+"L"+szName);
					int nEscStrSize = cData.Length;
					byte[] bByte = new byte[nEscStrSize + 1 + nPassLen];
					
					System.Array.Copy(cData, 0, bByte, 0, nEscStrSize);
					System.Array.Copy(utf8.GetBytes(szPass), 0, bByte, nEscStrSize + 1, nPassLen);
					SendWDAT(bByte,nEscStrSize+1+nPassLen,COMMAND_USERLOGIN);
				
				}else if (m_bChap == true){
					byte[] passBuf = new byte[m_nChallengeLen + szPass.Length];
				
					Array.Copy(m_byCallengeValue, 0, passBuf, 0, m_nChallengeLen);
					Array.Copy(utf8.GetBytes(szPass), 0, passBuf, m_nChallengeLen, szPass.Length);

					MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
					passBuf = md5.ComputeHash(passBuf);
					nPassLen = 16;

					nSizeData = szName.Length+1+nPassLen;
					cData = utf8.GetBytes(szEsc+"*w"+nSizeData.ToString()+"L"+szName);
					int nEscStrSize = cData.Length;
					byte[] bByte = new byte[nEscStrSize + 1 + nPassLen];

					System.Array.Copy(cData, 0, bByte, 0, nEscStrSize);
					System.Array.Copy(passBuf, 0, bByte, nEscStrSize + 1, nPassLen);
					SendWDAT(bByte,nEscStrSize+1+nPassLen,COMMAND_USERLOGIN);
				
				}else {
					// The DES path encodes inside a 400-byte buffer and sends nPassLen bytes of
					// it. nPassLen is passed by value, so it keeps the plain password length.
					byte[] cBuf = new byte[400];
					System.Array.Copy(utf8.GetBytes(szPass), 0, cBuf, 0, szPass.Length);

					String szBoxType = _sMachineType;
					if (!EncodeDes(szBoxType, ref cBuf, (short)nPassLen)) {
						string str = GetBoxName() + "BoxAdmin User Password Encode Error";
						LogEventArgs	logArg = new LogEventArgs();	
						logArg.sLogData = str;
						LogEvent(this, logArg);
						m_strLastErrorMsg = str;	
						//デバッグ情報の取得
						if( m_bDebugFile ){
							this.DebugFile.WriteDebugFile1(m_strInstallDir, "パスワード DES暗号化 失敗", _sHostName);
						}
						// On encoding failure, the method logs the error, stores it in
						// m_strLastErrorMsg, sets status 4 and returns without sending or waiting.
						m_dwStatus	= 4;
						return;
					}

					nSizeData = szName.Length+1+nPassLen;
					cData = utf8.GetBytes(szEsc+"*w"+nSizeData.ToString()+"L"+szName);
					int nEscStrSize = cData.Length;
					byte[] bByte = new byte[nEscStrSize + 1 + nPassLen];

					System.Array.Copy(cData, 0, bByte, 0, nEscStrSize);
					System.Array.Copy(cBuf, 0, bByte, nEscStrSize + 1, nPassLen);
					SendWDAT(bByte,nEscStrSize+1+nPassLen,COMMAND_USERLOGIN);
				}
			}else{
				int bytSize;
				byte[] cData = new byte[420];

				// An empty password without SSL still sends a digest when CHAP is on, here the MD5
				// of the challenge alone.
				if (m_bChap == true && m_bSSLConn == false){
					int nPassLen = m_nChallengeLen; 

					byte[] passBuf = new byte[m_nChallengeLen + szPass.Length];
				
					Array.Copy(m_byCallengeValue, 0, passBuf, 0, m_nChallengeLen);
					Array.Copy(utf8.GetBytes(szPass), 0, passBuf, m_nChallengeLen, szPass.Length);

					MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
					passBuf = md5.ComputeHash(passBuf);
					nPassLen = 16;

					nSizeData = szName.Length+1+nPassLen;
					cData = utf8.GetBytes(szEsc+"*w"+nSizeData.ToString()+"L"+szName);
					bytSize = cData.Length; 
					byte[] bByte = new byte[bytSize + 1 + nPassLen];

					System.Array.Copy(cData, 0, bByte, 0, bytSize);
					System.Array.Copy(passBuf, 0, bByte, bytSize + 1, nPassLen);
					bytSize += 1 + nPassLen;
					SendWDAT(bByte, bytSize, COMMAND_USERLOGIN);
				} else {
					// Otherwise the size field is just the name length, and the packet ends with
					// one zero byte after the name.
					cData = utf8.GetBytes(szEsc+"*w"+szName.Length.ToString()+"L"+szName);
					bytSize = cData.Length + 1;
					byte[] bByte = new byte[bytSize];
					System.Array.Copy(cData, 0, bByte, 0, cData.Length);
					SendWDAT(bByte, bytSize,COMMAND_USERLOGIN);
				}
			}

			SendRREQ(15);
			m_dwStatus	= STATUS_REQ_USERLOGIN;
			Wait_For_Recive();
		}
		/// <summary>
		/// Same result handling as ResLoginUser2, but it finishes at the plain user-login status.
		/// </summary>
		private void ResLoginUser(byte[] lpBuf, int nBufLen)
		{
			Encoding	utf8 = Encoding.UTF8;
			string		lpBufData = utf8.GetString(lpBuf).Substring(0,nBufLen);	
			string	strD = AnalyzeResData(lpBufData);
			
			if (strD == "0")
			{
				m_dwErrTimeStatus = m_dwStatus;
				m_dwStatus	= STATUS_ERR_OCCURRED;
			}
			else if(strD == "1")
			{
				m_dwStatus = STATUS_FIN_USERLOGIN;
				m_bUserLogin = true;
			}
		}

		/// <summary>
		/// Handles the first chunk of the mid-auth info reply. The parsed number is the total data
		/// size; data starts after the first 'W'. The buffer gets a 4-byte size header, the bytes
		/// already received are copied in, and the rest is requested. An empty reply returns with
		/// no change, and "N" records the step and switches to the error status.
		/// </summary>
		private void ReqMidAuthInfo_2nd(byte[] lpBuf, int nBufLen)
		{
			Encoding utf8 = Encoding.UTF8;
			int nIndex, nSizeData2;
			string szBufTemp;
			int nBufTemp;
			
			szBufTemp = utf8.GetString(lpBuf).Substring(0,nBufLen);
			
			string strD = AnalyzeResData(szBufTemp);

			if ( strD == "" )
			{
				return;
			}else if (strD == "N" )
			{
				m_dwErrTimeStatus = m_dwStatus;
				m_dwStatus = STATUS_ERR_OCCURRED;
				return;
			}

			int.TryParse(strD, out nBufTemp);

			// A total of 0, or a reply with no 'W', gives status 4 without requesting more.
			if (nBufTemp == 0)
			{
				m_dwStatus	= 4;
				return;
			}

			nIndex = szBufTemp.IndexOf('W');
			if (nIndex == -1)
			{
				m_dwStatus	= 4;
				return;
			}

			// Example: total 100, 'W' at index 9 and nBufLen 40 give 30 data bytes. The buffer is
			// 104 bytes, the index becomes 34, and 70 more bytes are requested.
			nSizeData2	= nBufLen - (nIndex + 1);
			m_pMidAuthInfo = new byte[nBufTemp + 4];
			System.Array.Copy(BitConverter.GetBytes((uint)nBufTemp) ,0 ,m_pMidAuthInfo ,0 ,4);
			m_nIndexMidAuthInfo = 4;
			System.Array.Copy(lpBuf, nIndex + 1, m_pMidAuthInfo, m_nIndexMidAuthInfo, nSizeData2);
			m_nIndexMidAuthInfo += nSizeData2;
			
			SendRREQ((nBufTemp - nSizeData2));
			m_dwStatus	= STATUS_REQ_MIDAUTHINFO_2ND;
			Wait_For_Recive();
		}
		
		/// <summary>
		/// Appends a later chunk to m_pMidAuthInfo and compares the collected size with the size
		/// stored in its first bytes. If data is still missing it asks again; otherwise it may
		/// raise the event and then resets the index.
		/// </summary>
		private void ResMidAuthInfo_2nd(byte[] lpBuf, int nBufLen, bool bFire)
		{
			// An empty or negative chunk is only logged, and the collected buffer is kept as it
			// is.
			if (nBufLen <= 0)
			{
				string str = "Receive RDAT";
				str = GetBoxName() + str;
				str = str + " [Unknown]";
				LogEventArgs	logArg = new LogEventArgs();	
				logArg.sLogData = str;
				LogEvent(this, logArg);

				return;
			}

			System.Array.Copy(lpBuf, 0, m_pMidAuthInfo, m_nIndexMidAuthInfo, nBufLen);
			m_nIndexMidAuthInfo	+= nBufLen;
	
			int nBufTemp2 = BitConverter.ToUInt16(m_pMidAuthInfo, 0);
			
			// Continuing the example: 34 + 70 = 104 equals 100 + 4, so collection is complete. A
			// shorter chunk leaves the gap for ReqAgain to request.
			if (nBufTemp2 + 4 != m_nIndexMidAuthInfo)
			{
				ReqAgain(nBufTemp2 + 4 - m_nIndexMidAuthInfo);
				return;
			}

			// FinGetMidAuthInfoEvent is raised only when the caller asks. The event gets the
			// buffer including its 4-byte size header.
			if (bFire == true)
			{
				FinGetMidAuthInfoEventArgs	midArgs = new FinGetMidAuthInfoEventArgs();
				midArgs.bySuccess = m_pMidAuthInfo;
				FinGetMidAuthInfoEvent(this, midArgs);
			}

			m_nIndexMidAuthInfo = 0;
			m_dwStatus			= STATUS_FIN_MIDAUTHINFO;
		}

		/// <summary>
		/// Sends the customized login using the mid-auth settings file. A missing path or file id
		/// sets status 4 and calls NextSection. Read or decode failures set status 4 and return
		/// without NextSection.
		/// </summary>
		private void ReqCustomizedLogin()
		{
			byte[]	pBuf;
			short	sBufLen;

			
			//　中間認証パスの設定がありません。
			if (_sMidAuthFilePath == "") 
			{ 
				m_dwStatus	= 4;
				NextSection();
				return;
			}

			//　中間認証ファイルが選択されていません。
			if (_lMidAuthFileID == 0) 
			{ 
				m_dwStatus	= 4;
				NextSection();
				return;
			}

			// The file id is padded to four digits. Example: id 12 reads MidAuth\0012.dat under
			// the configured path.
			string strMidAuthFile = sMidAuthFilePath + "\\MidAuth\\" + _lMidAuthFileID.ToString("0000") + ".dat";

			FileStream  objFS;
			try
			{
				objFS		= new FileStream (strMidAuthFile, FileMode.Open, FileAccess.Read);

				// The file length is cast to short, and the whole file is read into a buffer of
				// that size.
				sBufLen = (short)objFS.Length;
				pBuf	= new byte[sBufLen];
				objFS.Read (pBuf, 0, sBufLen);
				objFS.Close ();
			}
			catch(Exception)
			{
				pBuf = null; 
				m_dwStatus	= 4;
 				return;
			}

			// DecodeDesByArbKey receives the buffer and its length by ref, and the decoded length
			// is used for everything that follows.
			if (!DecodeDesByArbKey("CHANGEME", ref pBuf, ref sBufLen)) 
			{
				//デバッグ情報の取得
				if( m_bDebugFile ){
					this.DebugFile.WriteDebugFile1(m_strInstallDir, "中間認証設定ファイル DES復号化 失敗", _sHostName);
				}
				if (pBuf.Length > 0){
					pBuf = null;
				}
				m_dwStatus	= 4;
				return;
			}

	
			UInt32	dwIndex;
			byte[] abyData;

			// The size field counts the decoded data plus the language byte. dwIndex counts four
			// header characters and the size digits, then one language byte, then the data.
			// Example: 200 decoded bytes give "201", then 7, 8 and finally 208.
			string strSendSize	= (sBufLen + 1).ToString();
			dwIndex = (UInt32)(4 + strSendSize.Length);

			abyData = new byte[4 + strSendSize.Length + sBufLen + 1];

			Encoding utf8 = Encoding.UTF8;
			byte[] cData = utf8.GetBytes(szEsc + "*w" + strSendSize.ToString() + "C"); 
			
			System.Array.Copy(cData, 0, abyData, 0, cData.Length);
			// Only the first byte of the language value's byte form is sent.
			System.Array.Copy(System.BitConverter.GetBytes(m_ucLangType), 0, abyData, cData.Length, 1);
			dwIndex++;
			System.Array.Copy(pBuf, (long)0, abyData, (long)dwIndex, (long)sBufLen);
			dwIndex += (UInt32)sBufLen;
		
			pBuf = null;

			SendWDAT(abyData, (int)dwIndex, COMMAND_CUSTOMIZEDLOGIN);
			SendRREQ(PACKET_SIZE_CUSTOMIZEDLOGIN);
			m_dwStatus = 30;
			Wait_For_Recive();
		}

		/// <summary>
		/// Gathers the customized login result, which may come in several reads. The first read
		/// gives the total size and starts after 'W'; later reads append from offset 0. The first
		/// result byte picks the outcome.
		/// </summary>
		private void ResCustomizedLogin(byte[] lpBuf, int nBufLen)
		{
			int	nIndex, nSizeData2;

			Encoding utf8 = Encoding.UTF8;
			string szBufTemp = utf8.GetString(lpBuf).Substring(0,utf8.GetString(lpBuf).Length);

			//初回受信
			if (m_nIndexCstmLoginInfo == 0)
			{
				// The first read is recognised by an index of 0. "N" records the step and switches
				// to the error status.
				string str = AnalyzeResData(szBufTemp);

				if (str == "N" )
				{
					m_dwErrTimeStatus = m_dwStatus;
					m_dwStatus	= STATUS_ERR_OCCURRED;
					return;
					}
				
				int.TryParse(str ,out m_nCstmLoginSize);
				
				// A size of 0 returns before any buffer is made, leaving the status as it was.
				if (m_nCstmLoginSize == 0)
				{
					return;
				}
				
				nIndex = szBufTemp.IndexOf('W');
				m_pCstmLoginInfo = new byte[m_nCstmLoginSize];
			}
			else
			{
				// An index of -1 makes the copy start at offset 0 and count every received byte as
				// data.
				nIndex = -1;
			}

			//ユーザデータ受信
			nSizeData2	= nBufLen - (nIndex + 1);	//nSizeData2 ElementSize 考慮済み
			System.Array.Copy (lpBuf, nIndex + 1, m_pCstmLoginInfo, m_nIndexCstmLoginInfo, nSizeData2);	//nIndex + 1 Eliment Size 考慮済み
			m_nIndexCstmLoginInfo	= m_nIndexCstmLoginInfo + nSizeData2; 

			//メッセージ取得終了
			if (m_nIndexCstmLoginInfo == m_nCstmLoginSize)
			{
				byte[] btRes = new byte[1];
				btRes[0] = m_pCstmLoginInfo[0];
				string szStatus;
				string szRetMessage = utf8.GetString(m_pCstmLoginInfo);
				// 0x00 means success and sets m_bCustomizedLogin. 0x01 and 0x02 both fall back to
				// a public session, with different log text. The log includes the whole result
				// decoded as text.
				if (btRes[0] == 0x00)
				{
					m_dwStatus	= STATUS_FIN_CUSTOMIZEDLOGIN;
					m_bCustomizedLogin = true;
					szStatus = GetBoxName() + "CustomizedLogin Success : " + szRetMessage;
				}
				else if (btRes[0] == 0x01)
				{
					m_dwStatus	= STATUS_FIN_PUBLIC;
					szStatus = GetBoxName() + "CustomizedLogin Error : " + szRetMessage;
				}
				else if (btRes[0] == 0x02)
				{
					m_dwStatus	= STATUS_FIN_PUBLIC;
					szStatus = GetBoxName() + "Server Connection Error : " + szRetMessage;
				}
				else
				{
					// Any other first byte returns without logging or resetting, so the collected
					// buffer and its counters keep their values.
					return;
				}
				LogEventArgs	logArg = new LogEventArgs();
				logArg.sLogData = szStatus;
				LogEvent(this, logArg);
				
				// The buffer and counters are reset after a known result so the next customized
				// login starts from the first-read branch.
				m_pCstmLoginInfo	= null;
				m_nIndexCstmLoginInfo	= 0;
				m_nCstmLoginSize		= 0;
			}
			//メッセージ取得終了していない
			else
			{
				// Asks for exactly what is still missing. Example: 120 expected and 50 received
				// requests 70.
				SendRREQ(m_nCstmLoginSize - m_nIndexCstmLoginInfo);
			}
		}


		/// <summary>
		/// Inquires about the user's forbidden functions, with a 15-byte reply and status 32.
		/// </summary>
		private void ReqUserforbiddenFunction()
		{
			Encoding utf8 = Encoding.UTF8;
			byte[] cData = utf8.GetBytes(szEsc+"*s"+PACKET_RESID_USERFORBIDDEN.ToString()+"E");
			byte[] bByte = new byte[cData.Length];

			System.Array.Copy(cData, 0, bByte, 0, cData.Length);
			SendWDAT(bByte, COMMAND_INQUSERFORBIDDEN);
		
			SendRREQ(15);
			m_dwStatus	= 32;
			Wait_For_Recive();
		}
	}
}
