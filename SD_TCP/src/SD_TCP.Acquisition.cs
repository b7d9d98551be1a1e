/*
 * Fetches documents from a scanner-side box over a request/reply protocol. Each Req method builds
 * an escape-sequence command, sends it with SendWDAT, asks for a reply with SendRREQ, records a
 * STATUS_REQ_* value in m_dwStatus and calls Wait_For_Recive. The matching Res method decodes the
 * reply through AnalyzeResData and moves m_dwStatus to a STATUS_FIN_* value on "1" or to
 * STATUS_ERR_OCCURRED on "0". The steps share m_lstDocInfo[m_stCurrentDocument] for the current
 * document, m_lPage for the page and m_lFormat for the requested conversion. OpenLocalFile creates
 * the temporary file, ResGetFile and ReqGetFile stream data into it in batches, and FinGetFile
 * reports the outcome. NextPage and NextFile rewind m_dwStatus to fetch the next page or document,
 * ending at STATUS_STOP.
 */
namespace SD_TCP {
    public partial class SD_TCP : System.ComponentModel.Component {
        /// <summary>
        /// ACQUISITION要求２（SetHDDScan5）
        /// </summary>
        private void ReqSetHDDScan5() {
            int i;
            byte[] esc_buf;
            byte[] bufWdat;
            byte[] w0;
            System.Text.Encoding encode = System.Text.Encoding.UTF8;

            // Clearing the completion flag here lets ResGetFile set it again once the new transfer
            // has received dwFileSize bytes.
            m_bFinGetFile = false;
            esc_buf = encode.GetBytes(szEsc);
            // Field sizes add up to 37 bytes: 1 escape, 5 ID, 2 paging, 4 document ID, 2+2 page
            // range, 2 format, 4+4 options, 1 title flag and 10 one-byte options. So i ends at 37
            // and only 37 of the 38 bytes are sent.
            bufWdat = new byte[38]; // <ESC> + SetHDDScan5要求データ
            // SetHDDScan5設定
            i = 1;
            System.Array.Copy(esc_buf, 0, bufWdat, 0, esc_buf.Length); // <ESC>
            bufWdat[i++] = (byte)'*';
            bufWdat[i++] = (byte)'h';
            bufWdat[i++] = (byte)'3';
            bufWdat[i++] = (byte)'1';
            bufWdat[i++] = (byte)'U'; // 要求電文ID

            // Paging START位置
            w0 = System.BitConverter.GetBytes((ushort)1);   // Paging START SET
            System.Array.Copy(w0, 0, bufWdat, i, 2);
            i += 2;

            // 文書ID
            w0 = System.BitConverter.GetBytes(m_lstDocInfo[m_stCurrentDocument].dwDocID);
            System.Array.Copy(w0, 0, bufWdat, i, 4);
            i += 4;

            // 取得範囲
            w0 = System.BitConverter.GetBytes((ushort)m_lPage);  // 取得範囲(START) Pageの値をセット
            System.Array.Copy(w0, 0, bufWdat, i, 2);
            i += 2;
            w0 = System.BitConverter.GetBytes((ushort)m_lPage);  // 取得範囲(END)
            System.Array.Copy(w0, 0, bufWdat, i, 2);
            i += 2;

            // 出力形式
            if (_lBoxNo == 0) {  // Mサーバ
                m_lstDocInfo[m_stCurrentDocument].wFormat = (ushort)_lAcquisitionFormat;
            }

            // The switch turns the stored format into a wire code. Formats 1 and 3 both send 1,
            // and 0 sends COMPRESS_JPEG. A value above 9 matches no case, so the two bytes stay
            // zero from the array's initialisation while i still advances past them.
            switch (m_lstDocInfo[m_stCurrentDocument].wFormat) {
                case 0: // 圧縮JPEG（一枚一枚画像ファイル。マルチページ保存不可）
                    w0 = System.BitConverter.GetBytes((ushort)COMPRESS_JPEG);
                    System.Array.Copy(w0, 0, bufWdat, i, 2);
                    break;
                case 1: // 非圧縮TIF（SDMハイブリット用）
                    w0 = System.BitConverter.GetBytes((ushort)1);
                    System.Array.Copy(w0, 0, bufWdat, i, 2);
                    break;
                case 2: // PDF（SDMハイブリット用）
                    w0 = System.BitConverter.GetBytes((ushort)0);
                    System.Array.Copy(w0, 0, bufWdat, i, 2);
                    break;
                case 3: // 圧縮TIF
                    w0 = System.BitConverter.GetBytes((ushort)1);
                    System.Array.Copy(w0, 0, bufWdat, i, 2);
                    break;
                case 4: // XPS出力
                    w0 = System.BitConverter.GetBytes((ushort)2);
                    System.Array.Copy(w0, 0, bufWdat, i, 2);
                    break;
                case 5: // WORD出力(DOCX)
                    w0 = System.BitConverter.GetBytes((ushort)3);
                    System.Array.Copy(w0, 0, bufWdat, i, 2);
                    break;
                case 6: // EXCEL出力(XLSX)
                    w0 = System.BitConverter.GetBytes((ushort)4);
                    System.Array.Copy(w0, 0, bufWdat, i, 2);
                    break;
                case 7: // PowerPoint出力
                    w0 = System.BitConverter.GetBytes((ushort)5);
                    System.Array.Copy(w0, 0, bufWdat, i, 2);
                    break;
                case 8: // RTF出力（予約）
                    w0 = System.BitConverter.GetBytes((ushort)6);
                    System.Array.Copy(w0, 0, bufWdat, i, 2);
                    break;
                case 9: // 圧縮JPEG(マルチページTIF)
                    w0 = System.BitConverter.GetBytes((ushort)7);
                    System.Array.Copy(w0, 0, bufWdat, i, 2);
                    break;
            }
            // This advance sits outside the switch, so the format field always takes two bytes
            // whichever case ran.
            i += 2;
            w0 = System.BitConverter.GetBytes((uint)0);
            System.Array.Copy(w0, 0, bufWdat, i, 4);		// データプロセスオプション
            i += 4;
            w0 = System.BitConverter.GetBytes((uint)0);
            System.Array.Copy(w0, 0, bufWdat, i, 4);		// タイトル情報オプション
            i += 4;

            // GetBytes on a char yields two bytes, and only the first is copied. On a
            // little-endian host that byte is 0x01.
            w0 = System.BitConverter.GetBytes((char)1);
            System.Array.Copy(w0, 0, bufWdat, i, 1);		// タイトル文字列付加
            i++;

            // Each per-document option byte is cast to sbyte and sent as a single byte, in the
            // order the reply side expects.
            w0 = System.BitConverter.GetBytes((sbyte)m_lstDocInfo[m_stCurrentDocument].bySPDFOnOFF);
            System.Array.Copy(w0, 0, bufWdat, i, 1);		// SPDFテキスト埋込有無
            i++;
            w0 = System.BitConverter.GetBytes((sbyte)m_lstDocInfo[m_stCurrentDocument].byLanguage);
            System.Array.Copy(w0, 0, bufWdat, i, 1);		// 言語
            i++;
            w0 = System.BitConverter.GetBytes((sbyte)m_lstDocInfo[m_stCurrentDocument].byRotationCorrection);
            System.Array.Copy(w0, 0, bufWdat, i, 1);		// 回転補正
            i++;

            w0 = System.BitConverter.GetBytes((sbyte)m_lstDocInfo[m_stCurrentDocument].byOutlinePDF);
            System.Array.Copy(w0, 0, bufWdat, i, 1);		// アウトラインPDF有無
            i++;
            w0 = System.BitConverter.GetBytes((sbyte)m_lstDocInfo[m_stCurrentDocument].byPDFA);
            System.Array.Copy(w0, 0, bufWdat, i, 1);		// PDF/A有無
            i++;
            w0 = System.BitConverter.GetBytes((sbyte)m_lstDocInfo[m_stCurrentDocument].byLinearizedPDF);
            System.Array.Copy(w0, 0, bufWdat, i, 1);		// ブックマーク付きPDF
            i++;

            w0 = System.BitConverter.GetBytes((sbyte)m_lstDocInfo[m_stCurrentDocument].byOOXMLCharacterRecognition);
            System.Array.Copy(w0, 0, bufWdat, i, 1);		// OOXML変換時OCR
            i++;
            w0 = System.BitConverter.GetBytes((sbyte)m_lstDocInfo[m_stCurrentDocument].byOOXMLLanguage);
            System.Array.Copy(w0, 0, bufWdat, i, 1);		// OOXML変換OCR言語
            i++;
            w0 = System.BitConverter.GetBytes((sbyte)m_lstDocInfo[m_stCurrentDocument].byOOXMLRotationCorrection);
            System.Array.Copy(w0, 0, bufWdat, i, 1);		// OOXML変換時回転補正
            i++;
            // GetBytes(0) on an int returns four zero bytes, and only one of them is copied.
            w0 = System.BitConverter.GetBytes(0);
            System.Array.Copy(w0, 0, bufWdat, i, 1);	// ハイブリッドファイル添付
            i++;

            // WDAT送信
            SendWDAT(bufWdat, i, COMMAND_SETHDDSCAN5);
            // RREQ送信
            SendRREQ(51);

            // The status is recorded after the send and before waiting, so the reply dispatch can
            // route the answer to ResSetHDDScan5-style handling for this request.
            m_dwStatus = STATUS_REQ_SETHDDSCAN5;
            Wait_For_Recive();
        }

