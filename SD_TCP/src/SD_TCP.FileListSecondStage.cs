/*
 * Decodes the second stage of a file-list exchange over TCP for several binary record layouts. The
 * ReqFileList*_2nd handlers parse a text reply of the form job ID, colon, file count, slash. They
 * keep the bytes after the first 'W' as a partial first record in m_pDocInfoHead and
 * m_nDocInfoHeadSize, then call SendRREQ with the job ID and wait. A ResFileList*_2nd handler then
 * joins that stored head with the start of the next buffer to rebuild the first record, and walks
 * the rest of the buffer as records. Records go into m_lstDocInfo only when bit 0x40 of their
 * operation byte is set and, unless m_bGetColorDoc is true, their color type is neither 2 nor 3.
 * Progress is reported through m_dwStatus, which the handlers set to stop, error, request or
 * finished states.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;

using System.Net.Sockets;
using System.IO;

namespace SD_TCP
{
    public partial class SD_TCP : System.ComponentModel.Component
    {
        #region Response File List | 応答:ファイルリスト
        /**
         * @~english
         * @brief  Response File List
         * @param[in]  lpBuf buffer of received data
         * @param[in]  nBufLen buffer length
         * @return none
         * @~japanese
         * @brief   応答:ファイルリスト
         * @param[in]   lpBuf 受信データのバッファを指定
         * @param[in]   nBufLen バッファーレングスを指定
         * @return  none
         */
        private void ResFileList2_2nd(byte[] lpBuf, int nBufLen)
        {
            // Rebuilds the document list for the layout whose records are SIZE_DOCINFODATA bytes
            // long, with the operation byte at 328 and nothing between records. The first record
            // is split between the stored head from the request step and the start of lpBuf. Every
            // later record lies whole in lpBuf, one directly after another. On exit m_nFileCnt
            // holds the number of records kept, not the count announced in the request reply.
            Encoding encode = Encoding.UTF8;
            string s;
            LogEventArgs pEvent = new LogEventArgs();
            DOCINFODATA st;
            byte[] pTempDocInfo;

            pTempDocInfo = new byte[336];

            // The list is replaced before validation, so a rejected buffer leaves an empty list
            // rather than the results of an earlier call.
            m_lstDocInfo = new List<DOCINFODATA>();

            // Rejects the call unless a head from the request step exists and fits inside one
            // record, and lpBuf holds at least the part of the first record that the head lacks.
            // Without these checks the two copies below could read or write past either array.
            if (nBufLen <= 0 || nBufLen > lpBuf.Length || m_pDocInfoHead == null
                || m_nDocInfoHeadSize < 0 || m_nDocInfoHeadSize > m_pDocInfoHead.Length
                || m_nDocInfoHeadSize > SIZE_DOCINFODATA || nBufLen < SIZE_DOCINFODATA - m_nDocInfoHeadSize)
            {
                s = "Receive RDAT";
                s = GetBoxName() + s;
                s += " [Unknown] / ";
                s += System.Reflection.MethodBase.GetCurrentMethod().Name;
                pEvent.sLogData = s;
                LogEvent.Invoke(this, pEvent);
                // A malformed buffer ends the whole exchange, and m_pDocInfoHead is kept as it
                // was.
                m_dwStatus = STATUS_STOP;
                return;
            }

            // Counts the records kept so far; only the loop below compares it with _lMaxGetCnt, so
            // the first record is kept without that check.
            int nDataNo = 0;

            // 1件目のデータを生成
            Array.Copy(m_pDocInfoHead, pTempDocInfo, m_nDocInfoHeadSize);
            // Completes the first record from the front of lpBuf. With a head of H bytes this
            // takes SIZE_DOCINFODATA - H bytes, and everything after them belongs to later
            // records.
            Array.Copy(lpBuf, 0, pTempDocInfo, m_nDocInfoHeadSize, SIZE_DOCINFODATA - m_nDocInfoHeadSize);
            // Bit 0x40 of the operation byte decides whether a record is listed at all; the same
            // byte is stored as byOperation for the later records.
            if ((pTempDocInfo[328] & 0x40) != 0)
            {
                // Unless color documents are wanted, skips records whose two bytes at 317 and 318
                // are 2,0 or 3,0. A record with 2 at 317 and 1 at 318 is kept, because both bytes
                // must match.
                if (m_bGetColorDoc || ((pTempDocInfo[317] != 2 || pTempDocInfo[318] != 0) && (pTempDocInfo[317] != 3 || pTempDocInfo[318] != 0)))
                {
                    st = new DOCINFODATA();
                    // BitConverter reads in the host's byte order. The hex offsets in this block
                    // equal the decimal ones used in the loop, for example 0x0121 is 289 and
                    // 0x013d is 317.
                    st.dwUserJobNo = BitConverter.ToUInt32(pTempDocInfo, 0);
                    // Fixed-width text fields are decoded in full, so zero bytes inside the field
                    // become '\0' characters in the resulting string.
                    st.szUserName = encode.GetString(pTempDocInfo, 4, 193);
                    st.byMode = pTempDocInfo[197];
                    st.szDocName = encode.GetString(pTempDocInfo, 198, 91);
                    st.wPage = BitConverter.ToUInt16(pTempDocInfo, 0x0121);
                    st.wCopies = BitConverter.ToUInt16(pTempDocInfo, 0x0123);
                    st.szRegTime = encode.GetString(pTempDocInfo, 0x0125, 20);
                    st.wXResolution = BitConverter.ToUInt16(pTempDocInfo, 0x0139);
                    st.wYResolution = BitConverter.ToUInt16(pTempDocInfo, 315);
                    st.wColorType = BitConverter.ToUInt16(pTempDocInfo, 0x013d);
                    st.wBitPerPixel = BitConverter.ToUInt16(pTempDocInfo, 0x013f);
                    st.byMixedPaperSize = pTempDocInfo[0x141];
                    st.wPaperSizeCode = BitConverter.ToUInt16(pTempDocInfo, 0x142);
                    st.wAtypicalPixelW = BitConverter.ToUInt16(pTempDocInfo, 0x144);
                    st.wAtypicalPixelL = BitConverter.ToUInt16(pTempDocInfo, 0x146);
                    st.byOperation = pTempDocInfo[0x148];
                    st.wFormat = BitConverter.ToUInt16(pTempDocInfo, 0x149);
                    st.dwDocID = BitConverter.ToUInt32(pTempDocInfo, 0x14B);
                    st.byEncode = pTempDocInfo[0x14F];
                    m_lstDocInfo.Add(st);

                    nDataNo++;
                }
            }

            int wkDocInfoDataR;
            byte[] wkDocInfoData;

            // Bytes of lpBuf left after the part used to finish the first record. Zero or less
            // means the buffer held only that record.
            wkDocInfoDataR = nBufLen - (SIZE_DOCINFODATA - m_nDocInfoHeadSize);
            if (wkDocInfoDataR > 0)
            {
                wkDocInfoData = new byte[wkDocInfoDataR];
                Array.Copy(lpBuf, SIZE_DOCINFODATA - m_nDocInfoHeadSize, wkDocInfoData, 0, wkDocInfoDataR);

                // Steps one whole record at a time. A trailing partial record is ignored, because
                // the loop needs a full SIZE_DOCINFODATA bytes before copying.
                for (int i = 0; i + SIZE_DOCINFODATA <= wkDocInfoDataR; i += SIZE_DOCINFODATA)
                {
                    Array.Copy(wkDocInfoData, i, pTempDocInfo, 0, SIZE_DOCINFODATA);

                    // Outside manual mode the list is capped. The check runs after the copy, so
                    // the record at the cap is copied but not decoded or kept.
                    if (!_bManualFlag && nDataNo >= _lMaxGetCnt)
                    {
                        break;
                    }

                    if ((pTempDocInfo[328] & 0x40) != 0)
                    {
                        if (m_bGetColorDoc || ((pTempDocInfo[317] != 2 || pTempDocInfo[318] != 0) && (pTempDocInfo[317] != 3 || pTempDocInfo[318] != 0)))
                        {
                            st = new DOCINFODATA();
                            st.dwUserJobNo = BitConverter.ToUInt32(pTempDocInfo, 0);
                            st.szUserName = encode.GetString(pTempDocInfo, 4, 193);
                            st.byMode = pTempDocInfo[197];
                            st.szDocName = encode.GetString(pTempDocInfo, 198, 91);
                            st.wPage = BitConverter.ToUInt16(pTempDocInfo, 289);
                            st.wCopies = BitConverter.ToUInt16(pTempDocInfo, 291);
                            st.szRegTime = encode.GetString(pTempDocInfo, 293, 20);
                            st.wXResolution = BitConverter.ToUInt16(pTempDocInfo, 313);
                            st.wYResolution = BitConverter.ToUInt16(pTempDocInfo, 315);
                            st.wColorType = BitConverter.ToUInt16(pTempDocInfo, 317);
                            st.wBitPerPixel = BitConverter.ToUInt16(pTempDocInfo, 319);
                            st.byMixedPaperSize = pTempDocInfo[321];
                            // The named offsets stand where the first record uses the literals
                            // 0x142, 0x144, 0x149 and 0x14B, so both paths must point at the same
                            // bytes.
                            st.wPaperSizeCode = BitConverter.ToUInt16(pTempDocInfo, OFFSET_PAPERSIZECODE);
                            st.wAtypicalPixelW = BitConverter.ToUInt16(pTempDocInfo, OFFSET_ATYPICALPIXELW);
                            st.wAtypicalPixelL = BitConverter.ToUInt16(pTempDocInfo, 326);
                            st.byOperation = pTempDocInfo[328];
                            st.wFormat = BitConverter.ToUInt16(pTempDocInfo, OFFSET_FORMAT);
                            st.dwDocID = BitConverter.ToUInt32(pTempDocInfo, OFFSET_DOCID);
                            st.byEncode = pTempDocInfo[335];
                            m_lstDocInfo.Add(st);

                            nDataNo++;
                        }
                    }
                }
            }

            // Replaces the count parsed from the request reply with the number of records that
            // passed the filters.
            m_nFileCnt = m_lstDocInfo.Count;

            s = "TCP FileList Count: " + m_nFileCnt;
            s = GetBoxName() + s;
            LogEventArgs plogEve = new LogEventArgs();
            plogEve.sLogData = s;
            LogEvent.Invoke(this, plogEve);

            // Reaching MAX_FILECNT still finishes the stage after an extra log line; this branch
            // does not set m_stCurrentDocument.
            if (m_nFileCnt >= MAX_FILECNT)
            {
                s = "Count: " + MAX_FILECNT;
                plogEve.sLogData = s;
                LogEvent.Invoke(this, plogEve);
                m_dwStatus = STATUS_FIN_DOCINFO2;
            }
            else if (m_nFileCnt == 0)
            {
                // No record passed the filters, so the exchange stops with an empty list.
                m_dwStatus = STATUS_STOP;
            }
            else if (m_lstDocInfo.Count() > 0)
            {
                // Processing of the kept documents begins at the first entry.
                m_stCurrentDocument = 0;
                m_dwStatus = STATUS_FIN_DOCINFO2;
            }
            else
            {
                m_dwStatus = STATUS_STOP;
            }

            // Clearing the head makes a later response that arrives without a new request fail the
            // null check at the top.
            m_pDocInfoHead = null;
        }
        #endregion

        #region Request File List | 要求:ファイルリスト
        /**
         * @~english
         * @brief  Request File List
         * @param[in]  lpBuf buffer of received data
         * @param[in]  nBufLen buffer length
         * @return none
         * @~japanese
         * @brief   要求:ファイルリスト
         * @param[in]   lpBuf 受信データのバッファを指定
         * @param[in]   nBufLen バッファーレングスを指定
         * @return  none
         */
        private void ReqFileList3_2nd(byte[] lpBuf, int nBufLen)
        {
            // Parses the text reply of a file-list request and saves where the binary record data
            // begins, then asks for the rest with SendRREQ. If AnalyzeResData returns an empty
            // string, the handler returns with m_dwStatus unchanged. If it returns "N", the
            // current status is saved in m_dwErrTimeStatus before switching to
            // STATUS_ERR_OCCURRED, so the error can be tied to the step that failed.
            Encoding encode = Encoding.UTF8;
            string sTemp;

            // 文字コードを取得
            sTemp = encode.GetString(lpBuf);
            // 条件を削除
            string sTemp2 = sTemp.Substring(0, sTemp.Length);
            string sResData = AnalyzeResData(sTemp2);

            // 返答データなし
            if (sResData == "")
            {
                return;
            }

            // エラー
            if (sResData == "N")
            {
                m_dwErrTimeStatus = m_dwStatus;
                m_dwStatus = STATUS_ERR_OCCURRED;
                return;
            }

            string s;
            int nIndex;

            // ジョブID取得
            nIndex = sResData.IndexOf(':');
            if (nIndex == -1)
            {
                m_dwStatus = STATUS_STOP;
                return;
            }
            s = sResData.Substring(0, nIndex);
            int iID;
            // A non-numeric ID leaves iID at 0, which the check below treats as no job.
            int.TryParse(s, out iID);

            // ジョブID以下削除
            s = sResData.Substring(nIndex + 1, sResData.Length - (nIndex + 1));
            nIndex = s.IndexOf('/');
            if (nIndex == -1)
            {
                m_dwStatus = STATUS_STOP;
                return;
            }
            s = s.Substring(0, nIndex);

            // ファイル数取得
            int.TryParse(s, out m_nFileCnt);

            // m_nFileCnt has already been overwritten by the time a zero ID stops the exchange.
            if (iID == 0)
            {
                m_dwStatus = STATUS_STOP;
                return;
            }

            // ファイル情報開始位置
            nIndex = sTemp.IndexOf('W');
            // The first 'W' in the whole decoded buffer marks where the binary records start. Its
            // position in the string is used directly as a byte offset into lpBuf, and it must
            // fall inside the received length.
            if (nIndex == -1 || nIndex >= nBufLen || nBufLen > lpBuf.Length)
            {
                m_dwStatus = STATUS_STOP;
                return;
            }

            // Everything after the 'W', up to nBufLen, is the head of the first record. For
            // example, nBufLen 120 with the 'W' at 20 gives 99 bytes, positions 21 to 119.
            m_nDocInfoHeadSize = nBufLen - nIndex - 1;
            // One spare byte is allocated beyond the head size. The response handlers copy only
            // m_nDocInfoHeadSize bytes of it.
            m_pDocInfoHead = new byte[m_nDocInfoHeadSize + 1];
            // ヘッダー部分をコピー
            Array.Copy(lpBuf, nIndex + 1, m_pDocInfoHead, 0, m_nDocInfoHeadSize);

            // Requests the remaining record data for the parsed job ID.
            SendRREQ(iID);

            // The status names the pending reply before Wait_For_Recive is called.
            m_dwStatus = STATUS_REQ_DOCINFO3_2ND;
            Wait_For_Recive();            
        }
        #endregion 

        #region Response File List | 応答:ファイルリスト
        /**
         * @~english
         * @brief  Response File List
         * @param[in]  lpBuf buffer of received data
         * @param[in]  nBufLen buffer length
         * @return none
         * @~japanese
         * @brief   応答:ファイルリスト
         * @param[in]   lpBuf 受信データのバッファを指定
         * @param[in]   nBufLen バッファーレングスを指定
         * @return  none
         */
        private void ResFileList3_2nd(byte[] lpBuf, int nBufLen)
        {
            // Follows the same flow as ResFileList2_2nd, but each record is 341 bytes followed by
            // a variable block. Byte 340 holds a count N, and N*3 bytes follow before the next
            // record starts. From the bit-per-pixel field on, every field sits four bytes later
            // than in the other layout, so the operation byte is at 332. The N*3 block is skipped
            // and never decoded.
            Encoding encode = Encoding.UTF8;
            string s;
            LogEventArgs pEvent = new LogEventArgs();
            DOCINFODATA st;
            byte[] pTempDocInfo;

            pTempDocInfo = new byte[341];

            m_lstDocInfo = new List<DOCINFODATA>();

            // Stops the exchange if the head is larger than one 341-byte record, or if the buffer
            // is too short to complete the first record.
            if (nBufLen <= 0 || nBufLen > lpBuf.Length || m_pDocInfoHead == null
                || m_nDocInfoHeadSize < 0 || m_nDocInfoHeadSize > m_pDocInfoHead.Length
                || m_nDocInfoHeadSize > 341 || nBufLen < 341 - m_nDocInfoHeadSize)
            {
                s = "Receive RDAT";
                s = GetBoxName() + s;
                s += " [Unknown] / ";
                s += System.Reflection.MethodBase.GetCurrentMethod().Name;
                pEvent.sLogData = s;
                LogEvent.Invoke(this, pEvent);
                m_dwStatus = STATUS_STOP;
                return;
            }

            int nDataNo = 0;

            // 1件目のデータを生成
            Array.Copy(m_pDocInfoHead, pTempDocInfo, m_nDocInfoHeadSize);
            // For example, a 100-byte head takes the first 241 bytes of lpBuf to complete the
            // record.
            Array.Copy(lpBuf, 0, pTempDocInfo, m_nDocInfoHeadSize, 341 - m_nDocInfoHeadSize);
            if ((pTempDocInfo[332] & 0x40) != 0)
            {
                if (m_bGetColorDoc || ((pTempDocInfo[317] != 2 || pTempDocInfo[318] != 0) && (pTempDocInfo[317] != 3 || pTempDocInfo[318] != 0)))
                {
                    st = new DOCINFODATA();
                    st.dwUserJobNo = BitConverter.ToUInt32(pTempDocInfo, 0);
                    st.szUserName = encode.GetString(pTempDocInfo, 4, 193);
                    st.byMode = pTempDocInfo[197];
                    st.szDocName = encode.GetString(pTempDocInfo, 198, 91);
                    st.wPage = BitConverter.ToUInt16(pTempDocInfo, 289);
                    st.wCopies = BitConverter.ToUInt16(pTempDocInfo, 291);
                    st.szRegTime = encode.GetString(pTempDocInfo, 293, 20);
                    st.wXResolution = BitConverter.ToUInt16(pTempDocInfo, 313);
                    st.wYResolution = BitConverter.ToUInt16(pTempDocInfo, 0x013B);
                    st.wColorType = BitConverter.ToUInt16(pTempDocInfo, 317);
                    st.wBitPerPixel = BitConverter.ToUInt16(pTempDocInfo, 0x0143);
                    st.byMixedPaperSize = pTempDocInfo[0x145];
                    st.wPaperSizeCode = BitConverter.ToUInt16(pTempDocInfo, 0x146);
                    st.wAtypicalPixelW = BitConverter.ToUInt16(pTempDocInfo, 0x148);
                    st.wAtypicalPixelL = BitConverter.ToUInt16(pTempDocInfo, 0x14A);
                    st.byOperation = pTempDocInfo[0x14C];
                    st.wFormat = BitConverter.ToUInt16(pTempDocInfo, 0x14D);
                    st.dwDocID = BitConverter.ToUInt32(pTempDocInfo, 0x14F);
                    st.byEncode = pTempDocInfo[0x153];
                    m_lstDocInfo.Add(st);

                    nDataNo++;
                }
            }

            byte Count;
            int wkDocInfoDataR;
            byte[] wkDocInfoData;

            // The first record's count byte says how many 3-byte entries follow it. With a head of
            // 100 and a count of 2, later records begin at lpBuf offset 341 + 6 - 100 = 247.
            Count = pTempDocInfo[340];
            // Math.Max keeps the length at zero when the buffer ends inside the first record's
            // block, so the array below never gets a negative size.
            wkDocInfoDataR = Math.Max(0, nBufLen - (341 + Count * 3 - m_nDocInfoHeadSize));
            wkDocInfoData = new byte[wkDocInfoDataR];
            if (wkDocInfoDataR > 0)
            {
                Array.Copy(lpBuf, 341 + Count * 3 - m_nDocInfoHeadSize, wkDocInfoData, 0, wkDocInfoDataR);
            }

            int nDocInfoDataIndex = 0;
            // The step is not fixed: each pass advances by 341 plus three times that record's own
            // count byte. Only the 341 record bytes must be present; a cut-off block after the
            // last record is never read.
            for (int i = 0; i + 341 <= wkDocInfoDataR; )
            {
                Array.Copy(wkDocInfoData, i, pTempDocInfo, 0, 341);

                // Same cap as in the fixed-size layout, checked after the copy.
                if (!_bManualFlag && nDataNo >= _lMaxGetCnt)
                {
                    break;
                }

                if ((pTempDocInfo[332] & 0x40) != 0)
                {
                    if (m_bGetColorDoc || ((pTempDocInfo[317] != 2 || pTempDocInfo[318] != 0) && (pTempDocInfo[317] != 3 || pTempDocInfo[318] != 0)))
                    {
                        st = new DOCINFODATA();
                        st.dwUserJobNo = BitConverter.ToUInt32(pTempDocInfo, 0);
                        st.szUserName = encode.GetString(pTempDocInfo, 4, 193);
                        st.byMode = pTempDocInfo[197];
                        st.szDocName = encode.GetString(pTempDocInfo, 198, 91);
                        st.wPage = BitConverter.ToUInt16(pTempDocInfo, 289);
                        st.wCopies = BitConverter.ToUInt16(pTempDocInfo, 291);
                        st.szRegTime = encode.GetString(pTempDocInfo, 293, 20);
                        st.wXResolution = BitConverter.ToUInt16(pTempDocInfo, 313);
                        st.wYResolution = BitConverter.ToUInt16(pTempDocInfo, 0x013B);
                        st.wColorType = BitConverter.ToUInt16(pTempDocInfo, 317);
                        st.wBitPerPixel = BitConverter.ToUInt16(pTempDocInfo, 0x0143);
                        st.byMixedPaperSize = pTempDocInfo[0x145];
                        st.wPaperSizeCode = BitConverter.ToUInt16(pTempDocInfo, 0x146);
                        st.wAtypicalPixelW = BitConverter.ToUInt16(pTempDocInfo, 0x148);
                        st.wAtypicalPixelL = BitConverter.ToUInt16(pTempDocInfo, 0x14A);
                        st.byOperation = pTempDocInfo[0x14C];
                        st.wFormat = BitConverter.ToUInt16(pTempDocInfo, 0x14D);
                        st.dwDocID = BitConverter.ToUInt32(pTempDocInfo, 0x14F);
                        st.byEncode = pTempDocInfo[0x153];
                        m_lstDocInfo.Add(st);

                        nDataNo++;
                    }
                }

                Count = pTempDocInfo[340];
                // For example, a count of 4 gives a step of 341 + 12 = 353 bytes to the next
                // record.
                nDocInfoDataIndex = 341 + Count * 3;
                i += nDocInfoDataIndex;
            }

            m_nFileCnt = m_lstDocInfo.Count;

            s = "TCP FileList Count: " + m_nFileCnt;
            s = GetBoxName() + s;
            LogEventArgs plogEve = new LogEventArgs();
            plogEve.sLogData = s;
            LogEvent.Invoke(this, plogEve);

            // Both success branches of this layout report STATUS_FIN_DOCINFO3.
            if (m_nFileCnt >= MAX_FILECNT)
            {
                s = "Count: " + MAX_FILECNT;
                plogEve.sLogData = s;
                LogEvent.Invoke(this, plogEve);
                m_dwStatus = STATUS_FIN_DOCINFO3;
            }
            else if (m_nFileCnt == 0)
            {
                m_dwStatus = STATUS_STOP;
            }
            else if (m_lstDocInfo.Count() > 0)
            {
                m_stCurrentDocument = 0;
                m_dwStatus = STATUS_FIN_DOCINFO3;
            }
            else
            {
                m_dwStatus = STATUS_STOP;
            }

            // Clearing the head makes a repeated response without a new request fail validation.
            m_pDocInfoHead = null;
        }
        #endregion

        #region ReqFileList4_2nd | ReqFileList4_2nd
        /**
         * @~english
         * @brief   ReqFileList4_2nd
         * @param[in]   lpBuf buffer of received data
         * @param[in]   nBufLen receive buffer length
         * @return  none
         * @~japanese
         * @brief   ReqFileList4_2nd
         * @param[in]   lpBuf 受信データのバッファを指定
         * @param[in]   nBufLen バッファーレングスを指定
         * @return  none
         */
        private void ReqFileList4_2nd(byte[] lpBuf, int nBufLen)
        {
            // Parses the reply the same way as ReqFileList3_2nd and saves the head of the first
            // record. The only difference is the pending status, STATUS_REQ_DOCINFO4_2ND.
            Encoding encode = Encoding.UTF8;
            string sTemp;
            sTemp = encode.GetString(lpBuf);    // 文字コードを取得
            string sTemp2 = sTemp.Substring(0, sTemp.Length);    // 条件を削除
            string sResData = AnalyzeResData(sTemp2);

            if (sResData == "")         // 返答データなし
            {
                return;
            }

            if (sResData == "N")        // エラー
            {
                m_dwErrTimeStatus = m_dwStatus;
                m_dwStatus = STATUS_ERR_OCCURRED;
                return;
            }

            string s;
            int nIndex;

            nIndex = sResData.IndexOf(':');     // ジョブID取得
            if (nIndex == -1)
            {
                m_dwStatus = STATUS_STOP;
                return;
            }
            s = sResData.Substring(0, nIndex);
            int iID;
            int.TryParse(s, out iID);

            // Only the text between ':' and the first '/' after it is taken as the file count; a
            // non-numeric value leaves m_nFileCnt at 0.
            s = sResData.Substring(nIndex + 1, sResData.Length - (nIndex + 1));     // ジョブID以下削除
            nIndex = s.IndexOf('/');
            if (nIndex == -1)
            {
                m_dwStatus = STATUS_STOP;
                return;
            }
            s = s.Substring(0, nIndex);
            int.TryParse(s, out m_nFileCnt);               // ファイル数取得

            if (iID == 0)
            {
                m_dwStatus = STATUS_STOP;
                return;
            }

            nIndex = sTemp.IndexOf('W');                // ファイル情報開始位置
            if (nIndex == -1 || nIndex >= nBufLen || nBufLen > lpBuf.Length)
            {
                m_dwStatus = STATUS_STOP;
                return;
            }

            // Same head size rule as in ReqFileList3_2nd: all bytes after the 'W' up to nBufLen.
            m_nDocInfoHeadSize = nBufLen - nIndex - 1;
            m_pDocInfoHead = new byte[m_nDocInfoHeadSize + 1];
            // ヘッダー部分をコピー
            Array.Copy(lpBuf, nIndex + 1, m_pDocInfoHead, 0, m_nDocInfoHeadSize);

            SendRREQ(iID);

            // ステータス更新
            m_dwStatus = STATUS_REQ_DOCINFO4_2ND;
            Wait_For_Recive();
        }
        #endregion

        #region ResFileList4_2nd | ResFileList4_2nd
        /**
         * @~english
         * @brief   ResFileList4_2nd
         * @param[in]   lpBuf buffer of received data
         * @param[in]   nBufLen receive buffer length
         * @return  none
         * @~japanese
         * @brief   ResFileList4_2nd
         * @param[in]   lpBuf 受信データのバッファを指定
         * @param[in]   nBufLen バッファーレングスを指定
         * @return  none
         */
        private void ResFileList4_2nd(byte[] lpBuf, int nBufLen)
        {
            // Decodes only the first record of the 341-byte layout, built from the stored head and
            // the start of lpBuf. Unlike the other response handlers, it does not walk later
            // records. On success it leaves m_nFileCnt, m_dwStatus and m_pDocInfoHead with the
            // values the request step left.
            Encoding encode = Encoding.UTF8;
            string s;
            LogEventArgs pEvent = new LogEventArgs();
            DOCINFODATA st;
            byte[] pTempDocInfo;

            pTempDocInfo = new byte[341];

            m_lstDocInfo = new List<DOCINFODATA>();

            // A validation failure is the only path in this handler that changes m_dwStatus.
            if (nBufLen <= 0 || nBufLen > lpBuf.Length || m_pDocInfoHead == null
                || m_nDocInfoHeadSize < 0 || m_nDocInfoHeadSize > m_pDocInfoHead.Length
                || m_nDocInfoHeadSize > 341 || nBufLen < 341 - m_nDocInfoHeadSize)
            {
                s = "Receive RDAT";
                s = GetBoxName() + s;
                s += " [Unknown] / ";
                s += System.Reflection.MethodBase.GetCurrentMethod().Name;
                pEvent.sLogData = s;
                LogEvent.Invoke(this, pEvent);
                m_dwStatus = STATUS_STOP;
                return;
            }

            int nDataNo = 0;

            // 1件目のデータを生成
            Array.Copy(m_pDocInfoHead, pTempDocInfo, m_nDocInfoHeadSize);
            // Completes the first record from lpBuf. A head of H bytes takes 341 - H bytes.
            Array.Copy(lpBuf, 0, pTempDocInfo, m_nDocInfoHeadSize, 341 - m_nDocInfoHeadSize);
            if ((pTempDocInfo[332] & 0x40) != 0)
            {
                if (m_bGetColorDoc || ((pTempDocInfo[317] != 2 || pTempDocInfo[318] != 0) && (pTempDocInfo[317] != 3 || pTempDocInfo[318] != 0)))
                {
                    st = new DOCINFODATA();
                    st.dwUserJobNo = BitConverter.ToUInt32(pTempDocInfo, 0);
                    st.szUserName = encode.GetString(pTempDocInfo, 4, 193);
                    st.byMode = pTempDocInfo[197];
                    st.szDocName = encode.GetString(pTempDocInfo, 198, 91);
                    st.wPage = BitConverter.ToUInt16(pTempDocInfo, 289);
                    st.wCopies = BitConverter.ToUInt16(pTempDocInfo, 291);
                    st.szRegTime = encode.GetString(pTempDocInfo, 293, 20);
                    st.wXResolution = BitConverter.ToUInt16(pTempDocInfo, 313);
                    st.wYResolution = BitConverter.ToUInt16(pTempDocInfo, 0x13b);
                    st.wColorType = BitConverter.ToUInt16(pTempDocInfo, 317);
                    st.wBitPerPixel = BitConverter.ToUInt16(pTempDocInfo, 0x143);
                    st.byMixedPaperSize = pTempDocInfo[0x145];
                    st.wPaperSizeCode = BitConverter.ToUInt16(pTempDocInfo, 0x146);
                    st.wAtypicalPixelW = BitConverter.ToUInt16(pTempDocInfo, 0x148);
                    st.wAtypicalPixelL = BitConverter.ToUInt16(pTempDocInfo, 0x14a);
                    // byOperation is read from byte 332, the same byte whose 0x40 bit admitted the
                    // record.
                    st.byOperation = pTempDocInfo[332];
                    st.wFormat = BitConverter.ToUInt16(pTempDocInfo, 0x14d);
                    st.dwDocID = BitConverter.ToUInt32(pTempDocInfo, 0x14f);
                    st.byEncode = pTempDocInfo[0x153];
                    m_lstDocInfo.Add(st);

                    nDataNo++;
                }
            }
        }
        #endregion

        #region ReqFileList5_2nd | ReqFileList5_2nd
        /**
         * @~english
         * @brief   ReqFileList5_2nd
         * @param[in]   lpBuf buffer of received data
         * @param[in]   nBufLen receive buffer length
         * @return  none
         * @~japanese
         * @brief   ReqFileList5_2nd
         * @param[in]   lpBuf 受信データのバッファを指定
         * @param[in]   nBufLen バッファーレングスを指定
         * @return  none
         */
        private void ReqFileList5_2nd(byte[] lpBuf, int nBufLen)
        {
            // Parses the reply the same way as ReqFileList3_2nd and saves the head of the first
            // record. The pending status here is STATUS_REQ_DOCINFO5_2ND.
            Encoding encode = Encoding.UTF8;
            string sTemp;
            sTemp = encode.GetString(lpBuf);    // 文字コードを取得
            string sTemp2 = sTemp.Substring(0, sTemp.Length);    // 条件を削除
            string sResData = AnalyzeResData(sTemp2);

            if (sResData == "")         // 返答データなし
            {
                return;
            }

            if (sResData == "N")        // エラー
            {
                m_dwErrTimeStatus = m_dwStatus;
                m_dwStatus = STATUS_ERR_OCCURRED;
                return;
            }

            string s;
            int nIndex;

            nIndex = sResData.IndexOf(':');     // ジョブID取得
            if (nIndex == -1)
            {
                m_dwStatus = STATUS_STOP;
                return;
            }
            s = sResData.Substring(0, nIndex);
            int iID;
            int.TryParse(s, out iID);

            s = sResData.Substring(nIndex + 1, sResData.Length - (nIndex + 1));     // ジョブID以下削除
            nIndex = s.IndexOf('/');
            if (nIndex == -1)
            {
                m_dwStatus = STATUS_STOP;
                return;
            }
            s = s.Substring(0, nIndex);
            int.TryParse(s, out m_nFileCnt);               // ファイル数取得

            if (iID == 0)
            {
                m_dwStatus = STATUS_STOP;
                return;
            }

            nIndex = sTemp.IndexOf('W');                // ファイル情報開始位置
            if (nIndex == -1 || nIndex >= nBufLen || nBufLen > lpBuf.Length)
            {
                m_dwStatus = STATUS_STOP;
                return;
            }

            // For example, a 'W' at 30 in a 200-byte buffer gives a head of 169 bytes.
            m_nDocInfoHeadSize = nBufLen - nIndex - 1;
            m_pDocInfoHead = new byte[m_nDocInfoHeadSize + 1];
            // ヘッダー部分をコピー
            Array.Copy(lpBuf, nIndex + 1, m_pDocInfoHead, 0, m_nDocInfoHeadSize);

            SendRREQ(iID);

            // ステータス更新
            m_dwStatus = STATUS_REQ_DOCINFO5_2ND;
            Wait_For_Recive();
        }
        #endregion

        #region ResFileList5_2nd | ResFileList5_2nd
        /**
         * @~english
         * @brief   ResFileList5_2nd
         * @param[in]   lpBuf buffer of received data
         * @param[in]   nBufLen receive buffer length
         * @return  none
         * @~japanese
         * @brief   ResFileList5_2nd
         * @param[in]   lpBuf 受信データのバッファを指定
         * @param[in]   nBufLen バッファーレングスを指定
         * @return  none
         */
        private void ResFileList5_2nd(byte[] lpBuf, int nBufLen)
        {
            // Handles the 341-byte layout in which each record is followed by N*3 bytes (N at byte
            // 340) and then nine extension bytes. The extension bytes are stored into the SPDF and
            // OOXML fields. Each record therefore occupies 341 + 3N + 9 bytes. The first record's
            // extension bytes are read straight from lpBuf, and later ones from the copied
            // remainder.
            Encoding encode = Encoding.UTF8;
            string s;
            LogEventArgs pEvent = new LogEventArgs();
            DOCINFODATA st;
            byte[] pTempDocInfo;
            int nCountOffset;
            int nCountOffset2;

            // 340 is the count byte inside a record. 350 is that position plus one plus the nine
            // extension bytes, which is the start of the next record minus the 3N block.
            nCountOffset = 340;
            nCountOffset2 = 350;
            pTempDocInfo = new byte[341];

            m_lstDocInfo = new List<DOCINFODATA>();

            if (nBufLen <= 0 || nBufLen > lpBuf.Length || m_pDocInfoHead == null
                || m_nDocInfoHeadSize < 0 || m_nDocInfoHeadSize > m_pDocInfoHead.Length
                || m_nDocInfoHeadSize > 341 || nBufLen < 341 - m_nDocInfoHeadSize)
            {
                s = "Receive RDAT";
                s = GetBoxName() + s;
                s += " [Unknown] / ";
                s += System.Reflection.MethodBase.GetCurrentMethod().Name;
                pEvent.sLogData = s;
                LogEvent.Invoke(this, pEvent);
                m_dwStatus = STATUS_STOP;
                return;
            }

            int nDataNo = 0;

            // 1件目のデータを生成
            Array.Copy(m_pDocInfoHead, pTempDocInfo, m_nDocInfoHeadSize);
            Array.Copy(lpBuf, 0, pTempDocInfo, m_nDocInfoHeadSize, 341 - m_nDocInfoHeadSize);
            if ((pTempDocInfo[332] & 0x40) != 0)
            {
                if (m_bGetColorDoc || ((pTempDocInfo[317] != 2 || pTempDocInfo[318] != 0) && (pTempDocInfo[317] != 3 || pTempDocInfo[318] != 0)))
                {
                    st = new DOCINFODATA();
                    st.dwUserJobNo = BitConverter.ToUInt32(pTempDocInfo, 0);
                    st.szUserName = encode.GetString(pTempDocInfo, 4, 193);
                    st.byMode = pTempDocInfo[197];
                    st.szDocName = encode.GetString(pTempDocInfo, 198, 91);
                    st.wPage = BitConverter.ToUInt16(pTempDocInfo, 289);
                    st.wCopies = BitConverter.ToUInt16(pTempDocInfo, 291);
                    st.szRegTime = encode.GetString(pTempDocInfo, 293, 20);
                    st.wXResolution = BitConverter.ToUInt16(pTempDocInfo, 313);
                    st.wYResolution = BitConverter.ToUInt16(pTempDocInfo, 315);
                    st.wColorType = BitConverter.ToUInt16(pTempDocInfo, 317);
                    st.wBitPerPixel = BitConverter.ToUInt16(pTempDocInfo, 0x0143);
                    st.byMixedPaperSize = pTempDocInfo[0x145];
                    st.wPaperSizeCode = BitConverter.ToUInt16(pTempDocInfo, 0x146);
                    st.wAtypicalPixelW = BitConverter.ToUInt16(pTempDocInfo, 0x148);
                    st.wAtypicalPixelL = BitConverter.ToUInt16(pTempDocInfo, 0x14a);
                    st.byOperation = pTempDocInfo[332];
                    st.wFormat = BitConverter.ToUInt16(pTempDocInfo, 0x14d);
                    st.dwDocID = BitConverter.ToUInt32(pTempDocInfo, 0x14f);
                    st.byEncode = pTempDocInfo[0x153];
                    // iW3, iW4拡張情報取得
                    int iIndex;
                    // Position in lpBuf just after the first record's 3N block: 340 + 3N + 1 is
                    // that offset within the record, less the head bytes that came from the
                    // earlier buffer. For example, a head of 100 and N of 2 gives 247, so bytes
                    // 247 to 255 are read.
                    iIndex = 340 + pTempDocInfo[340] * 3 + 1 - m_nDocInfoHeadSize;
                    // A buffer too short for the nine extension bytes stops the exchange here.
                    // This record is left out, and m_nFileCnt and the stored head stay unchanged.
                    if (iIndex + 9 > nBufLen)
                    {
                        m_dwStatus = STATUS_STOP;
                        return;
                    }
                    st.bySPDFOnOFF = lpBuf[iIndex + 0];                 // SPDF
                    st.byLanguage = lpBuf[iIndex + 1];                 // SPDF
                    st.byRotationCorrection = lpBuf[iIndex + 2];                 // SPDF
                    st.byOutlinePDF = lpBuf[iIndex + 3];                 // SPDF
                    st.byPDFA = lpBuf[iIndex + 4];                 // SPDF
                    st.byLinearizedPDF = lpBuf[iIndex + 5];                 // SPDF
                    st.byOOXMLCharacterRecognition = lpBuf[iIndex + 6];                 // iW3
                    st.byOOXMLLanguage = lpBuf[iIndex + 7];                 // iW3
                    st.byOOXMLRotationCorrection = lpBuf[iIndex + 8];                 // iW3
                    m_lstDocInfo.Add(st);

                    nDataNo++;
                }
            }

            byte Count;
            int wkDocInfoDataR;
            byte[] wkDocInfoData;

            // Uses the first record's count. With a head of 100 and N of 2, later records start at
            // 350 + 6 - 100 = 256, directly after the extension bytes.
            Count = pTempDocInfo[nCountOffset];
            wkDocInfoDataR = Math.Max(0, nBufLen - (nCountOffset2 + Count * 3 - m_nDocInfoHeadSize));
            wkDocInfoData = new byte[wkDocInfoDataR];
            if (wkDocInfoDataR > 0)
            {
                Array.Copy(lpBuf, nCountOffset2 + Count * 3 - m_nDocInfoHeadSize, wkDocInfoData, 0, wkDocInfoDataR);
            }

            int iDataIndex;
            int nDocInfoDataIndex = 0;
            for (int i = 0; i + 341 <= wkDocInfoDataR; )
            {
                Array.Copy(wkDocInfoData, i, pTempDocInfo, 0, 341);

                // Requires the whole record, its 3N block and its nine extension bytes to lie
                // inside the remainder; a shorter tail ends the walk. This check runs before the
                // _lMaxGetCnt cap.
                if (i + 341 + pTempDocInfo[nCountOffset] * 3 + 9 > wkDocInfoDataR)
                {
                    break;
                }

                if (!_bManualFlag && nDataNo >= _lMaxGetCnt)
                {
                    break;
                }

                if ((pTempDocInfo[332] & 0x40) != 0)
                {
                    if (m_bGetColorDoc || ((pTempDocInfo[317] != 2 || pTempDocInfo[318] != 0) && (pTempDocInfo[317] != 3 || pTempDocInfo[318] != 0)))
                    {
                        st = new DOCINFODATA();
                        st.dwUserJobNo = BitConverter.ToUInt32(pTempDocInfo, 0);
                        st.szUserName = encode.GetString(pTempDocInfo, 4, 193);
                        st.byMode = pTempDocInfo[197];
                        st.szDocName = encode.GetString(pTempDocInfo, 198, 91);
                        st.wPage = BitConverter.ToUInt16(pTempDocInfo, 289);
                        st.wCopies = BitConverter.ToUInt16(pTempDocInfo, 291);
                        st.szRegTime = encode.GetString(pTempDocInfo, 293, 20);
                        st.wXResolution = BitConverter.ToUInt16(pTempDocInfo, 313);
                        st.wYResolution = BitConverter.ToUInt16(pTempDocInfo, 0x13b);
                        st.wColorType = BitConverter.ToUInt16(pTempDocInfo, 317);
                        st.wBitPerPixel = BitConverter.ToUInt16(pTempDocInfo, 0x143);
                        st.byMixedPaperSize = pTempDocInfo[0x145];
                        st.wPaperSizeCode = BitConverter.ToUInt16(pTempDocInfo, 0x146);
                        st.wAtypicalPixelW = BitConverter.ToUInt16(pTempDocInfo, 0x148);
                        st.wAtypicalPixelL = BitConverter.ToUInt16(pTempDocInfo, 0x14a);
                        st.byOperation = pTempDocInfo[332];
                        st.wFormat = BitConverter.ToUInt16(pTempDocInfo, 0x14d);
                        st.dwDocID = BitConverter.ToUInt32(pTempDocInfo, 0x14f);
                        st.byEncode = pTempDocInfo[0x153];
                        // Offset in wkDocInfoData of this record's extension bytes: the record
                        // start i plus 341 + 3N. The length check above keeps all nine bytes in
                        // range.
                        iDataIndex = i + 340 + pTempDocInfo[340] * 3 + 1;
                        st.bySPDFOnOFF = wkDocInfoData[iDataIndex + 0];                 // SPDF
                        st.byLanguage = wkDocInfoData[iDataIndex + 1];                 // SPDF
                        st.byRotationCorrection = wkDocInfoData[iDataIndex + 2];                 // SPDF
                        st.byOutlinePDF = wkDocInfoData[iDataIndex + 3];                 // SPDF
                        st.byPDFA = wkDocInfoData[iDataIndex + 4];                 // SPDF
                        st.byLinearizedPDF = wkDocInfoData[iDataIndex + 5];                 // SPDF
                        st.byOOXMLCharacterRecognition = wkDocInfoData[iDataIndex + 6];                 // iW3
                        st.byOOXMLLanguage = wkDocInfoData[iDataIndex + 7];                 // iW3
                        st.byOOXMLRotationCorrection = wkDocInfoData[iDataIndex + 8];                 // iW3
                        m_lstDocInfo.Add(st);

                        nDataNo++;
                    }
                }

                Count = pTempDocInfo[nCountOffset];
                // For example, N of 0 gives a step of 350 bytes and N of 2 gives 356.
                nDocInfoDataIndex = 341 + Count * 3 + 9;
                i += nDocInfoDataIndex;
            }

            m_nFileCnt = m_lstDocInfo.Count;

            s = "TCP FileList Count: " + m_nFileCnt;
            s = GetBoxName() + s;
            LogEventArgs plogEve = new LogEventArgs();
            plogEve.sLogData = s;
            LogEvent.Invoke(this, plogEve);

            // Reaching MAX_FILECNT reports STATUS_FIN_DOCINFO3, while the normal success branch
            // below reports STATUS_FIN_DOCINFO5.
            if (m_nFileCnt >= MAX_FILECNT)
            {
                s = "Count: " + MAX_FILECNT;
                plogEve.sLogData = s;
                LogEvent.Invoke(this, plogEve);
                m_dwStatus = STATUS_FIN_DOCINFO3;
            }
            else if (m_nFileCnt == 0)
            {
                m_dwStatus = STATUS_STOP;
            }
            else if (m_lstDocInfo.Count() > 0)
            {
                m_stCurrentDocument = 0;
                m_dwStatus = STATUS_FIN_DOCINFO5;
            }
            else
            {
                m_dwStatus = STATUS_STOP;
            }

            // Clearing the head makes a later response without a new request fail the null check
            // at the top.
            m_pDocInfoHead = null;
        }
        #endregion
    }
}
