/*
 * Carries out the account login, box login and document-list steps of a request/response exchange
 * with the device. Each Req method builds an escape-sequence command as UTF-8 bytes, sends it with
 * SendWDAT and a command code, asks for a reply with SendRREQ, stores a request status in
 * m_dwStatus and then blocks in Wait_For_Recive. The matching Res method parses the reply through
 * AnalyzeResData and moves m_dwStatus to a finished, stop or error status. State shared between
 * methods includes m_bGetColorDoc (set by the forbidden-function replies, read by the login result
 * and the list filter), m_nAccountType (set by the login-type replies, read by ReqLoginAccount)
 * and the challenge bytes used in CHAP mode. The list step splits 335-byte document records across
 * two replies, so ReqFileList_2nd must run before ResFileList_2nd to leave the partial first
 * record in m_pDocInfoHead.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Net.Sockets;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Reflection;
using System.Security.Cryptography;
using System.Media;
using System.Threading.Tasks;

namespace SD_TCP
{
    public partial class SD_TCP : System.ComponentModel.Component
    {
        /// <summary>
        /// Reads the user forbidden-function reply and decides whether colour documents may be
        /// fetched. A reply of "0" allows colour. A numeric value is treated as a bit mask: bit
        /// 0x04 must be set, or the box is treated as logged out, and bit 0x40 decides between
        /// colour and monochrome-only.
        /// </summary>
        private void ResUserforbiddenFunction(byte[] lpBuf, int nBufLen)
        {
            System.Text.Encoding utf8ws = System.Text.Encoding.UTF8;
            // nBufLen must not exceed the number of decoded characters, or Substring throws; the
            // two counts agree only while every byte decodes to one character.
            string strRBuf = utf8ws.GetString(lpBuf).Substring(0, nBufLen);
            string strValue = AnalyzeResData(strRBuf);
            uint wValue;
            // On a non-numeric reply TryParse leaves wValue at 0, so such replies fall into the
            // early return below.
            uint.TryParse(strValue, out wValue);
            if (strValue == "0")
            {
                m_bGetColorDoc = true;
                m_dwStatus = STATUS_FIN_USERFORBIDDEN;
                return;
            }
            // if 0x04 bit off, error status
            if (wValue == 0)
            {
                // Reached for non-numeric replies or zero forms other than "0", such as "00":
                // m_dwStatus and m_bGetColorDoc are left exactly as they were.
                return;
            }

            // Example: a reply of "64" (0x40) has bit 0x04 clear, so it ends as a box logout even
            // though the colour bit is set.
            if ((wValue & 0x04) == 0)
            {
                m_dwStatus = STATUS_FIN_BOXLOGOUT;
                return;
            }

            // if 0x40 bit off, GetOnlyMonochrome setting is on, action is following GetOnlyMonochrome
            if ((wValue & 0x40) == 0)
            {
                m_bGetColorDoc = false;
                m_dwStatus = STATUS_FIN_USERFORBIDDEN;
                return;
            }
            else
            {
                // Example: a reply of "68" (0x44) has both bits set and ends here with colour
                // allowed, while "4" stops at the branch above as monochrome only.
                m_bGetColorDoc = true;
                m_dwStatus = STATUS_FIN_USERFORBIDDEN;
            }
        }
        /// <summary>
        /// Asks the device which account login type it uses; ResAccountLoginType interprets the
        /// answer.
        /// </summary>
        private void ReqAccountLoginType()
        {
            System.Text.Encoding sjs = System.Text.Encoding.UTF8;
            // The request is ESC "*s" followed by the decimal packet id and "E"; the id selects
            // which setting the device reports.
            byte[] pReq = sjs.GetBytes(szEsc + "*s" + PACKET_RESID_ACNTLOGINTYPE.ToString() + "E");
            byte[] pReqServer = new byte[pReq.Length];
            System.Array.Copy(pReq, 0, pReqServer, 0, pReq.Length);
            SendWDAT(pReqServer, COMMAND_INQACNTTYPE);
            // The reply wait value is 15 here, 25 for the box login and 50 for the list requests.
            SendRREQ(15);
            // The request status is stored only after sending, so the reply handler sees the state
            // that matches this request.
            m_dwStatus = STATUS_REQ_ACNTLOGINTYPE;
            Wait_For_Recive();

            return;
        }
        /// <summary>
        /// Maps the login-type reply to a status and to m_nAccountType: "0" forbidden, "1" user,
        /// "2" department, "3" user and department. Any other value leaves both the status and the
        /// type unchanged.
        /// </summary>
        private void ResAccountLoginType(byte[] lpBuf, int nBufLen)
        {
            System.Text.Encoding utf8ws = System.Text.Encoding.UTF8;
            string strRBuf = utf8ws.GetString(lpBuf).Substring(0, nBufLen);
            string strValue = AnalyzeResData(strRBuf);
            if (strValue == "0")
            {//Account Login Type Auth
                m_dwStatus = STATUS_FIN_ACNTFORBIDDEN;
                return;
            }
            else if (strValue == "1")
            {//Account Login Type User
                // The user-based types need an account ID. With an empty ID the step ends as
                // logged out, and the reason is logged and optionally written to the debug file.
                if (_sAccountID == "")
                {
                    m_dwStatus = STATUS_FIN_ACNTLOGOUT;
                    LogEventArgs e = new LogEventArgs();
                    string strErrMsg = GetBoxName() + "Account ID is not inputted.";
                    e.sLogData = strErrMsg;
                    LogEvent(this, e);
                    if (m_bDebugFile)
                    {
                        this.DebugFile.WriteDebugFile1(m_strInstallDir, strErrMsg, _sHostName);
                    }
                }
                else
                {
                    m_dwStatus = STATUS_FIN_ACNTLOGINTYPE;
                }
                // The type is recorded even when the ID is missing, so ReqLoginAccount still sees
                // the user type if it runs later.
                m_nAccountType = 1;
                return;

            }
            else if (strValue == "2")
            {//Account Login Type Dept
                m_dwStatus = STATUS_FIN_ACNTLOGINTYPE;
                m_nAccountType = 2;
                return;
            }
            else if (strValue == "3")
            {//Account Login type User and Dept
                if (_sAccountID == "")
                {
                    m_dwStatus = STATUS_FIN_ACNTLOGOUT;
                    LogEventArgs e = new LogEventArgs();
                    string strErrMsg = GetBoxName() + "Account ID is not inputted.";
                    e.sLogData = strErrMsg;
                    LogEvent(this, e);
                    if (m_bDebugFile)
                    {
                        this.DebugFile.WriteDebugFile1(m_strInstallDir, strErrMsg, _sHostName);
                    }
                }
                else
                {
                    m_dwStatus = STATUS_FIN_ACNTLOGINTYPE;
                }
                // This is the last branch, so leaving it ends the method just as the earlier
                // returns do.
                m_nAccountType = 3;
            }
        }
        /// <summary>
        /// Same request as ReqAccountLoginType, but with the second packet id and command, and with
        /// the reply handled by ResAccountLoginType2.
        /// </summary>
        private void ReqAccountLoginType2()
        {
            System.Text.Encoding sjs = System.Text.Encoding.UTF8;
            byte[] pReq = sjs.GetBytes(szEsc + "*s" + PACKET_RESID_ACNTLOGINTYPE2.ToString() + "E");
            byte[] pReqServer = new byte[pReq.Length];
            System.Array.Copy(pReq, 0, pReqServer, 0, pReq.Length);
            SendWDAT(pReqServer, COMMAND_INQACNTTYPE2);
            SendRREQ(15);
            m_dwStatus = STATUS_REQ_ACNTLOGINTYPE2;
            Wait_For_Recive();

            return;
        }
        /// <summary>
        /// Differs from ResAccountLoginType in that "3" is not recognised and "4" means forbidden.
        /// For "0" and "4", m_nAccountType is not changed.
        /// </summary>
        private void ResAccountLoginType2(byte[] lpBuf, int nBufLen)
        {
            System.Text.Encoding utf8ws = System.Text.Encoding.UTF8;
            string strRBuf = utf8ws.GetString(lpBuf).Substring(0, nBufLen);
            string strValue = AnalyzeResData(strRBuf);
            if (strValue == "0")
            {//Account Login Type Auth
                m_dwStatus = STATUS_FIN_ACNTFORBIDDEN;
                return;
            }
            else if (strValue == "1")
            {//Account Login Type User
                if (_sAccountID == "")
                {
                    m_dwStatus = STATUS_FIN_ACNTLOGOUT;
                    LogEventArgs e = new LogEventArgs();
                    string strErrMsg = GetBoxName() + "Account ID is not inputted.";
                    e.sLogData = strErrMsg;
                    LogEvent(this, e);
                    if (m_bDebugFile)
                    {
                        this.DebugFile.WriteDebugFile1(m_strInstallDir, strErrMsg, _sHostName);
                    }
                }
                else
                {
                    m_dwStatus = STATUS_FIN_ACNTLOGINTYPE;
                }
                m_nAccountType = 1;
                return;

            }
            else if (strValue == "2")
            {//Account Login Type Dept
                m_dwStatus = STATUS_FIN_ACNTLOGINTYPE;
                m_nAccountType = 2;
                return;
            }
            else if (strValue == "4")
            {//Account Login Type Forbidden
                // Unlike the other recognised values, this branch does not change m_nAccountType.
                m_dwStatus = STATUS_FIN_ACNTFORBIDDEN;
            }
        }
        /// <summary>
        /// Sends the account login. The payload depends on whether a password is set, whether the
        /// link uses SSL, whether CHAP is active and on m_nAccountType. Each variant puts ESC "*w"
        /// + length + "A" + ID first, then a zero byte, then the password data. The encode failure
        /// paths set the logout status and return without asking for a reply.
        /// </summary>
        private void ReqLoginAccount()
        {
            int nSendLen;
            System.Text.Encoding sjs = System.Text.Encoding.UTF8;
            LogEventArgs e = new LogEventArgs();
            // Password lengths here are character counts and are used as byte counts when copying
            // the UTF-8 bytes.
            if (_sAccountPass.Length > 0)
            {
                int nPassLen = _sAccountPass.Length;
                if (m_bSSLConn)
                {
                    // SSL sends the password in plain form. Example: ID "abc" and password "xy"
                    // give nSendLen 3+1+2=6, the header "ESC*w6Aabc", one zero byte and then "xy".
                    nSendLen = _sAccountID.Length + 1 + nPassLen;
                    byte[] pReq = sjs.GetBytes(szEsc + "*w" + (nSendLen).ToString() + "A" + _sAccountID);
                    byte[] pSend = new byte[pReq.Length + nPassLen + 1];
                    System.Array.Copy(pReq, 0, pSend, 0, pReq.Length);
                    int nLen = pReq.Length;
                    // Copying at nLen+1 skips one byte, which stays zero because new arrays are
                    // zero-filled; that byte separates the ID from the password.
                    System.Array.Copy(sjs.GetBytes(_sAccountPass), 0, pSend, nLen + 1, nPassLen);
                    nPassLen = nLen + 1 + nPassLen; //3.40 : Modified bit error.
                    SendWDAT(pSend, nPassLen, COMMAND_ACNTLOGIN);
                }
                else if (m_bChap)
                {
                    // For the department type (2) no account ID is placed in the packet; only the
                    // encrypted password follows the header.
                    if (m_nAccountType == 2)
                    {
                        if (m_fVersion >= 3.0)
                        {
                            // For version 3.0 and later, the SHA-1 digest of the first 16
                            // challenge bytes is the key for the AES-CBC call, so
                            // m_byCallengeValue must hold at least 16 bytes.
                            byte[] byTmp = new byte[16];
                            Array.Copy(m_byCallengeValue, 0, byTmp, 0, 16);

                            SHA1 sha = new SHA1CryptoServiceProvider();
                            byte[] sha1 = sha.ComputeHash(byTmp);

                            // nAPasswordLen starts at 0 and is set through ref to the encrypted
                            // length, which KM_MES_AES_CBC_EncryptWord writes back into
                            // byAccountPass in place.
                            long nAPadding = 0;
                            int nAPasswordLen = (int)nAPadding;
                            // The 400-byte buffer leaves room for the padded ciphertext; a
                            // password longer than 400 characters would overflow the copy.
                            byte[] byAccountPass = new byte[200 * 2]; //10.40 200 -> 200*2
                            Array.Copy(sjs.GetBytes(_sAccountPass), 0, byAccountPass, 0, _sAccountPass.Length);
                            KM_MES_AES_CBC_EncryptWord(byAccountPass, _sAccountPass.Length, 0, sha1, ref nAPasswordLen);
                            nPassLen = nAPasswordLen;

                            // The header length counts the zero separator plus the ciphertext,
                            // because no ID is sent.
                            byte[] SendBuf = sjs.GetBytes(szEsc + "*w" + (nPassLen + 1).ToString() + "A");
                            byte[] pSendAES = new byte[SendBuf.Length + nPassLen + 1];
                            System.Array.Copy(SendBuf, 0, pSendAES, 0, SendBuf.Length);
                            int nLen = SendBuf.Length;
                            System.Array.Copy(byAccountPass, 0, pSendAES, nLen + 1, nPassLen);
                            SendWDAT(pSendAES, nLen + 1 + nPassLen, COMMAND_ACNTLOGIN);
                        }
                        else
                        {
                            byte[] strPassDesDec = new byte[200 * 2]; //10.40 200 -> 200*2
                            Array.Copy(sjs.GetBytes(_sAccountPass), 0, strPassDesDec, 0, _sAccountPass.Length);
                            short nDesPaddingLen = 0;
                            // Older versions DES-encrypt with the challenge instead;
                            // nDesPaddingLen receives the padded length that is sent.
                            if (!(EncodeDesByChallenge(m_byCallengeValue, strPassDesDec, ref nDesPaddingLen)))
                            {
                                // error
                                string strErrMsg;
                                strErrMsg = GetBoxName() + "Account Password Encode Error";
                                LogEventArgs err = new LogEventArgs();
                                err.sLogData = strErrMsg;
                                LogEvent(this, err);

                                m_strLastErrorMsg = strErrMsg;
                                if (m_bDebugFile) { this.DebugFile.WriteDebugFile1(m_strInstallDir, "パスワード DES暗号化 失敗", _sHostName); }
                                // Returns before SendRREQ and Wait_For_Recive, so no reply is
                                // awaited after a failed encryption; unlike the non-CHAP failure
                                // below, NextSection is not called here.
                                m_dwStatus = STATUS_FIN_ACNTLOGOUT;
                                return;

                            }
                            nPassLen = nDesPaddingLen; //3.40
                            nSendLen = 1 + nPassLen; //3.40
                            byte[] SendBuf = sjs.GetBytes(szEsc + "*w" + nSendLen.ToString() + "A");
                            byte[] pSendDes = new byte[SendBuf.Length + nPassLen + 1];
                            int nLen = SendBuf.Length;
                            System.Array.Copy(SendBuf, 0, pSendDes, 0, nLen);
                            System.Array.Copy(strPassDesDec, 0, pSendDes, nLen + 1, nPassLen);
                            SendWDAT(pSendDes, nLen + 1 + nPassLen, COMMAND_ACNTLOGIN);
                        }
                    }
                    else
                    {
                        // For the other account types, CHAP sends the MD5 digest of the challenge
                        // followed by the password bytes, not the password itself.
                        byte[] vntPUSERCHAP = new byte[m_nChallengeLen + nPassLen];
                        System.Array.Copy(m_byCallengeValue, 0, vntPUSERCHAP, 0, m_nChallengeLen);
                        System.Array.Copy(sjs.GetBytes(_sAccountPass), 0, vntPUSERCHAP, m_nChallengeLen, nPassLen);
                        nPassLen = nPassLen + m_nChallengeLen;
                        System.Security.Cryptography.MD5 md5 = new MD5CryptoServiceProvider();
                        vntPUSERCHAP = md5.ComputeHash(vntPUSERCHAP);
                        // The digest is always 16 bytes. Example: ID "abc" gives nSendLen
                        // 3+1+16=20 and the header "ESC*w20Aabc".
                        nPassLen = 16;
                        nSendLen = _sAccountID.Length + 1 + nPassLen; //3.40
                        byte[] pReq = sjs.GetBytes(szEsc + "*w" + nSendLen.ToString() + "A" + (_sAccountID));
                        byte[] pSend = new byte[pReq.Length + nPassLen + 1];
                        System.Array.Copy(pReq, 0, pSend, 0, pReq.Length);
                        int nLen = pReq.Length;
                        System.Array.Copy(vntPUSERCHAP, 0, pSend, nLen + 1, nPassLen);
                        nPassLen = nLen + 1 + nPassLen; //3.40 : Modified bit error
                        SendWDAT(pSend, nPassLen, COMMAND_ACNTLOGIN);
                    }
                }
                else
                {
                    // Without SSL or CHAP, the password is DES-encoded with _sMachineType as the
                    // key, in place in a 400-byte zero-filled buffer.
                    byte[] strPassDes = new byte[200 * 2]; //10.40 200 -> 200*2
                    System.Array.Copy(sjs.GetBytes(_sAccountPass), 0, strPassDes, 0, _sAccountPass.Length);
                    string strIdentKey = _sMachineType;
                    if (!(EncodeDes(strIdentKey, ref strPassDes, (short)nPassLen)))
                    {
                        //  error
                        string strErrMsg;
                        strErrMsg = GetBoxName() + "Account Password Encode Error";
                        e.sLogData = strErrMsg;
                        LogEvent(this, e);

                        m_strLastErrorMsg = strErrMsg;
                        if (m_bDebugFile) { this.DebugFile.WriteDebugFile1(m_strInstallDir, "パスワード DES暗号化 失敗", _sHostName); }
                        m_dwStatus = STATUS_FIN_ACNTLOGOUT;
                        // This failure path also calls NextSection before returning, which the
                        // CHAP failure path does not.
                        NextSection();
                        return;

                    }
                    // Only the first nPassLen bytes of the encoded buffer are sent, so the header
                    // length matches the unpadded password length.
                    nSendLen = _sAccountID.Length + 1 + nPassLen;
                    byte[] pReq = sjs.GetBytes(szEsc + "*w" + nSendLen.ToString() + "A" + (_sAccountID));
                    byte[] pSend = new byte[pReq.Length + nPassLen + 1];
                    System.Array.Copy(pReq, 0, pSend, 0, pReq.Length);
                    int nLen = pReq.Length;
                    System.Array.Copy(strPassDes, 0, pSend, nLen + 1, nPassLen);
                    nPassLen = nLen + 1 + nPassLen; //3.40 : Modified bit error
                    SendWDAT(pSend, nPassLen, COMMAND_ACNTLOGIN);
                }
            }
            else
            {
                // With no password, CHAP (non-SSL, non-department) still sends the MD5 of the
                // challenge alone as a 16-byte digest.
                if ((!m_bSSLConn) && (m_bChap) && (m_nAccountType != 2))
                {
                    int nPassLen;
                    nPassLen = m_nChallengeLen;
                    byte[] vntPUSERCHAP = new byte[m_nChallengeLen];
                    System.Array.Copy(m_byCallengeValue, 0, vntPUSERCHAP, 0, m_nChallengeLen);
                    System.Security.Cryptography.MD5 md5 = new MD5CryptoServiceProvider();
                    vntPUSERCHAP = md5.ComputeHash(vntPUSERCHAP);
                    nPassLen = 16;
                    int nSendLen2;
                    nSendLen = _sAccountID.Length + 1 + nPassLen;
                    byte[] pReq = sjs.GetBytes(szEsc + "*w" + nSendLen.ToString() + "A" + (_sAccountID));
                    byte[] pSend = new byte[pReq.Length + nPassLen + 1];
                    System.Array.Copy(pReq, 0, pSend, 0, pReq.Length);
                    int nLen = pReq.Length;
                    System.Array.Copy(vntPUSERCHAP, 0, pSend, nLen + 1, nPassLen);
                    nSendLen2 = nLen + 1 + nPassLen;
                    SendWDAT(pSend, nSendLen2, COMMAND_ACNTLOGIN);
                }
                else
                {
                    // Otherwise only the ID is sent. The header length is the ID length, and one
                    // extra zero byte follows the ID.
                    byte[] pReq = sjs.GetBytes(szEsc + "*w" + _sAccountID.Length.ToString() + "A" + _sAccountID);
                    byte[] pSend = new byte[pReq.Length + 1];
                    System.Array.Copy(pReq, 0, pSend, 0, pReq.Length);
                    int nSendLen2 = pReq.Length + 1;
                    SendWDAT(pSend, nSendLen2, COMMAND_ACNTLOGIN);
                }
            }
            // Reached by every path except the two encode failures, which return early.
            SendRREQ(15);
            m_dwStatus = STATUS_REQ_ACNTLOGIN;
            Wait_For_Recive();
        }
        /// <summary>
        /// Handles the login reply. "0" records the request status and moves to the error status.
        /// "1" marks the account as logged in, and other values change nothing.
        /// </summary>
        private void ResLoginAccount(byte[] lpBuf, int nBufLen)
        {
            System.Text.Encoding utf8ws = System.Text.Encoding.UTF8;
            // The Substring covers the whole decoded buffer, so nBufLen is not used and the parse
            // sees all of lpBuf.
            string strRBuf = utf8ws.GetString(lpBuf).Substring(0, utf8ws.GetString(lpBuf).Length);
            string strValue = AnalyzeResData(strRBuf);
            if (strValue == "0")
            {
                // The status at the time of failure is kept in m_dwErrTimeStatus before it is
                // replaced with the error status.
                m_dwErrTimeStatus = m_dwStatus;
                m_dwStatus = STATUS_ERR_OCCURRED;
                return;
            }
            else if (strValue == "1")
            {
                // After a successful login, a device below version 1.30 or a colour-restricted
                // session ends with the account-forbidden status instead of the plain login
                // status. m_bAccountLogin is set in both cases.
                if ((m_fVersion < 1.30f) || (!m_bGetColorDoc))
                {
                    m_dwStatus = STATUS_FIN_ACNTFORBIDDEN;
                }
                else
                {
                    m_dwStatus = STATUS_FIN_ACNTLOGIN;
                }
                m_bAccountLogin = true;
            }
        }
        /// <summary>
        /// Asks for the account forbidden-function setting; the reply decides m_bGetColorDoc in
        /// ResAccountforbiddenFunction.
        /// </summary>
        private void ReqAccountforbiddenFunction()
        {
            System.Text.Encoding sjs = System.Text.Encoding.UTF8;
            byte[] pReq = sjs.GetBytes(szEsc + "*s" + PACKET_RESID_ACNTFORBIDDEN.ToString() + "E");
            byte[] pReqServer = new byte[pReq.Length];
            System.Array.Copy(pReq, 0, pReqServer, 0, pReq.Length);
            SendWDAT(pReqServer, COMMAND_INQACNTFORBIDDEN);
            SendRREQ(15);
            m_dwStatus = STATUS_REQ_ACNTFORBIDDEN;
            Wait_For_Recive();

            return;
        }
        /// <summary>
        /// Like ResUserforbiddenFunction, but here bit 0x01 set means monochrome only, and there is
        /// no logout bit.
        /// </summary>
        private void ResAccountforbiddenFunction(byte[] lpBuf, int nBufLen)
        {
            System.Text.Encoding utf8ws = System.Text.Encoding.UTF8;
            // As in ResLoginAccount, the whole decoded buffer is parsed and nBufLen is not used.
            string strRBuf = utf8ws.GetString(lpBuf).Substring(0, utf8ws.GetString(lpBuf).Length);
            string strValue = AnalyzeResData(strRBuf);
            uint wValue;
            uint.TryParse(strValue, out wValue);
            if (strValue == "0")
            {
                m_bGetColorDoc = true;
                m_dwStatus = STATUS_FIN_ACNTFORBIDDEN;
                return;
            }
            // Non-numeric replies leave both the status and m_bGetColorDoc unchanged.
            if (wValue == 0)
            {
                return;
            }
            // Example: a reply of "1" or "3" restricts to monochrome, while "2" allows colour.
            if ((wValue & 0x01) != 0)
            {
                m_bGetColorDoc = false;
                m_dwStatus = STATUS_FIN_ACNTFORBIDDEN;
                return;
            }
            else
            {
                m_bGetColorDoc = true;
                m_dwStatus = STATUS_FIN_ACNTFORBIDDEN;
            }
        }
        /// <summary>
        /// Opens the box with the number _lBoxNo and, if set, its password. The command is ESC "*h"
        /// + box number + "p" + password length + "B". The byte layout differs by mode: SSL plain
        /// text, CHAP MD5 digest, or DES-encoded.
        /// </summary>
        private void ReqLoginBox()
        {
            System.Text.Encoding sjs = System.Text.Encoding.UTF8;
            byte[] pReq;
            if (_sBoxPass.Length > 0)
            {
                int nPassLen = _sBoxPass.Length;
                if (m_bSSLConn)
                {
                    // Example: box 5 with password "ab" sends "ESC*h5p2B", then "ab", then one
                    // zero byte; the password follows the "B" directly, unlike the account packet.
                    pReq = sjs.GetBytes(szEsc + "*h" + _lBoxNo.ToString() + "p" + nPassLen.ToString() + "B");
                    byte[] pSend = new byte[pReq.Length + nPassLen + 1];
                    System.Array.Copy(pReq, 0, pSend, 0, pReq.Length);
                    System.Array.Copy(sjs.GetBytes(_sBoxPass), 0, pSend, pReq.Length, nPassLen);
                    SendWDAT(pSend, pReq.Length + 1 + nPassLen, COMMAND_SETBOXNUM);
                }
                else if (m_bChap)
                {
                    // CHAP hashes the challenge followed by the password, and the header carries
                    // the digest length 16.
                    byte[] byTmp = new byte[nPassLen + m_nChallengeLen];

                    Array.Copy(m_byCallengeValue, 0, byTmp, 0, m_nChallengeLen);
                    Array.Copy(sjs.GetBytes(_sBoxPass), 0, byTmp, m_nChallengeLen, nPassLen);
                    nPassLen = nPassLen + m_nChallengeLen;

                    MD5 md5 = new MD5CryptoServiceProvider();
                    byTmp = md5.ComputeHash(byTmp);

                    nPassLen = 16;
                    pReq = sjs.GetBytes(szEsc + "*h" + _lBoxNo.ToString() + "p" + nPassLen.ToString() + "B");
                    // This buffer has no extra trailing byte, so the digest ends the packet.
                    byte[] pSend = new byte[pReq.Length + nPassLen];
                    System.Array.Copy(pReq, 0, pSend, 0, pReq.Length);
                    System.Array.Copy(byTmp, 0, pSend, pReq.Length, nPassLen);
                    SendWDAT(pSend, pReq.Length + nPassLen, COMMAND_SETBOXNUM);
                }
                else
                {
                    // The buffer is sized to the password, and EncodeDes may replace it through
                    // ref.
                    byte[] strPassDes = new byte[_sBoxPass.Length];
                    System.Array.Copy(sjs.GetBytes(this._sBoxPass), 0, strPassDes, 0, _sBoxPass.Length);
                    if (!(EncodeDes(_sMachineType, ref strPassDes, (short)_sBoxPass.Length)))
                    {
                        //  error
                        string strErrMsg;
                        strErrMsg = GetBoxName() + "BoxAdmin User Password Encode Error";
                        LogEventArgs e = new LogEventArgs();
                        e.sLogData = strErrMsg;
                        LogEvent(this, e);

                        m_strLastErrorMsg = strErrMsg;
                        if (m_bDebugFile) { this.DebugFile.WriteDebugFile1(m_strInstallDir, "パスワード DES暗号化 失敗", _sHostName); }
                        // A failed encoding sets status 4 and returns without asking for a reply.
                        m_dwStatus = 4;
                        return;
                    }
                    // The header uses the password length from before encoding. The payload length
                    // is re-read from strPassDes on the next line and can differ if EncodeDes
                    // returned a longer array.
                    pReq = sjs.GetBytes(szEsc + "*h" + _lBoxNo.ToString() + "p" + nPassLen.ToString() + "B");
                    nPassLen = strPassDes.Length;
                    byte[] pSend = new byte[pReq.Length + nPassLen + 1];
                    System.Array.Copy(pReq, 0, pSend, 0, pReq.Length);
                    System.Array.Copy(strPassDes, 0, pSend, pReq.Length, nPassLen);
                    SendWDAT(pSend, pReq.Length + 1 + nPassLen, COMMAND_SETBOXNUM);
                }
            }
            else
            {
                // With no password, the length field is 0 and nothing follows the "B".
                pReq = sjs.GetBytes(szEsc + "*h" + _lBoxNo.ToString() + "p0B");
                byte[] pSend = new byte[pReq.Length];
                System.Array.Copy(pReq, 0, pSend, 0, pReq.Length);
                SendWDAT(pSend, pReq.Length, COMMAND_SETBOXNUM);
            }
            // Status 50 marks the box login request in progress; ResLoginBox moves it to 51 on
            // success.
            SendRREQ(25);
            m_dwStatus = 50;
            Wait_For_Recive();
        }
        /// <summary>
        /// "1" opens the box and sets status 51. "0" saves the current status and moves to the
        /// error status, and other values change nothing.
        /// </summary>
        private void ResLoginBox(byte[] lpBuf, int nBufLen)
        {
            System.Text.Encoding utf8ws = System.Text.Encoding.UTF8;
            string strRBuf = (utf8ws.GetString(lpBuf)).Substring(0, nBufLen);
            string strValue = AnalyzeResData(strRBuf);
            if (strValue == "1")
            {
                m_dwStatus = 51;
                m_bBoxLogin = true;
            }
            else if (strValue == "0")
            {
                m_dwErrTimeStatus = m_dwStatus;
                m_dwStatus = STATUS_ERR_OCCURRED;
            }
        }
        /// <summary>
        /// Requests the fifth document-info list format. The five ReqFileList variants differ only
        /// in packet id, command code and request status, and all end the command with "U".
        /// </summary>
        private void ReqFileList5()
        {
            System.Text.Encoding sjs = System.Text.Encoding.UTF8;
            byte[] pReq = sjs.GetBytes(szEsc + "*s" + PACKET_RESID_GETDOCINFO5.ToString() + "U");
            byte[] pReqServer = new byte[pReq.Length];
            System.Array.Copy(pReq, 0, pReqServer, 0, pReq.Length);

            SendWDAT(pReqServer, COMMAND_GETDOCINFO5);
            SendRREQ(50);
            m_dwStatus = STATUS_REQ_DOCINFO5;
            Wait_For_Recive();
        }
        /// <summary>
        /// Fourth document-info list format, built the same way as ReqFileList5.
        /// </summary>
        private void ReqFileList4()
        {
            System.Text.Encoding sjs = System.Text.Encoding.UTF8;
            byte[] pReq = sjs.GetBytes(szEsc + "*s" + PACKET_RESID_GETDOCINFO4.ToString() + "U");
            byte[] pReqServer = new byte[pReq.Length];
            System.Array.Copy(pReq, 0, pReqServer, 0, pReq.Length);

            SendWDAT(pReqServer, COMMAND_GETDOCINFO4);
            SendRREQ(50);
            m_dwStatus = STATUS_REQ_DOCINFO4;
            Wait_For_Recive();
        }
        /// <summary>
        /// Third document-info list format, built the same way as ReqFileList5.
        /// </summary>
        private void ReqFileList3()
        {
            System.Text.Encoding sjs = System.Text.Encoding.UTF8;
            byte[] pReq = sjs.GetBytes(szEsc + "*s" + PACKET_RESID_GETDOCINFO3.ToString() + "U");
            byte[] pReqServer = new byte[pReq.Length];
            System.Array.Copy(pReq, 0, pReqServer, 0, pReq.Length);

            SendWDAT(pReqServer, COMMAND_GETDOCINFO3);
            SendRREQ(50);
            m_dwStatus = STATUS_REQ_DOCINFO3;
            Wait_For_Recive();
        }
        /// <summary>
        /// Second document-info list format, built the same way as ReqFileList5.
        /// </summary>
        private void ReqFileList2()
        {
            System.Text.Encoding sjs = System.Text.Encoding.UTF8;
            byte[] pReq = sjs.GetBytes(szEsc + "*s" + PACKET_RESID_GETDOCINFO2.ToString() + "U");
            byte[] pReqServer = new byte[pReq.Length];
            System.Array.Copy(pReq, 0, pReqServer, 0, pReq.Length);

            SendWDAT(pReqServer, COMMAND_GETDOCINFO2);
            SendRREQ(50);
            m_dwStatus = STATUS_REQ_DOCINFO2;
            Wait_For_Recive();
        }
        /// <summary>
        /// First document-info list format, built the same way as ReqFileList5.
        /// </summary>
        private void ReqFileList()
        {
            System.Text.Encoding sjs = System.Text.Encoding.UTF8;
            byte[] pReq = sjs.GetBytes(szEsc + "*s" + PACKET_RESID_GETDOCINFO.ToString() + "U");
            byte[] pReqServer = new byte[pReq.Length];
            System.Array.Copy(pReq, 0, pReqServer, 0, pReq.Length);

            SendWDAT(pReqServer, COMMAND_GETDOCINFO);
            SendRREQ(50);
            m_dwStatus = STATUS_REQ_DOCINFO;
            Wait_For_Recive();
        }
        /// <summary>
        /// Parses the header reply of a list request, keeps the bytes after the 'W' marker as the
        /// start of the first record, and asks for the record data in a second reply handled by
        /// ResFileList_2nd.
        /// </summary>
        private void ReqFileList_2nd(byte[] lpBuf, int nBufLen)
        {
            System.Text.Encoding sjs = System.Text.Encoding.UTF8;
            string strRBuf = (sjs.GetString(lpBuf)).Substring(0, nBufLen);
            string strValue = AnalyzeResData(strRBuf);
            // An empty value returns with the status unchanged, so the request status stays in
            // place.
            if (strValue == "")
            {
                return;
            }
            if (strValue == "N")
            {
                m_dwErrTimeStatus = m_dwStatus;
                m_dwStatus = STATUS_ERR_OCCURRED;
                return;
            }
            //Task list recive count
            string pValue;
            // The value is expected as "<received>:<total>/...". Example: "3:10/..." gives nCnt 3
            // and m_nFileCnt 10, and a missing ':' or '/' stops the sequence.
            int nPos = strValue.IndexOf(":");
            if (nPos < 0)
            {
                m_dwStatus = STATUS_STOP;
                return;
            }
            pValue = strValue.Substring(0, nPos);
            int nCnt;
            // A non-numeric count parses to 0 and ends in the stop status below.
            int.TryParse(pValue, out nCnt);

            //Task list all count
            pValue = strValue.Substring(nPos + 1, strValue.Length - (nPos + 1));
            nPos = pValue.IndexOf('/');
            if (nPos < 0)
            {
                m_dwStatus = STATUS_STOP;
                return;
            }
            pValue = pValue.Substring(0, nPos);
            int nFileCnt;
            int.TryParse(pValue, out nFileCnt);
            // This server total is replaced by the count of kept records once ResFileList_2nd has
            // run.
            m_nFileCnt = nFileCnt;

            if (nCnt == 0)
            {
                m_dwStatus = STATUS_STOP;
                return;
            }
            //With Motion task List Head Delete
            nPos = strRBuf.IndexOf('W');
            // 'W' is searched in the raw decoded text, and its index is used as a byte offset into
            // lpBuf, which holds only while the bytes before it decode one-to-one.
            if (nPos == -1)
            {
                m_dwStatus = STATUS_STOP;
                return;
            }
            // Example: nBufLen 150 with 'W' at index 29 keeps 120 bytes, so the first record still
            // needs 335-120=215 bytes from the next reply.
            m_nDocInfoHeadSize = nBufLen - nPos - 1;
            m_pDocInfoHead = new byte[m_nDocInfoHeadSize + 1];
            System.Array.Copy(lpBuf, nPos + 1, m_pDocInfoHead, 0, m_nDocInfoHeadSize);

            // The number of records announced by the device is passed on as the reply request.
            SendRREQ(nCnt);
            m_dwStatus = STATUS_REQ_DOCINFO_2ND;

            Wait_For_Recive();
        }
        /// <summary>
        /// Rebuilds 335-byte document records and keeps those flagged in byte 328 and allowed by
        /// the colour setting. The kept records are stored in m_lstDocInfo, their count in
        /// m_nFileCnt, and the final status is set.
        /// </summary>
        private void ResFileList_2nd(byte[] lpBuf, int nBufLen)
        {
            System.Text.Encoding sjs = System.Text.Encoding.UTF8;
            LogEventArgs e = new LogEventArgs();
            DOCINFODATA pDocInfoData;
            byte[] pDocInfo = new byte[SIZE_DOCINFODATA];
            // The list is replaced before any check, so every early return leaves it empty.
            m_lstDocInfo = new List<DOCINFODATA>();
            string strLogMsg;
            // An empty reply is logged with this method's name and stops the sequence;
            // m_pDocInfoHead is kept in this case.
            if (nBufLen <= 0)
            {
                strLogMsg = "Receive RDAT";
                //Disp >> Box Information Mark and Message
                strLogMsg = GetBoxName() + strLogMsg;
                strLogMsg += " [Unknown] / ";
                strLogMsg += System.Reflection.MethodBase.GetCurrentMethod().Name;
                e.sLogData = strLogMsg;
                LogEvent(this, e);

                m_dwStatus = STATUS_STOP;
                return;
            }
            // Rejects a missing or out-of-range head, and a reply too short to complete the first
            // record, so that the copies below stay inside both arrays.
            if (m_pDocInfoHead == null || m_nDocInfoHeadSize < 0 || m_nDocInfoHeadSize > 335
                || m_nDocInfoHeadSize > m_pDocInfoHead.Length || nBufLen > lpBuf.Length
                || nBufLen < 335 - m_nDocInfoHeadSize)
            {
                m_pDocInfoHead = null;
                m_dwStatus = STATUS_STOP;
                return;
            }
            int nAddCount = 0;
            // The first record is the saved head plus the first 335-m_nDocInfoHeadSize bytes of
            // this reply.
            System.Array.Copy(m_pDocInfoHead, 0, pDocInfo, 0, m_nDocInfoHeadSize);
            System.Array.Copy(lpBuf, 0, pDocInfo, m_nDocInfoHeadSize, 335 - m_nDocInfoHeadSize);
            // Bit 0x40 of byte 328 must be set to keep a record. When colour is not allowed,
            // records whose bytes 317-318 read 2,0 or 3,0 are also skipped.
            if ((pDocInfo[328] & 64) != 0)
            {
                if ((m_bGetColorDoc) || ((pDocInfo[317] != 2 || pDocInfo[318] != 0)
                && (pDocInfo[317] != 3 || pDocInfo[318] != 0)))
                {
                    pDocInfoData = new DOCINFODATA();
                    // Record layout: job number at 0, user name 193 bytes at 4, mode at 197,
                    // document name 91 bytes at 198, pages at 289, copies at 291, time 20 bytes at
                    // 293, resolutions at 313 and 315, colour type at 317, bits per pixel at 319
                    // and operation at 328. BitConverter reads in the host's byte order.
                    pDocInfoData.dwUserJobNo = BitConverter.ToUInt32(pDocInfo, 0);
                    pDocInfoData.szUserName = sjs.GetString(pDocInfo, 4, 193);
                    pDocInfoData.byMode = pDocInfo[197];
                    pDocInfoData.szDocName = sjs.GetString(pDocInfo, 198, 91);
                    pDocInfoData.wPage = BitConverter.ToUInt16(pDocInfo, 289);
                    pDocInfoData.wCopies = BitConverter.ToUInt16(pDocInfo, 291);
                    pDocInfoData.szRegTime = sjs.GetString(pDocInfo, 293, 20);
                    pDocInfoData.wXResolution = BitConverter.ToUInt16(pDocInfo, 313);
                    pDocInfoData.wYResolution = BitConverter.ToUInt16(pDocInfo, 315);
                    pDocInfoData.wColorType = BitConverter.ToUInt16(pDocInfo, 317);
                    pDocInfoData.wBitPerPixel = BitConverter.ToUInt16(pDocInfo, 319);
                    pDocInfoData.byMixedPaperSize = pDocInfo[321];
                    pDocInfoData.wPaperSizeCode = BitConverter.ToUInt16(pDocInfo, OFFSET_PAPERSIZECODE);
                    pDocInfoData.wAtypicalPixelW = BitConverter.ToUInt16(pDocInfo, OFFSET_ATYPICALPIXELW);
                    pDocInfoData.wAtypicalPixelL = BitConverter.ToUInt16(pDocInfo, 326);
                    pDocInfoData.byOperation = pDocInfo[328];
                    pDocInfoData.wFormat = BitConverter.ToUInt16(pDocInfo, OFFSET_FORMAT);
                    pDocInfoData.dwDocID = BitConverter.ToUInt32(pDocInfo, OFFSET_DOCID);
                    pDocInfoData.byEncode = 0;
                    m_lstDocInfo.Add(pDocInfoData);
                    nAddCount++;
                }
            }
            // The rest of the reply, after the bytes used to finish the first record, holds the
            // remaining whole records.
            int nSecondFileCnt = nBufLen - (335 - m_nDocInfoHeadSize);
            byte[] pFileList = new byte[nSecondFileCnt];
            System.Array.Copy(lpBuf, 335 - m_nDocInfoHeadSize, pFileList, 0, nSecondFileCnt);
            // Only complete 335-byte records are read, and any shorter tail is ignored.
            for (int i = 0; i + 335 <= nSecondFileCnt; i += 335)
            {
                System.Array.Copy(pFileList, i, pDocInfo, 0, 335);
                // In non-manual mode, the loop stops once _lMaxGetCnt records are kept. The first
                // record is added before this check, so it is kept even if the limit is 0.
                if (!_bManualFlag)
                {
                    if (nAddCount >= _lMaxGetCnt)
                        break;
                }
                if ((pDocInfo[328] & 64) != 0)
                {
                    if ((m_bGetColorDoc) || ((pDocInfo[317] != 2 || pDocInfo[318] != 0)
                    && (pDocInfo[317] != 3 || pDocInfo[318] != 0)))
                    {
                        pDocInfoData = new DOCINFODATA();
                        pDocInfoData.dwUserJobNo = System.BitConverter.ToUInt32(pDocInfo, 0);
                        pDocInfoData.szUserName = sjs.GetString(pDocInfo, 4, 193);
                        pDocInfoData.byMode = pDocInfo[197];
                        pDocInfoData.szDocName = sjs.GetString(pDocInfo, 198, 91);
                        pDocInfoData.wPage = System.BitConverter.ToUInt16(pDocInfo, 289);
                        pDocInfoData.wCopies = System.BitConverter.ToUInt16(pDocInfo, 291);
                        pDocInfoData.szRegTime = sjs.GetString(pDocInfo, 293, 20);
                        pDocInfoData.wXResolution = System.BitConverter.ToUInt16(pDocInfo, 313);
                        pDocInfoData.wYResolution = System.BitConverter.ToUInt16(pDocInfo, 315);
                        pDocInfoData.wColorType = System.BitConverter.ToUInt16(pDocInfo, 317);
                        pDocInfoData.wBitPerPixel = System.BitConverter.ToUInt16(pDocInfo, 319);
                        pDocInfoData.byMixedPaperSize = pDocInfo[321];
                        pDocInfoData.wPaperSizeCode = System.BitConverter.ToUInt16(pDocInfo, OFFSET_PAPERSIZECODE);
                        pDocInfoData.wAtypicalPixelW = System.BitConverter.ToUInt16(pDocInfo, OFFSET_ATYPICALPIXELW);
                        pDocInfoData.wAtypicalPixelL = System.BitConverter.ToUInt16(pDocInfo, 326);
                        pDocInfoData.byOperation = pDocInfo[328];
                        pDocInfoData.wFormat = System.BitConverter.ToUInt16(pDocInfo, OFFSET_FORMAT);
                        pDocInfoData.dwDocID = System.BitConverter.ToUInt32(pDocInfo, OFFSET_DOCID);
                        pDocInfoData.byEncode = 0;
                        m_lstDocInfo.Add(pDocInfoData);
                        nAddCount++;
                    }
                }
            }
            // m_nFileCnt now holds the kept count, replacing the server total set earlier.
            m_nFileCnt = m_lstDocInfo.Count;
            strLogMsg = "TCP FileList Count: " + m_nFileCnt;

            strLogMsg = GetBoxName() + strLogMsg;
            e.sLogData = strLogMsg;
            LogEvent(this, e);

            // Reaching MAX_FILECNT finishes with the list as it is and does not reset
            // m_stCurrentDocument.
            if (m_nFileCnt >= MAX_FILECNT)
            {
                strLogMsg = "Count: " + MAX_FILECNT;
                e.sLogData = strLogMsg;
                LogEvent(this, e);

                m_dwStatus = STATUS_FIN_DOCINFO;
            }
            else if (m_nFileCnt == 0)
            {
                m_dwStatus = STATUS_STOP;
            }
            else if (m_lstDocInfo.Count > 0)
            {
                // The current-document index restarts at the first record of the new list.
                m_stCurrentDocument = 0;
                m_dwStatus = STATUS_FIN_DOCINFO;
            }
            else
            {
                m_dwStatus = STATUS_STOP;
            }
            // The head is cleared on success and after a failed validation, so a stale head cannot
            // be joined with a later reply.
            m_pDocInfoHead = null;
        }
        /// <summary>
        /// Works like ReqFileList_2nd, but parses the whole decoded buffer and checks that the 'W'
        /// offset and nBufLen stay inside lpBuf before copying.
        /// </summary>
        private void ReqFileList2_2nd(byte[] lpBuf, int nBufLen)
        {
            System.Text.Encoding sjs = System.Text.Encoding.UTF8;
            // The Substring covers the whole decoded string, so the value is parsed from all of
            // lpBuf rather than from nBufLen bytes.
            string strRBuf = (sjs.GetString(lpBuf)).Substring(0, (sjs.GetString(lpBuf)).Length);
            string strValue = AnalyzeResData(strRBuf);
            if (strValue == "")
            {
                return;
            }
            if (strValue == "N")
            {
                m_dwErrTimeStatus = m_dwStatus;
                m_dwStatus = STATUS_ERR_OCCURRED;
                return;
            }
            //Task list recive count
            string pValue;
            int nPos = strValue.IndexOf(':');
            if (nPos < 0)
            {
                m_dwStatus = STATUS_STOP;
                return;
            }
            pValue = strValue.Substring(0, nPos);
            int nCnt;
            int.TryParse(pValue, out nCnt);

            //Task list all count
            pValue = strValue.Substring(nPos + 1, strValue.Length - (nPos + 1));
            nPos = pValue.IndexOf('/');
            if (nPos < 0)
            {
                m_dwStatus = STATUS_STOP;
                return;
            }
            pValue = pValue.Substring(0, nPos);

            int nFileCnt;
            int.TryParse(pValue, out nFileCnt);
            m_nFileCnt = nFileCnt;
            if (nCnt == 0)
            {
                m_dwStatus = STATUS_STOP;
                return;
            }
            //With Motion task List Head Delete
            nPos = strRBuf.IndexOf('W');
            // These extra checks keep the head copy inside lpBuf when the 'W' position or the
            // stated length is out of range.
            if (nPos == -1 || nPos >= nBufLen || nBufLen > lpBuf.Length)
            {
                m_dwStatus = STATUS_STOP;
                return;
            }
            m_nDocInfoHeadSize = nBufLen - nPos - 1;
            m_pDocInfoHead = new byte[m_nDocInfoHeadSize + 1];
            System.Array.Copy(lpBuf, nPos + 1, m_pDocInfoHead, 0, m_nDocInfoHeadSize);

            SendRREQ(nCnt);
            // This variant sets the numeric status 64 instead of STATUS_REQ_DOCINFO_2ND.
            m_dwStatus = 64;

            Wait_For_Recive();
        }
    }
}