        /// <summary>
        /// コネクション要求処理（SetDocument2）
        /// </summary>
        private void ReqSetDocument2() {
            int i;
            byte[] esc_buf;
            byte[] bufWdat;
            byte[] w0;
            ushort flag = 1;
            System.Text.Encoding encode = System.Text.Encoding.UTF8;

            // The binary variant of set-document: the escape, the ID "*h6M", then a 2-byte flag of
            // 1 and the 4-byte document ID. With a one-byte escape that is 5 + 2 + 4 = 11 bytes,
            // and i is 11 when sent.
            esc_buf = encode.GetBytes(szEsc + "*h6M");
            bufWdat = new byte[12];
            i = 0;
            System.Array.Copy(esc_buf, 0, bufWdat, i, esc_buf.Length);
            i += esc_buf.Length;

            w0 = System.BitConverter.GetBytes(flag);
            System.Array.Copy(w0, 0, bufWdat, i, 2);
            i += 2;


            w0 = System.BitConverter.GetBytes(m_lstDocInfo[m_stCurrentDocument].dwDocID);
            System.Array.Copy(w0, 0, bufWdat, i, 4);
            i += 4;

            // WDAT送信
            SendWDAT(bufWdat, i, COMMAND_SETDOC2);
            // RREQ送信
            SendRREQ(25);
            m_dwStatus = STATUS_REQ_SETDOC2;
            Wait_For_Recive();
        }

