/*
 * Declares the argument classes and delegate types for the events of a scanner file transfer and
 * of authentication info retrieval, plus a document information record. Several argument classes
 * carry a public field that a handler writes and the raiser reads back after the call. The event
 * is therefore also how the listener answers.
 */
using System;

namespace SD_TCP
{
    /// <summary>ログ通知の引数</summary>
    public class LogEventArgs : EventArgs
    {
        public string sLogData;
    }

    /// <summary>取得対象ファイルの通知の引数(bFileGetで取得可否を返す)</summary>
    public class FileStatusEventArgs : EventArgs
    {
        public string sScannerFileName;
        public string sTempFileName;
        /// <summary>
        /// A long, unlike DOCINFODATA's uint file size, so sizes beyond 4 GB fit here.
        /// </summary>
        public long lFileSize;
        public DateTime dtCreateTime;
        /// <summary>
        /// Set by the handler; the raiser reads it after the event returns to decide whether to
        /// fetch this file.
        /// </summary>
        public bool bFileGet;
    }

    /// <summary>書き込んだサイズの通知の引数(bNextで継続可否を返す)</summary>
    public class GetFileSizeEventArgs : EventArgs
    {
        public long lSize;
        public bool bNext;
    }

    /// <summary>ファイル取得結果の通知の引数(nFileDeleteで複合機上のファイル削除を返す)</summary>
    public class GetFileEventArgs : EventArgs
    {
        public long lErrorCode;
        public string sSaveFilePath;
        public short nFileDelete;
    }

    /// <summary>複合機上のファイル削除の通知の引数</summary>
    public class DelFileEventArgs : EventArgs
    {
        public long lErrorCode;
        public string sSaveFilePath;
        public bool bDelete;
    }

    /// <summary>INIファイルパス取得の引数</summary>
    public class GetIniFilePathEventArgs : EventArgs
    {
        public string sIniFilePath;
    }

    /// <summary>外部認証サーバ情報取得完了の引数(受信データ、取得できないときnull)</summary>
    public class FinGetExAuthInfoEventArgs : EventArgs
    {
        public byte[] bySuccess;
    }

    /// <summary>中間認証画面情報取得完了の引数(受信データ、取得できないときnull)</summary>
    public class FinGetMidAuthInfoEventArgs : EventArgs
    {
        public byte[] bySuccess;
    }

    public delegate void LogHandler(object sender, LogEventArgs e);
    public delegate void FileStatusHandler(object sender, FileStatusEventArgs e);
    public delegate void GetFileSizeHandler(object sender, GetFileSizeEventArgs e);
    public delegate void GetFileHandler(object sender, GetFileEventArgs e);
    public delegate void DelFileHandler(object sender, DelFileEventArgs e);
    /// <summary>
    /// The end of the transfer carries no data, so plain EventArgs is used.
    /// </summary>
    public delegate void EndGetFileHandler(object sender, EventArgs e);
    public delegate void GetIniFilePathHandler(object sender, GetIniFilePathEventArgs e);
    public delegate void FinGetExAuthInfoHandler(object sender, FinGetExAuthInfoEventArgs e);
    public delegate void FinGetMidAuthInfoHandler(object sender, FinGetMidAuthInfoEventArgs e);

    /// <summary>文書情報(GetDocumentInfoの1件)</summary>
    public class DOCINFODATA
    {
        /// <summary>
        /// Each field's type bounds its value. The ushort fields such as wPage and wCopies hold 0
        /// to 65535, and the byte fields 0 to 255. The uint fields such as dwFileSize reach
        /// 4294967295, so a size above about 4 GB cannot be held.
        /// </summary>
        public uint dwUserJobNo;
        public string szUserName;
        public byte byMode;
        public string szDocName;
        public ushort wPage;
        public ushort wCopies;
        public string szRegTime;
        public ushort wXResolution;
        public ushort wYResolution;
        public ushort wColorType;
        public ushort wBitPerPixel;
        public byte byMixedPaperSize;
        public ushort wPaperSizeCode;
        public ushort wAtypicalPixelW;
        public ushort wAtypicalPixelL;
        public byte byOperation;
        public ushort wFormat;
        public uint dwDocID;
        public byte byEncode;
        public uint dwFileSize;
        public byte byPDFA;
        public byte byLinearizedPDF;
        public byte byOutlinePDF;
        public byte bySPDFOnOFF;
        public byte byLanguage;
        public byte byRotationCorrection;
        public byte byOOXMLCharacterRecognition;
        public byte byOOXMLLanguage;
        public byte byOOXMLRotationCorrection;
    }
}