        /// <summary>
        /// コネクション応答データ処理
        /// </summary>
        /// <param name="lpBuf">受信バッファ</param>
        /// <param name="nBufLen">データ長</param>
        private void ResSetDocument2(byte[] lpBuf, int nBufLen) {
            System.Text.Encoding encode = System.Text.Encoding.UTF8;
            string resMsg;
            string status;

            // The reply is decoded as UTF-8, and AnalyzeResData reduces it to a status string. Any
            // value other than "1" or "0" leaves m_dwStatus unchanged.
            resMsg = encode.GetString(lpBuf).Substring(0, encode.GetString(lpBuf).Length); // 受信データ保存
            status = AnalyzeResData(resMsg);
            if (status == "1") {		// IF OK
                m_dwStatus = STATUS_FIN_SETDOC2;
                // m_lPage is reset to 1 only for a JPEG document under m_lFormat 6, or for
                // m_lFormat 5 when all pages are wanted. Otherwise the page set earlier is kept.
                if ((m_lFormat == 6 && m_lstDocInfo[m_stCurrentDocument].wFormat == 0) ||
                    (m_lFormat == 5 && m_bAllPage)) {
                    // 圧縮JPEGかつACQ-FORMAT=6は１ページ毎を２回コールするため
                    // または、２回目の全ページ(m_bAllPage = true) で必ず実行するため
                    m_lPage = 1;
                }
            } else if (status == "0") {		// IF NG
                // The status at the time of failure is kept in m_dwErrTimeStatus before it is
                // replaced, so the failing step can still be identified.
                m_dwErrTimeStatus = m_dwStatus;
                m_dwStatus = STATUS_ERR_OCCURRED;
            }
        }

        /// <summary>
        /// コネクション要求処理
        /// </summary>
        private void ReqSetDocument() {
            byte[] esc_buf;
            System.Text.Encoding encode = System.Text.Encoding.UTF8;

            // The text variant sends the document ID in decimal, e.g. ID 42 gives "<ESC>*h42D", so
            // the command length varies with the ID.
            esc_buf = encode.GetBytes(szEsc + "*h" + m_lstDocInfo[m_stCurrentDocument].dwDocID + "D");
            byte[] bufWdat = new byte[esc_buf.Length];
            System.Array.Copy(esc_buf, 0, bufWdat, 0, esc_buf.Length);

            // WDAT送信
            SendWDAT(bufWdat, COMMAND_SETDOC);
            // RREQ送信
            SendRREQ(25);

            // This handler and ResSetDocument mirror the "2" pair. The older variant is chosen
            // where NextFile and NextPage check m_fVersion below 3.0.
            m_dwStatus = STATUS_REQ_SETDOC;
            Wait_For_Recive();
        }

        /// <summary>
        /// コネクション応答データ処理
        /// </summary>
        /// <param name="lpBuf">受信バッファ</param>
        /// <param name="nBufLen">データ長</param>
        private void ResSetDocument(byte[] lpBuf, int nBufLen) {
            System.Text.Encoding encode = System.Text.Encoding.UTF8;
            string resMsg;
            string status;

            resMsg = encode.GetString(lpBuf).Substring(0, encode.GetString(lpBuf).Length); // 受信データ保存
            status = AnalyzeResData(resMsg);
            if (status == "1") {		// IF OK
                m_dwStatus = STATUS_FIN_SETDOC;
                if ((m_lFormat == 6 && m_lstDocInfo[m_stCurrentDocument].wFormat == 0) ||
                    (m_lFormat == 5 && m_bAllPage)) {
                    // 圧縮JPEGかつACQ-FORMAT=6は１ページ毎を２回コールするため
                    // または、２回目の全ページ(m_bAllPage = true) で必ず実行するため
                    m_lPage = 1;
                }
            } else if (status == "0") {		// IF NG
                m_dwErrTimeStatus = m_dwStatus;
                m_dwStatus = STATUS_ERR_OCCURRED;
            }
        }

        /// <summary>
        /// Paging START位置設定要求処理
        /// </summary>
        private void ReqSetPage() {
            byte[] esc_buf;
            byte[] bufWdat;
            System.Text.Encoding encode = System.Text.Encoding.UTF8;

            // Starting a page clears the completion flag so the next transfer is judged fresh.
            m_bFinGetFile = false;
            // The page goes out as decimal text, e.g. m_lPage 2 gives "<ESC>*h2P".
            esc_buf = encode.GetBytes(szEsc + "*h" + m_lPage.ToString() + "P");
            bufWdat = new byte[esc_buf.Length];
            System.Array.Copy(esc_buf, 0, bufWdat, 0, esc_buf.Length);

            // WDAT送信
            SendWDAT(bufWdat, COMMAND_SETPAGE);
            // RREQ送信
            SendRREQ(25);
            m_dwStatus = STATUS_REQ_SETPAGE;
            Wait_For_Recive();
        }

        /// <summary>
        /// Paging START位置設定応答データ処理
        /// </summary>
        /// <param name="lpBuf">受信バッファ</param>
        /// <param name="nBufLen">データ長</param>
        private void ResSetPage(byte[] lpBuf, int nBufLen) {
            System.Text.Encoding encode = System.Text.Encoding.UTF8;
            string resMsg;
            string status;

            resMsg = encode.GetString(lpBuf).Substring(0, encode.GetString(lpBuf).Length); // 受信データ保存
            status = AnalyzeResData(resMsg);
            if (status == "1") {		// IF OK
                // With m_lFormat -1 the format step is skipped: the status jumps straight to
                // STATUS_FIN_SETFORMAT, as if ResSetFormat had already succeeded.
                if (m_lFormat == -1) {	// OLE ACQ-File時はReqSetFormatを飛ばす
                    m_dwStatus = STATUS_FIN_SETFORMAT; // ReqSetFormatと同じ処理
                } else {
                    m_dwStatus = STATUS_FIN_SETPAGE;
                }
            } else if (status == "0") {		// IF NG
                m_dwErrTimeStatus = m_dwStatus;
                m_dwStatus = STATUS_ERR_OCCURRED;
            }
        }

        /// <summary>
        /// Conversion Format 設定要求処理
        /// </summary>
        private void ReqSetFormat() {
            int sel;

            System.Text.Encoding encode = System.Text.Encoding.UTF8;

            // Format 6 means "convert as the stored document's format". For example, wFormat 4
            // gives sel 2 and the command "<ESC>*h2T", and any unlisted wFormat falls back to 1.
            if (m_lFormat == 6) { // 参照した文書の形式で変換
                if (m_lstDocInfo[m_stCurrentDocument].wFormat == 0) { // JPG→JPG
                    sel = 5;
                } else if (m_lstDocInfo[m_stCurrentDocument].wFormat == 2) { // ハイブリッドファイル→PDF
                    sel = 0;
                } else if (m_lstDocInfo[m_stCurrentDocument].wFormat == 4) { // XPS
                    sel = 2; // SCANSAP4
                } else if (m_lstDocInfo[m_stCurrentDocument].wFormat == 5) { // HybridWORD→DOCX
                    sel = 3; // SCANSAP4
                } else if (m_lstDocInfo[m_stCurrentDocument].wFormat == 6) { // HybridEXCEL→XLSX
                    sel = 4; // SCANSAP4
                } else {
                    sel = 1; // PDF
                }
            } else {
                // Any other m_lFormat is sent as given, so its value must already be a valid
                // conversion code.
                sel = m_lFormat;
            }
            byte[] esc_buf = encode.GetBytes(szEsc + "*h" + sel.ToString() +
                                "T"); // "<ESC>*h1T"->SD-PDF
            byte[] bufWdat = new byte[esc_buf.Length];
            System.Array.Copy(esc_buf, 0, bufWdat, 0, esc_buf.Length);

            // WDAT送信
            SendWDAT(bufWdat, COMMAND_SETFORMAT);
            // RREQ送信
            SendRREQ(25);
            // Unlike the other requests, the status is set only after Wait_For_Recive returns
            // true. If the wait fails, m_dwStatus keeps its previous value.
            if (Wait_For_Recive()) {
                m_dwStatus = STATUS_REQ_SETFORMAT;
            }
        }

        /// <summary>
        /// Conversion Format 設定応答データ処理
        /// </summary>
        /// <param name="lpBuf">受信バッファ</param>
        /// <param name="nBufLen">データ長</param>
        private void ResSetFormat(byte[] lpBuf, int nBufLen) {
            System.Text.Encoding ret_code = System.Text.Encoding.UTF8;
            string resMsg;
            string status;

            resMsg = ret_code.GetString(lpBuf).Substring(0,
               ret_code.GetString(lpBuf).Length); // 受信データ保存
            status = AnalyzeResData(resMsg);
            if (status == "1") {		// IF OK
                m_dwStatus = STATUS_FIN_SETFORMAT;
            } else if (status == "0") {		// IF NG
                m_dwErrTimeStatus = m_dwStatus;
                m_dwStatus = STATUS_ERR_OCCURRED;
            }
        }

        /// <summary>
        /// Compression 設定要求処理
        /// </summary>
        private void ReqSetCompression() {
            System.Text.Encoding encode = System.Text.Encoding.UTF8;

            // The compression is fixed at COMPRESS_JPEG whatever the document or m_lFormat.
            byte[] esc_buf = encode.GetBytes(szEsc + "*h" +
                COMPRESS_JPEG.ToString() +
                "C"); // "<ESC>*h11C"->Compression JPEG
            byte[] bufWdat = new byte[esc_buf.Length];
            System.Array.Copy(esc_buf, 0, bufWdat, 0, esc_buf.Length);

            // WDAT送信
            SendWDAT(bufWdat, COMMAND_SETCOMPRESSTION);
            // RREQ送信
            SendRREQ(25);
            m_dwStatus = STATUS_REQ_SETCOMPRESSION;
            Wait_For_Recive();
        }

        /// <summary>
        /// Compression 設定応答データ処理
        /// </summary>
        /// <param name="lpBuf">受信バッファ</param>
        /// <param name="nBufLen">データ長</param>
        private void ResSetCompression(byte[] lpBuf, int nBufLen) {
            System.Text.Encoding encode = System.Text.Encoding.UTF8;
            string resMsg;
            string status;

            resMsg = encode.GetString(lpBuf).Substring(0, encode.GetString(lpBuf).Length); // 受信データ保存
            status = AnalyzeResData(resMsg);
            if (status == "1") {		// IF OK
                m_dwStatus = STATUS_FIN_SETCOMPRESSION;
            } else if (status == "0") {		// IF NG
                m_dwErrTimeStatus = m_dwStatus;
                m_dwStatus = STATUS_ERR_OCCURRED;
            }
        }


        /// <summary>
        ///  TIFFファイル情報取得要求処理（拡張）
        /// </summary>
        private void ReqDataSize2() {
            System.Text.Encoding encode = System.Text.Encoding.UTF8;

            // The resource number PACKET_RESID_INQDATASIZE2 is inserted as decimal text between
            // "*s" and "E".
            byte[] esc_buf = encode.GetBytes(szEsc + "*s" + PACKET_RESID_INQDATASIZE2.ToString() +
                "E"); // <ESC>*<リソース番号>E
            byte[] bufWdat = new byte[esc_buf.Length];
            System.Array.Copy(esc_buf, 0, bufWdat, 0, esc_buf.Length);

            // WDAT送信
            SendWDAT(bufWdat, COMMAND_INQDATASIZE2);
            // RREQ送信
            SendRREQ(25);

            m_dwStatus = STATUS_REQ_DATASIZE2;
            Wait_For_Recive();
        }

        /// <summary>
        /// TIFFファイル情報取得応答データ処理（拡張）
        /// </summary>
        /// <param name="lpBuf">受信バッファ</param>
        /// <param name="nBufLen">データ長</param>
        private void ResDataSize2(byte[] lpBuf, int nBufLen) {
            System.Text.Encoding encode = System.Text.Encoding.UTF8;
            string resMsg;
            string retDataSize;

            resMsg = encode.GetString(lpBuf).Substring(0, encode.GetString(lpBuf).Length);
            retDataSize = AnalyzeResData(resMsg);
            // "N" marks failure. An empty result leaves m_dwStatus untouched, so no FIN or ERR
            // transition happens for that reply.
            if (retDataSize == "N") {
                this.m_dwErrTimeStatus = m_dwStatus;
                m_dwStatus = STATUS_ERR_OCCURRED;
            } else if (retDataSize == "") {	// IFサイズが２ケタに満たないとき
            } else {			// IFサイズ取得がＯＫの時
                // Only machine detail 4 takes the reported size. Elsewhere dwFileSize is forced to
                // 0, which makes ResGetFile log progress without a total and treat the first chunk
                // as completing the file.
                if (_nMachineDetail == 4) {
                    // TryParse stores 0 when the text is not a valid uint, which has the same
                    // effect as the forced 0 above.
                    uint.TryParse(retDataSize, out m_lstDocInfo[m_stCurrentDocument].dwFileSize);
                } else {
                    m_lstDocInfo[m_stCurrentDocument].dwFileSize = 0;
                }
                m_dwStatus = STATUS_FIN_DATASIZE2;
            }
        }

        /// <summary>
        /// TIFFファイル情報取得要求処理(標準)
        /// </summary>
        private void ReqDataSize() {
            System.Text.Encoding encode = System.Text.Encoding.UTF8;

            byte[] esc_buf = encode.GetBytes(szEsc + "*s" + PACKET_RESID_INQDATASIZE.ToString() +
                "E"); // <ESC>*<リソース番号>E
            byte[] bufWdat = new byte[esc_buf.Length];
            System.Array.Copy(esc_buf, 0, bufWdat, 0, esc_buf.Length);

            // WDAT送信
            SendWDAT(bufWdat, COMMAND_INQDATASIZE);

            // RREQ送信
            SendRREQ(25);
            m_dwStatus = STATUS_REQ_DATASIZE;
            Wait_For_Recive();
        }

        /// <summary>
        /// TIFFファイル情報取得応答データ処理（標準）
        /// </summary>
        /// <param name="lpBuf">受信バッファ</param>
        /// <param name="nBufLen">データ長</param>
        private void ResDataSize(byte[] lpBuf, int nBufLen) {
            System.Text.Encoding encode = System.Text.Encoding.UTF8;
            string resMsg;
            string retDataSize;

            resMsg = encode.GetString(lpBuf).Substring(0, encode.GetString(lpBuf).Length);
            retDataSize = AnalyzeResData(resMsg);

            if (retDataSize == "N") {
                this.m_dwErrTimeStatus = m_dwStatus;
                m_dwStatus = STATUS_ERR_OCCURRED;
            } else if (retDataSize == "") {
                // IFサイズが２ケタに満たないとき
            } else {			// IFサイズ取得がＯＫの時
                // The standard variant always parses the size, so a non-numeric reply also ends up
                // as 0.
                uint.TryParse(retDataSize, out m_lstDocInfo[m_stCurrentDocument].dwFileSize);
                m_dwStatus = STATUS_FIN_DATASIZE;
            }
        }

        /// <summary>
        /// コマンド送信
        /// </summary>
        /// <param name="dwSize"></param>
        private void ReqAgain(int dwSize) {
            int bufSize;

            // A zero size means nothing is read again, whatever the current status.
            if (dwSize == 0) {
                return;
            }
            // The read size depends on the current m_dwStatus value: fixed reply lengths for most
            // steps, _lReqDataSize for 90, and the caller's dwSize for any status not listed.
            switch (m_dwStatus) {
                case 5:
                case 7:
                case 20:
                case 22:
                case 24:
                case 26:
                case 28:
                case 32:
                case 40:
                case 42:
                case 44:
                case 46:
                case 123:
                case 125:
                case 126:
                    bufSize = 15;
                    break;
                case 9:
                    bufSize = 30;
                    break;
                case 11:
                case 13:
                    bufSize = 150;
                    break;
                case 30:
                case 127:
                    bufSize = PACKET_SIZE_CUSTOMIZEDLOGIN;
                    break;
                case 34:
                case 50:
                case 52:
                case 70:
                case 72:
                case 74:
                case 76:
                case 78:
                case 80:
                case 82:
                case 92:
                case 100:
                case 120:
                case 131:
                case 133:
                    bufSize = 25;
                    break;
                case 60:
                case 63:
                case 66:
                case 200:
                    bufSize = 50;
                    break;
                case 90:
                    bufSize = (int)_lReqDataSize;
                    break;
                default:
                    bufSize = dwSize;
                    break;
            }
            // This catches a zero from _lReqDataSize or PACKET_SIZE_CUSTOMIZEDLOGIN, so no
            // zero-length read is requested.
            if (bufSize == 0) {
                return;
            }
            SendRREQ(bufSize);
        }

        /// <summary>
        ///  ローカルファイルオープン
        /// </summary>
        /// <returns>true=処理成功</returns>
        private bool OpenLocalFile() {
            string saveFilePath;
            string saveDir;
            string strFileName;
            string strFileNum = "";
            string strPath;
            LogEventArgs logEvent = new LogEventArgs();

            // 保存ディレクトリ作成
            if (_sSaveDirectory != null && _sSaveDirectory != "") {
                // An explicit save directory is used as is. Otherwise files go under <current
                // directory>\<host>\<box number>\.
                saveDir = _sSaveDirectory + "\\";
            } else {

                strPath = System.IO.Directory.GetCurrentDirectory();
                saveDir = strPath + "\\" + _sHostName + "\\";
                saveDir = saveDir + _lBoxNo.ToString() + "\\";
            }

            if (!System.IO.Directory.Exists(saveDir)) {
                try {
                    // A creation failure sets m_dwGetFileErr to 8148 and returns false without
                    // calling FinGetFile, unlike the file-open failure further down.
                    System.IO.Directory.CreateDirectory(saveDir);
                } catch (System.Exception eobj) {
                    string buf, s;
                    buf = "GetStart ErrorCode: " + 8148.ToString("0x");
                    s = GetBoxName() + buf;
                    buf = "\r\n" + eobj.StackTrace + "\r\n" + "[メッセージ]" + eobj.Message;
                    logEvent.sLogData = buf;
                    Log(this, logEvent);
                    m_strLastErrorMsg = buf;
                    if (m_bDebugFile) {
                        DebugFile.WriteDebugFile1(m_strInstallDir, "テンポラリファイルオープン失敗", _sHostName);
                    }
                    m_dwGetFileErr = 8148;
                    return false;
                }
            }

            // ファイル生成
            string szTemp = m_lstDocInfo[m_stCurrentDocument].szRegTime;
            // Index 17 with length 2 is the seconds field under the yyyy/MM/dd HH:mm:ss layout
            // parsed below.
            string hour = szTemp.Substring(17, 2); // 時分秒 取得
            // ミリ秒 取得
            string ms = System.DateTime.Now.ToString("fff");

            string szDocName = m_lstDocInfo[m_stCurrentDocument].szDocName;
            // Trailing NULs are stripped and everything up to the last '\\' or '/' is dropped.
            // With no separator, LastIndexOfAny gives -1, so the +1 keeps the whole name.
            strFileName = szDocName.TrimEnd('\0');
            strFileName = strFileName.Substring(strFileName.LastIndexOfAny(
                new char[] { System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar }) + 1);

            if (_lBoxNo == 0 && _nBoxUsed == 2) {
                strFileName = strFileName + hour + ms;
            }

            // The extension is chosen from m_lFormat, or from wFormat when m_lFormat is 6. Under
            // 6, wFormat 2 and 4 give .PDF, 1 gives .TIF, 5 and 6 give .XPS, 0 gives .JPG and 7
            // gives .PPTX. Any other combination adds no extension.
            if (m_lFormat == 0 ||
                (m_lFormat == 6 && m_lstDocInfo[m_stCurrentDocument].wFormat == 2) ||
                (m_lFormat == 6 && m_lstDocInfo[m_stCurrentDocument].wFormat == 4)) {
                // PDF
                strFileName += ".PDF";
            } else if (m_lFormat == 1 ||
                (m_lFormat == 6 && m_lstDocInfo[m_stCurrentDocument].wFormat == 1)) {
                // TIF
                strFileName += ".TIF";
            } else if (m_lFormat == 3 ||
                (m_lFormat == 6 && m_lstDocInfo[m_stCurrentDocument].wFormat == 5) ||
                (m_lFormat == 6 && m_lstDocInfo[m_stCurrentDocument].wFormat == 6)) {
                // XPS
                strFileName += ".XPS";
            } else if (m_lFormat == 5 ||
                (m_lFormat == 6 && m_lstDocInfo[m_stCurrentDocument].wFormat == 0)) {
                // JPEG
                if (1 < m_lstDocInfo[m_stCurrentDocument].wPage) {
                    strFileNum = "-" + m_lPage.ToString();
                    strFileName += strFileNum + ".JPG";
                } else {
                    strFileName += ".JPG";
                }
            } else if (m_lFormat == 5 ||
                (m_lFormat == 6 && m_lstDocInfo[m_stCurrentDocument].wFormat == 7)) {
                // PowerPoint
                strFileName += ".PPTX";
            }

            // プロパティ格納
            saveFilePath = saveDir + strFileName;
            // The path is stored before the CheckFile veto below, so m_szSaveFilePath names this
            // file even when no file is created.
            m_szSaveFilePath = saveFilePath;

            // 文字列を DateTime 型に変換
            const string DATETIME_FORMAT = "yyyy/MM/dd HH:mm:ss";
            string szTime = m_lstDocInfo[m_stCurrentDocument].szRegTime;
            // A szRegTime that does not match the layout makes ParseExact throw, and this method
            // does not catch it.
            System.DateTime createTime = System.DateTime.ParseExact(szTime.TrimEnd('\0'),
                DATETIME_FORMAT, new System.Globalization.CultureInfo("en-us", true),
                System.Globalization.DateTimeStyles.None);

            FileStatusEventArgs stFileStatus = new FileStatusEventArgs();
            stFileStatus.sScannerFileName = m_lstDocInfo[m_stCurrentDocument].szDocName;
            stFileStatus.sTempFileName = strFileName;
            stFileStatus.lFileSize = m_lstDocInfo[m_stCurrentDocument].dwFileSize;
            stFileStatus.dtCreateTime = createTime;
            stFileStatus.bFileGet = true;
            // Handlers of CheckFile may clear bFileGet to skip this document. The method then logs
            // "Not Get File" and returns false without opening anything.
            CheckFile(this, stFileStatus);
            if (stFileStatus.bFileGet == false) {
                if (m_bDebugFile) {
                    DebugFile.WriteDebugFile1(m_strInstallDir, " ＊テンポラリフォルダに同ファイルがある、またはファイルコピー回数の上限を超えている", _sHostName);
                }
                // ログ記録
                strFileName = "Not Get File";
                strFileName = GetBoxName() + strFileName;
                logEvent.sLogData = strFileName;
                Log(this, logEvent);
                return false;
            }

            // ファイル生成
            try {
                m_pLocalFile = new System.IO.FileStream
                    (saveFilePath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
            } catch (System.Exception eobj) {
                string s, buf;
                buf = "GetStart ErrorCode: " + 8148.ToString("0x");
                s = GetBoxName() + buf;
                buf = "\r\n" + eobj.StackTrace + "\r\n" + "[メッセージ]" + eobj.Message;
                logEvent.sLogData = buf;
                Log(this, logEvent);
                m_strLastErrorMsg = buf;
                if (m_bDebugFile) {
                    DebugFile.WriteDebugFile1(m_strInstallDir, "テンポラリファイルオープンエラー", _sHostName);
                }
                // Here the error is reported through FinGetFile, but m_dwGetFileErr is not set.
                FinGetFile(8148);	// ファイル取得終了処理
                return false;
            }
            // The transfer counters are reset only after a successful open, so ResGetFile's first
            // chunk finds m_dwFilePointer at 0 and allocates its batch buffer.
            m_dwFilePointer = 0;
            m_dwGetFileSize = 0;
            m_dwGetFileErr = 0;
            m_strLastErrorMsg = "";

            return true;
        }

        /// <summary>
        /// ファイル取得終了処理
        /// </summary>
        /// <param name="nErrCode">エラーコード</param>
        private void FinGetFile(int nErrCode) {
            short nFileDelete = 0;	    // ０：ファイル保存し、１：ファイル削除

            GetFileEventArgs getFile = new GetFileEventArgs();
            getFile.lErrorCode = nErrCode;
            getFile.sSaveFilePath = m_szSaveFilePath;    // テンポラリフォルダにあるスキャンファイルパス
            getFile.nFileDelete = nFileDelete;	// ファイルを削除するかどうか
            // Handlers may set nFileDelete to 1 or replace sSaveFilePath. Both are read back after
            // the event.
            this.GetFile(this, getFile);
            if (getFile.nFileDelete == 1 && m_bDebugFile) {
                DebugFile.WriteDebugFile1(m_strInstallDir, " ＊ファイルコピー失敗", _sHostName);
            }

            if (getFile.nFileDelete == 1) {
                _bFileDel = true;
            } else {
                _bFileDel = false;
            }

            // ユーザー側で移動した場所のファイルパスを取っておく
            m_szSaveFilePath = getFile.sSaveFilePath;
        }

        /// <summary>
        /// 次ファイル移行処理
        /// </summary>
        private void NextFile() {
            // The index only advances while another entry exists. After the last document the
            // status becomes STATUS_STOP.
            if (m_stCurrentDocument < m_lstDocInfo.Count - 1) {
                ++m_stCurrentDocument;
                if (m_fVersion >= 3.0) {
                    // Jumping to the document-info finished state restarts the per-document
                    // sequence for the new m_stCurrentDocument, using the newer variant when
                    // m_fVersion is 3.0 or above.
                    m_dwStatus = STATUS_FIN_DOCINFO2;
                } else {
                    m_dwStatus = STATUS_FIN_DOCINFO;
                }
            } else {
                m_dwStatus = STATUS_STOP;
            }
        }

        private void ReqGetFile(bool bWdat) {
            System.Text.Encoding encode = System.Text.Encoding.UTF8;

            byte[] esc_buf = encode.GetBytes(szEsc + "*w1S");
            byte[] bufWdat = new byte[esc_buf.Length];
            System.Array.Copy(esc_buf, 0, bufWdat, 0, esc_buf.Length);

            // WDAT送信
            if (bWdat) {
                SendWDAT(bufWdat, COMMAND_SCANPAGEDATA);
            }

            // RREQ送信
            SendRREQ((int)_lReqDataSize);
            m_dwStatus = STATUS_REQ_GETFILE;
            Wait_For_Recive();
        }

        /// <summary>
        /// ファイルデータ応答データ処理
        /// </summary>
        /// <param name="lpBuf">受信バッファ</param>
        /// <param name="nBufLen">データ長</param>
        private void ResGetFile(byte[] lpBuf, int nBufLen) {
            string s1;
            LogEventArgs logEvent = new LogEventArgs();
            GetFileEventArgs getFileEvent = new GetFileEventArgs();

            // An empty or negative read stops the whole run and closes the local file, with no
            // FinGetFile event.
            if (nBufLen <= 0) {
                s1 = "Receive RDAT";
                s1 = GetBoxName() + s1 + " [Unknown] / " + System.Reflection.MethodBase.GetCurrentMethod().Name;
                logEvent.sLogData = s1;
                Log(this, logEvent);
                m_dwStatus = STATUS_STOP;
                CloseLocalFile();
                return;
            }

            if (m_dwFilePointer == 0) {
                // A new batch buffer is made at the start of each batch, sized for _lWriteUnit
                // reads of _lReqDataSize bytes plus one.
                m_pWriteBuf = new byte[_lReqDataSize * _lWriteUnit + 1];
            }
            // バッファにコピー
            System.Array.Copy(lpBuf, 0, m_pWriteBuf, m_dwFilePointer, nBufLen);

            // m_dwFilePointer counts bytes in the current batch and is reset after each flush.
            // m_dwGetFileSize counts bytes for the whole file.
            m_dwFilePointer += (uint)nBufLen;
            m_dwGetFileSize += (uint)nBufLen;



            if (m_lstDocInfo[m_stCurrentDocument].dwFileSize != 0) {
                s1 = "ScanData(" + m_dwGetFileSize.ToString() + "/" +
                   m_lstDocInfo[m_stCurrentDocument].dwFileSize.ToString() + ")";
            } else {
                s1 = "ScanData(" + (m_dwGetFileSize) + ")";
            }

            logEvent.sLogData = s1;
            Log(this, logEvent);
            if (m_bDebugFile) {
                DebugFile.WriteDebugFile1(m_strInstallDir, "RDAT  " + s1, _sHostName);
            }
            // The batch is flushed when it is full or when a read comes back short. For example,
            // with _lReqDataSize 4096 and _lWriteUnit 8, a flush happens after 32768 bytes, or
            // earlier on a chunk under 4096.
            if (m_dwFilePointer == _lReqDataSize * _lWriteUnit || nBufLen != _lReqDataSize) {
                try {
                    if (m_pLocalFile != null) {
                        m_pLocalFile.Write(m_pWriteBuf, 0, (int)m_dwFilePointer);
                    } else {
                        m_dwFilePointer = 0;
                        m_dwGetFileSize = 0;
                        m_dwGetFileErr = 7377;
                        m_pWriteBuf = null;
                        s1 = "GetFile ErrorCode: Unauthorization";
                        s1 = GetBoxName() + s1;
                        logEvent.sLogData = s1;
                        Log(this, logEvent);
                        m_strLastErrorMsg = s1;
                        if (m_bDebugFile) {
                            DebugFile.WriteDebugFile1(m_strInstallDir, "テンポラリファイルオブジェクトエラー", _sHostName);
                        }
                        m_strLastErrorMsg = "Temporary file object error.";
                        FinGetFile(7377);	// ファイル取得終了処理
                        ReqAbortTrans();					// 取得キャンセル要求
                        return;
                    }
                } catch (System.Exception) {
                    // A write exception yields error 7277, and unlike the null case the local file
                    // is also closed before aborting.
                    m_dwFilePointer = 0;
                    m_dwGetFileSize = 0;
                    m_dwGetFileErr = 7277;
                    m_pWriteBuf = null;
                    s1 = "GetFile Error: Writing file was failure.";
                    s1 = GetBoxName() + s1;
                    logEvent.sLogData = s1;
                    Log(this, logEvent);
                    m_strLastErrorMsg = s1;
                    if (m_bDebugFile) {
                        DebugFile.WriteDebugFile1(m_strInstallDir, "ファイル書き込みエラー", _sHostName);
                    }
                    FinGetFile(7277);	// ファイル取得終了処理
                    CloseLocalFile();				// ローカルファイルクローズ
                    ReqAbortTrans();				// 取得キャンセル要求
                    return;
                }

                bool bNext = true;			// １ページ目を取得完了
                GetFileSizeEventArgs getFileSize = new GetFileSizeEventArgs();
                getFileSize.lSize = (int)m_dwFilePointer;
                getFileSize.bNext = bNext;
                // Handlers receive the size just written and may clear bNext, for example when out
                // of disk space. That closes the file and aborts the transfer.
                CheckDiskFree(this, getFileSize);
                m_dwFilePointer = 0;
                m_pWriteBuf = null;
                if (getFileSize.bNext == false) {
                    if (m_bDebugFile) {
                        DebugFile.WriteDebugFile1(m_strInstallDir, " ＊中止ボタンが押された or ディスクフルエラー", _sHostName);
                    }
                    m_dwGetFileSize = 0;
                    CloseLocalFile();	// ローカルファイルクローズ
                    ReqAbortTrans();	// 取得キャンセル要求
                    return;
                }
            }

            // With dwFileSize 0 this is true after the first chunk. ReqGetFile below is still
            // issued whether or not the flag was just set.
            if (m_dwGetFileSize >= m_lstDocInfo[m_stCurrentDocument].dwFileSize) {
                m_bFinGetFile = true;
            }

            // 次のコマンド発行
            ReqGetFile(false);
        }

        /// <summary>
        /// Page繰り上げ処理
        /// </summary>
        private void NextPage() {
            // More pages remain only in all-pages mode while m_lPage has not reached wPage. For
            // example, with wPage 3 the pages go 1 to 2 to 3, and at 3 m_lPage is reset to 0.
            if (m_lstDocInfo[m_stCurrentDocument].wPage != m_lPage && m_bAllPage) {
                // ファイル保存
                // 次のページがある場合
                // 次のページがある場合は、必ず全部Pageを指定していることのはずだから
                // m_bAllPage==true の条件はこのままで良い2004.12.24

                DelFileEventArgs delEvent = new DelFileEventArgs();
                delEvent.lErrorCode = m_dwGetFileErr;
                delEvent.sSaveFilePath = m_szSaveFilePath;
                delEvent.bDelete = true;
                // DelFile is raised with bDelete true, the last error code and the saved path
                // before moving on.
                this.DelFile(this, delEvent);
                ++m_lPage;
                if (m_fVersion >= 3.0) {
                    // Setting the set-document finished state directly skips the set-document
                    // reply handler, so its reset of m_lPage to 1 does not undo the increment.
                    m_dwStatus = STATUS_FIN_SETDOC2;
                } else {
                    m_dwStatus = STATUS_FIN_SETDOC;
                }
                return;
            } else {
                m_lPage = 0;
            }
        }
    };

}
