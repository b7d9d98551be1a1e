/*
 * Declares the protocol constants, per-run fields and public settings of the box client, plus the
 * connect callback and SSL setup that start each run. Status codes pair a REQ_ value (request
 * outstanding) with a FIN_ value (reply handled), and NextSection dispatches on them. Packet
 * sizes, resource IDs and command names describe each request, and the DOCINFO offsets describe
 * fixed-size document records. The connect callback tries the SSL port, falls back to the non-SSL
 * port, sets m_dwStatus and calls NextSection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Net.Sockets;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace SD_TCP
{
    public partial class SD_TCP : System.ComponentModel.Component
    {

        /**********************************************************/
        /*戻り値                                                  */
        /**********************************************************/

        private const int DEF_BOXNO = 1;
        /// <summary>
        /// Defaults copied into lReqDataSize, lWriteUnit and lMaxGetCnt by the constructor.
        /// </summary>
        private const int DEF_RECVBUFSIZE = 8192;
        private const int DEF_WRITEUNIT = 32;
        private const int DEF_GETCNT = 10;
        private const int DEF_PAGE = 1;

        /*取込み時の動作*/
        private const int OP_SCANDATA = 1;
        private const int OP_GETEXAUTH = 2;
        private const int OP_GETMIDAUTH = 3;

        /* TcpSockIfLogin的用户种类 */
        private const int LU_USER = 0; /* 外部认证用户 */
        private const int LU_PUBLIC = 1; /* 公共用户 */
        private const int LU_BOXADMIN = 2; /* 箱的管理员 */
        private const int LU_CUSTOMIZE = 3; /* 个性化登录用用户 */
        /* 帐户的登录种类 */
        private const int AT_IDPWD = 1; /* 帐户Id + pwd登录可 */
        private const int AT_NOID = 2; /* 帐户Id不要登录可 */
        private const int AT_PROJECT = 3; /* 项目登录 */
        /* 盒子容纳文件的箱子 */
        private const int BT_PUBLIC = 0; /* 公共文件夹内文件 */
        private const int BT_USER = 1; /* 用户框内文件 */
        private const int BT_GROUP = 2; /* 组箱内文件 */
        /* 画像Format种类 */
        private const int FORMAT_PDF = 0; /* PDF, PDF( High Compression ) */
        private const int FORMAT_TIFF = 1; /* TIFF */
        private const int FORMAT_cPDF = 2; /* PDF( Security ) */
        private const int FORMAT_XPS = 3; /* XPS */
        private const int FORMAT_cXPS = 4; /* XPS( Security ) */
        private const int FORMAT_JPEG = 5; /* JPEG(Single bpage) */
        private const int FORMAT_PPT = 5;
        private const int FORMAT_SCANTIME = 6;
        /* 文件格式信息 */
        private const int DOCINFO_PDF = 2; /* PDF, PDF( High Compression ) */
        private const int DOCINFO_cPDF = 4; /* PDF( Security ) */
        private const int DOCINFO_TIFF = 1; /* TIFF */
        private const int DOCINFO_JPEG = 0; /* JPEG(Sigleppage) */
        private const int DOCINFO_XPS = 5; /* XPS */
        private const int DOCINFO_cXPS = 6; /* XPS( Security ) */
        private const int DOCINFO_PPTX = 7; /* PPTX */
        /* 扫描考的压缩设置 */
        private const int COMPRESS_JPEG = 129; /* 有损*/
        /* 扫描时的颜色模式 */
        private const int CT_BLACKWHITE = 0; /* B&W*/
        private const int CT_GLAYSCALE = 1; /* GrayScale*/
        private const int CT_COLOR = 2; /* Color*/
        private const int CT_COLORGLAY = 3; /* Full Color(自动判定)*/
        private const int CT_AUTO = 4; /* Auto*/

        
        /* 状态 */
        private const int STATUS_WAIT = 0;
        private const int STATUS_START = 1;
        private const int STATUS_END = 2;
        private const int STATUS_CONNECTED = 3;
        private const int STATUS_CLOSE = 4;

        private const int STATUS_REQ_MAJORVERSION = 5;
        private const int STATUS_FIN_MAJORVERSION = 6;
        private const int STATUS_REQ_MINORVERSION = 7;
        private const int STATUS_FIN_MINORVERSION = 8;

        private const int STATUS_REQ_CHALLENGE = 9;
        private const int STATUS_FIN_CHALLENGE = 10;
        private const int STATUS_REQ_DEVICENAME = 11;
        private const int STATUS_FIN_DEVICENAME = 12;
        private const int STATUS_REQ_DEVICENAME2 = 13;
        private const int STATUS_FIN_DEVICENAME2 = 14;

        private const int STATUS_REQ_USERLOGINTYPE = 20;
        private const int STATUS_FIN_USERLOGINTYPE = 21;

        private const int STATUS_REQ_PUBLIC=22;
        private const int STATUS_FIN_PUBLIC=23;

        private const int STATUS_REQ_BOXADMIN=24;
        private const int STATUS_FIN_BOXADMIN=25;

        private const int STATUS_REQ_USERLOGIN = 26;
        private const int STATUS_FIN_USERLOGIN = 27;
        private const int STATUS_REQ_USERLOGIN2 = 28;
        private const int STATUS_FIN_USERLOGIN2 = 29;
        private const int STATUS_REQ_CUSTOMIZEDLOGIN = 30;
        private const int STATUS_FIN_CUSTOMIZEDLOGIN = 31;
        private const int STATUS_REQ_USERFORBIDDEN = 32;
        private const int STATUS_FIN_USERFORBIDDEN = 33;
        private const int STATUS_REQ_SETUSERDIR = 34;
        private const int STATUS_FIN_SETUSERDIR = 35;

        private const int STATUS_REQ_ACNTLOGINTYPE = 40;
        private const int STATUS_FIN_ACNTLOGINTYPE = 41;
        private const int STATUS_REQ_ACNTLOGIN = 42;
        private const int STATUS_FIN_ACNTLOGIN = 43;
        private const int STATUS_REQ_ACNTFORBIDDEN = 44;
        private const int STATUS_FIN_ACNTFORBIDDEN = 45;

        private const int STATUS_REQ_ACNTLOGINTYPE2 = 46;

        private const int STATUS_REQ_BOXLOGIN = 50;
        private const int STATUS_FIN_BOXLOGIN = 51;
        private const int STATUS_REQ_BOXLOGIN_POD = 52;

        /// <summary>
        /// Each document-list query has three states: REQ_ for the first reply, _2ND for the second
        /// and FIN_ once the list is ready.
        /// </summary>
        private const int STATUS_REQ_DOCINFO = 60;
        private const int STATUS_REQ_DOCINFO_2ND = 61;
        private const int STATUS_FIN_DOCINFO = 62;

        private const int STATUS_REQ_DOCINFO2 = 63;
        private const int STATUS_REQ_DOCINFO2_2ND = 64;
        private const int STATUS_FIN_DOCINFO2 = 65;

        private const int STATUS_REQ_DOCINFO3 = 66;
        private const int STATUS_REQ_DOCINFO3_2ND = 67;
        private const int STATUS_FIN_DOCINFO3 = 68;

        private const int STATUS_REQ_SETDOC = 70;
        private const int STATUS_FIN_SETDOC = 71;
        private const int STATUS_REQ_SETDOC2 = 72;
        private const int STATUS_FIN_SETDOC2 = 73;
        private const int STATUS_REQ_SETPAGE = 74;
        private const int STATUS_FIN_SETPAGE = 75;
        private const int STATUS_REQ_SETFORMAT = 76;
        private const int STATUS_FIN_SETFORMAT = 77;
        private const int STATUS_REQ_SETCOMPRESSION = 78;
        private const int STATUS_FIN_SETCOMPRESSION = 79;

        private const int STATUS_REQ_DATASIZE=80;
        private const int STATUS_FIN_DATASIZE=81;
        private const int STATUS_REQ_DATASIZE2=82;
        private const int STATUS_FIN_DATASIZE2=83;

        private const int STATUS_REQ_GETFILE = 90;
        private const int STATUS_FIN_GETFILE = 91;
        private const int STATUS_REQ_ABORTTRANS = 92;

        private const int STATUS_REQ_DELFILE=100;
        private const int STATUS_FIN_DELFILE=101;

        /// <summary>
        /// Entry to the logout chain. It is reached when the document list is exhausted, when a
        /// wait for more reply data fails, and from unknown states.
        /// </summary>
        private const int STATUS_STOP = 110;

        private const int STATUS_REQ_BOXLOGOUT = 120;
        private const int STATUS_FIN_BOXLOGOUT = 121;
        private const int STATUS_REQ_ACNTLOGOUT = 123;
        private const int STATUS_FIN_ACNTLOGOUT = 124;
        private const int STATUS_REQ_USERLOGOUT = 125;
        private const int STATUS_REQ_USERLOGOUT2 = 126;
        private const int STATUS_REQ_CUSTOMIZEDLOGOUT = 127;

        /// <summary>
        /// Error sequence: ERR_OCCURRED sends ReadCurrentErrorNumber, REQ_ERR handles its reply and
        /// FIN_ERR sends ClearErrors.
        /// </summary>
        private const int STATUS_ERR_OCCURRED = 130;
        private const int STATUS_REQ_ERR = 131;
        private const int STATUS_FIN_ERR = 132;
        private const int STATUS_REQ_CLEARERRS = 133;

        private const int STATUS_REQ_EXAUTHINFO = 140;
        private const int STATUS_REQ_EXAUTHINFO_2ND = 141;
        private const int STATUS_FIN_EXAUTHINFO = 142;

        private const int STATUS_REQ_MIDAUTHINFO = 150;
        private const int STATUS_REQ_MIDAUTHINFO_2ND = 151;
        private const int STATUS_FIN_MIDAUTHINFO = 152;

        private const int STATUS_REQ_DOCINFO4 = 200;
        private const int STATUS_REQ_DOCINFO4_2ND = 201;
        private const int STATUS_FIN_DOCINFO4 = 202;

        private const int STATUS_REQ_DOCINFO5 = 203;
        private const int STATUS_REQ_DOCINFO5_2ND = 204;
        private const int STATUS_FIN_DOCINFO5 = 205;
        /// <summary>
        /// NextSection has no case for these two, so they fall to its default branch and
        /// STATUS_STOP.
        /// </summary>
        private const int STATUS_REQ_SETPAGEDATA = 206;

        private const int STATUS_REQ_SETHDDSCAN5 = 207;

        /* 机器相关 */
        private const int DEV_NONSSL_PORT = 59158; /* Non SSL用端口号     */
        private const int DEV_SSL_PORT = 59159; /* SSL用端口号  */

        /* 文件相关 */
        private const int MAX_FILECNT = 500; /* 文件名单的最大件数*/

        /* 包相关 */
        /* Source header */
        private const uint PACKET_SIGNATURE = 0x00000003; /* 产品  */
        private const uint PACKET_SIGNATURE_T40 = 0x00000009; /* 产品  for T40(HINOKI_E)*/
        private const string PACKET_SIGNATURE_STRING_CODE_T40 = "MT_BIZHUB_T40"; /* 产品 for T40 (HINOKI_E)*/
        /// <summary>
        /// Kinds sent from this side (1 and 2) have the top bit clear and the three reply kinds
        /// have it set, so that bit alone shows direction.
        /// </summary>
        private const uint PACKET_ID_WDAT = 0x00000001; /*数据要求数据发送     */
        private const uint PACKET_ID_RREQ = 0x00000002; /*请求数据            */
        private const uint PACKET_ID_RDAT = 0x80000001; /*返回的数据对应        */
        private const uint PACKET_ID_NYET = 0x80000002; /*返回值，请求数据处理中*/
        private const uint PACKET_ID_NDAT = 0x80000003; /*--数据异常应答        */
        /**/
        private const int PACKET_SIZE_TCPSOCKMAJORVER = 15;
        private const int PACKET_SIZE_TCPSOCKMINORVER = 15;

        /* Source header */
        private const int PACKET_SIZE_GETCHALLENGE = (12 + 18);
        private const int PACKET_SIZE_GETDEVINFO = (12 + 138);

        private const int PACKET_SIZE_GETDEVINFO2 = (12 + 138);

        private const int PACKET_SIZE_USERLOGINTYPE = 15;
        private const int PACKET_SIZE_PUBLIC = 15;
        private const int PACKET_SIZE_BOXADMIN = 15;
        private const int PACKET_SIZE_USERLOGIN = 15;
        private const int PACKET_SIZE_USERLOGIN2 = 15;
        private const int PACKET_SIZE_CUSTOMIZEDLOGIN = 3100; /* PacketHeader12 + Length2 + userInfo3072 + din(12) + Pwd(12)*/
        private const int PACKET_SIZE_SETUSERDIR = 25;
        private const int PACKET_SIZE_USERFORBIDDEN = 15;
        private const int PACKET_SIZE_ACNTLOGINTYPE = 15;
        private const int PACKET_SIZE_ACNTLOGINTYPE2 = 15;
        private const int PACKET_SIZE_ACNTLOGIN = 15;
        private const int PACKET_SIZE_ACNTFORBIDDEN = 15;

        private const int PACKET_SIZE_SETBOXNUM = 25;

        private const int PACKET_SIZE_SETBOXNUM_POD = 25;

        private const int PACKET_SIZE_GETDOCINFO_ESC = (12 + 38);

        private const int PACKET_SIZE_SETDOC = 25;
        private const int PACKET_SIZE_SETDOC2 = 25;

        private const int PACKET_SIZE_SETPAGE = 25;

        private const int PACKET_SIZE_SETFORMAT = 25;

        private const int PACKET_SIZE_SETCOMPRESSTION = 25;

        private const int PACKET_SIZE_INQDATASIZE = 25;
        private const int PACKET_SIZE_INQDATASIZE2 = 25;

        private const int PACKET_SIZE_DELETEDOC = 25;

        private const int PACKET_SIZE_READCURERRNUM = 25;
        private const int PACKET_SIZE_CLEARERRORS = 25;

        /*InquirePageDataSizeで読み込まれるBYTE数はPageNOによってUTFコードの文字数に依存するため可変となっています*/
        /*ページ数が変わった場合は、それを補正する必要があります。今回処理はすでにPageNOの値は、utfコードに変換済み*/

        private const int PACKET_SIZE_ABORTTRANSFER = 25;

        private const int PACKET_SIZE_EXAUTHINFO = 15;
        private const int PACKET_SIZE_MIDAUTHINFO = 15;

        private const int PACKET_SIZE_SETHDDSCAN5SIZE=51;

        /** Source Header */
        private const int PACKET_RESID_TCPSOCKMAJORVER = 21004;
        private const int PACKET_RESID_TCPSOCKMINORVER = 21005;

        private const int PACKET_RESID_GETCHALLENGE = 261;
        private const int PACKET_RESID_GETDEVINFO = 259;
        private const int PACKET_RESID_GETDEVINFO2 = 264;

        private const int PACKET_RESID_USERLOGINTYPE = 20002;
        private const int PACKET_RESID_USERFORBIDDEN = 20005;
        private const int PACKET_RESID_PUBLIC = 20006;
        private const int PACKET_RESID_BOXADMIN = 20007;
        private const int PACKET_RESID_USERLOGIN = 20102;
        private const int PACKET_RESID_USERLOGIN2 = 20119;
        private const int PACKET_RESID_CUSTOMIZEDLOGIN = 20118;
        private const int PACKET_RESID_SETUSERDIR = 34540;
        private const int PACKET_RESID_ACNTLOGINTYPE2 = 20003;
        private const int PACKET_RESID_ACNTLOGINTYPE = 20004;
        private const int PACKET_RESID_ACNTLOGIN = 20109;
        private const int PACKET_RESID_ACNTFORBIDDEN = 20008;

        private const int PACKET_RESID_SETBOXNUM = 21100;

        private const int PACKET_RESID_GETDOCINFO = 256;
        private const int PACKET_RESID_GETDOCINFO2 = 262;
        private const int PACKET_RESID_GETDOCINFO3 = 276;
        private const int PACKET_RESID_GETDOCINFO4 = 277;
        private const int PACKET_RESID_GETDOCINFO5 = 281;

        private const int PACKET_RESID_SETDOC = 21101;
        private const int PACKET_RESID_SETDOC2 = 21112;

        private const int PACKET_RESID_SETPAGE = 21102;

        private const int PACKET_RESID_SETFORMAT = 21108;

        private const int PACKET_RESID_SETCOMPRESSTION = 21105;

        private const int PACKET_RESID_INQDATASIZE = 21001;
        private const int PACKET_RESID_INQDATASIZE2 = 21006;

        private const int PACKET_RESID_DELETEDOC = 21107;

        private const int PACKET_RESID_READCURERRNUM = 259;
        private const int PACKET_RESID_CLEARERRORS = 20114;

        private const int PACKET_RESID_ABORTTRANS = 21109;

        private const int PACKET_RESID_GETEXAUTHINFO = 267;
        private const int PACKET_RESID_GETMIDAUTHINFO = 269;

        private const int PACKET_RESID_SETHDDSCAN5 = 21119;

        /* Source header */
        private const string COMMAND_INQMAJORVERSION = "[InquireTCPSocketIFMajorVersion]";
        private const string COMMAND_INQMINORVERSION = "[InquireTCPSocketIFMinorVersion]";

        private const string COMMAND_GETCHALLENGE = "[GetChallengeValue]";
        private const string COMMAND_GETDEVINFO = "[GetDeviceInformation]";
        private const string COMMAND_GETDEVINFO2 = "[GetDeviceInformation2]";

        private const string COMMAND_INQUSERTYPE = "[InquireUserLoginType]";
        private const string COMMAND_INQPUBLIC = "[InquirePublicUserSupport]";
        private const string COMMAND_INQBOXADMIN = "[InquireBoxAdminUserSupport]";
        private const string COMMAND_USERLOGIN = "[UserLogin]";
        private const string COMMAND_USERLOGIN2 = "[UserLogin2]";
        private const string COMMAND_CUSTOMIZEDLOGIN = "[CustomizedLogin]";
        private const string COMMAND_SETUSERDIR = "[SetUserDirectory]";
        private const string COMMAND_INQUSERFORBIDDEN =
            "[InquireCurrentUserForbiddenFunction]";
        private const string COMMAND_INQACNTTYPE = "[InquireAccountLoginType]";
        private const string COMMAND_INQACNTTYPE2 = "[InquireAccountLoginType2]";
        private const string COMMAND_ACNTLOGIN = "[AccountLogin]";
        private const string COMMAND_INQACNTFORBIDDEN =
            "[InquireCurrentAccountForbiddenFunction]";

        private const string COMMAND_SETBOXNUM = "[SetBoxNumber]";
        private const string COMMAND_SETBOXNUM_POD = "[SetBoxNumber(POD)]";

        private const string COMMAND_GETDOCINFO = "[GetDocumentInformation]";
        private const string COMMAND_GETDOCINFO2 = "[GetDocumentInformation2]";
        private const string COMMAND_GETDOCINFO3 = "[GetDocumentInfo3]";
        private const string COMMAND_GETDOCINFO4 = "[GetDocumentInfo4]";
        private const string COMMAND_GETDOCINFO5 = "[GetDocumentInfo5]";

        private const string COMMAND_SETDOC = "[SetDocument]";
        private const string COMMAND_SETDOC2 = "[SetDocument2]";

        private const string COMMAND_SETPAGE = "[SetScanPage]";

        private const string COMMAND_SETFORMAT = "[SetFileFormat]";

        private const string COMMAND_SETCOMPRESSTION = "[SetCompression]";

        private const string COMMAND_INQDATASIZE = "[InquirePageDataSize]";
        private const string COMMAND_INQDATASIZE2 = "[InquirePageDataSize2]";

        private const string COMMAND_SCANPAGEDATA = "[ScanPageData]";

        private const string COMMAND_DELETEDOC = "[DeleteDocument]";

        private const string COMMAND_READCURERRNUM = "[ReadCurrentErrorNumber]";
        private const string COMMAND_CLEARERRORS = "[ClearErrors]";

        private const string COMMAND_ABORTTRANS = "[AbortTransfer]";

        private const string COMMAND_GETEXAUTHINFO = "[GetExternalAuthServerInfo]";
        private const string COMMAND_GETMIDAUTHINFO =
            "[GetCustomizedLoginScreenInfo]";

        private const string COMMAND_SETHDDSCAN5 = "[SetHDDScanParameter5]";

        /* DocInfoDATA */
        private const int SIZE_DOCINFODATA = 336;
        /* JOBNUM ~ MODE     */
        private const int OFFSET_USERJOB = 0;
        private const int OFFSET_USERNAME = 4;
        private const int OFFSET_MODE = 197;
        /* DOCNAME ~ ENCODE  */
        private const int OFFSET_DOCNAME = 198;
        private const int OFFSET_PAGE = 289;
        private const int OFFSET_COPIES = 291;
        private const int OFFSET_REGTIME = 293;
        private const int OFFSET_XRESOLUTION = 313;
        private const int OFFSET_YRESOLUTION = 315;
        private const int OFFSET_COLORTYPE = 317;
        private const int OFFSET_BITSPERPIXEL = 319;
        private const int OFFSET_MIXEDPAPERSIZE = 321;
		private const int OFFSET_PAPERSIZECODE = 322;
        private const int OFFSET_ATYPICALPIXELW = 324;
        private const int OFFSET_ATYPICALPIXELL = 326;
        private const int OFFSET_OPERATION = 328;
        private const int OFFSET_FORMAT = 329;
        private const int OFFSET_DOCID = 331;
        private const int OFFSET_ENCODE = 335;

        /* DocInfoDATA3 */
        private const int SIZE_DOCINFODATA3 = 341;
        private const int OFFSET_USERJOB3 = 0;
        private const int OFFSET_USERNAME3 = 4;
        private const int OFFSET_MODE3 = 197;
        private const int OFFSET_DOCNAME3 = 198;
        private const int OFFSET_PAGE3 = 289;
        private const int OFFSET_COPIES3 = 291;
        private const int OFFSET_REGTIME3 = 293;
        private const int OFFSET_XRESOLUTION3 = 313;
        private const int OFFSET_YRESOLUTION3 = 315;
        private const int OFFSET_COLORTYPE3 = 317;
        private const int OFFSET_2COLORINFO3	= 319;
        private const int OFFSET_MONOCOLORINFO3	= 321;
        private const int OFFSET_BITSPERPIXEL3	= 323;
        private const int OFFSET_MIXEDPAPERSIZE3 = 325;
		private const int OFFSET_PAPERSIZECODE3 = 326;
		private const int OFFSET_ATYPICALPIXELW3 = 328;
        private const int OFFSET_ATYPICALPIXELL3 = 330;
        private const int OFFSET_OPERATION3 = 332;
        private const int OFFSET_FORMAT3 = 333;
        private const int OFFSET_DOCID3 = 335;
        private const int OFFSET_ENCODE3 = 339;
        private const int OFFSET_ATTRICNT3	= 340;

        /* DocInfoDATA4 */
        private const int SIZE_DOCINFODATA4 = 341;
        private const int OFFSET_USERJOB4 = 0;
        private const int OFFSET_USERNAME4 = 4;
        private const int OFFSET_MODE4 = 197;
        private const int OFFSET_DOCNAME4 = 198;
        private const int OFFSET_PAGE4 = 289;
        private const int OFFSET_COPIES4 = 291;
        private const int OFFSET_REGTIME4 = 293;
        private const int OFFSET_XRESOLUTION4 = 313;
        private const int OFFSET_YRESOLUTION4 = 315;
        private const int OFFSET_COLORTYPE4 = 317;
        private const int OFFSET_2COLORINFO4 = 319;
        private const int OFFSET_MONOCOLORINFO4 = 321;
        private const int OFFSET_BITSPERPIXEL4 = 323;
        private const int OFFSET_MIXEDPAPERSIZE4 = 325;
        private const int OFFSET_PAPERSIZECODE4 = 326;
        private const int OFFSET_ATYPICALPIXELW4 = 328;
        private const int OFFSET_ATYPICALPIXELL4 = 330;
        private const int OFFSET_OPERATION4 = 332;
        private const int OFFSET_FORMAT4 = 333;
        private const int OFFSET_DOCID4 = 335;
        private const int OFFSET_ENCODE4 = 339;
        private const int OFFSET_ATTRICNT4 = 340;

        /* DocInfoDATA5 */
        private const int SIZE_DOCINFODATA5 = 341;
        private const int OFFSET_USERJOB5 = 0;
        private const int OFFSET_USERNAME5 = 4;
        private const int OFFSET_MODE5 = 197;
        private const int OFFSET_DOCNAME5 = 198;
        private const int OFFSET_PAGE5 = 289;
        private const int OFFSET_COPIES5 = 291;
        private const int OFFSET_REGTIME5 = 293;
        private const int OFFSET_XRESOLUTION5 = 313;
        private const int OFFSET_YRESOLUTION5 = 315;
        private const int OFFSET_COLORTYPE5 = 317;
        private const int OFFSET_2COLORINFO5 = 319;
        private const int OFFSET_MONOCOLORINFO5 = 321;
        private const int OFFSET_BITSPERPIXEL5 = 323;
        private const int OFFSET_MIXEDPAPERSIZE5 = 325;
        private const int OFFSET_PAPERSIZECODE5 = 326;
        private const int OFFSET_ATYPICALPIXELW5 = 328;
        private const int OFFSET_ATYPICALPIXELL5 = 330;
        private const int OFFSET_OPERATION5 = 332;
        private const int OFFSET_FORMAT5 = 333;
        private const int OFFSET_DOCID5 = 335;
        private const int OFFSET_ENCODE5 = 339;
        private const int OFFSET_ATTRICNT5 = 340;

        /* オプション属性（対応機種のみ） */
        private const int OFFSET_SPDFONOFF5 = 0;                     /* 1 バイト */
        private const int OFFSET_LANGUAGE5 = 1;                      /* 1 バイト */
        private const int OFFSET_ROTATIONCORRECTION5 = 2;            /* 1 バイト */
        private const int OFFSET_OUTLINEPDF5 = 3;                    /* 1 バイト */
        private const int OFFSET_PDFA5 = 4;                          /* 1 バイト */
        private const int OFFSET_LINEARIZEDPDF5 = 5;                 /* 1 バイト */
        private const int OFFSET_OOXMLCHARACTERRECOGNITION5 = 6;     /* 1 バイト */
        private const int OFFSET_OOXMLLANGUAGE5 = 7;                 /* 1 バイト */
        private const int OFFSET_OOXMLROTATIONCORRECTION5 = 8;       /* 1 バイト */

        
        private const int DOCINFO_MODE_SCAN = 3;
        private const int DOCINFO_OPR_APP = 64;

        /* ExtAuthSvrData */
        private const int SIZE_EXAUTHSVRINFO = (12 + 23);

        /* マシンの種別*/
        private const int MD_BIZHUB = 3; /* bizhub*/
        private const int MD_POD = 4; /* CCP*/

        /// <summary>
        /// Codes returned by GetLangType, where LANG_EN is also the fallback for unlisted
        /// languages. LANG_GR is the code returned for the "de" culture.
        /// </summary>
        private const int LANG_EN = 1;
        private const int LANG_JP = 2;
        private const int LANG_FR = 3;
        private const int LANG_IT = 4;
        private const int LANG_GR = 5;
        private const int LANG_SP = 6;
        private const int LANG_CN = 7;
        private const int LANG_TW = 8;
        private const int LANG_KR = 9;

        /// <summary>
        /// Reset to false by BeginOperation at the start of every run.
        /// </summary>
        bool m_bNextDataWaitFlag;





        /**********************************************************/
        /*包括弧                                         */
        /**********************************************************/



        [DllImport("kernel32.dll", CharSet = CharSet.Ansi)]
        private static extern int LoadLibrary([MarshalAs(UnmanagedType.LPStr)] string lpLibFileName);
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi)]
        private static extern IntPtr GetProcAddress(int hModule, [MarshalAs(UnmanagedType.LPStr)] string lpProcName);
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi)]
        private static extern bool FreeLibrary(int hModule);




        /* TCPSOCKPacketHeader */
        private const int TCPPACKETHEADER_SIZE = 12;
        /***************************************/
        private UInt32 dwSignature;
        private UInt32 dwSize;
        private UInt32 dwID;


        /// <summary>
        /// Set by BeginOperation and reset to 0 by FireFinNGEvent.
        /// </summary>
        protected int m_nOperation; /* 操作*/

        private string m_strInstallDir; /* 设置文件的插入件目录 */

        private bool m_bDebugFile; /* debug log输出用 */
        private string m_Err;

        /// <summary>
        /// Current step of the state machine, read by NextSection at the top of each pass.
        /// BeginOperation sets START, and the connect callback sets CONNECTED or END.
        /// </summary>
        private int m_dwStatus; /* 状态管理用 */
        private int m_dwErrTimeStatus; /* 定制的错误用 */
        /// <summary>
        /// Set after the SSL port connects, which makes NextSection wrap the socket in an
        /// SslStream; cleared again if that handshake fails.
        /// </summary>
        private bool m_bSSLConn; /* SSL Connect */
        /// <summary>
        /// Set only after the fallback connect to the non-SSL port succeeds, and cleared if that
        /// connect fails too.
        /// </summary>
        private bool m_bNonSSL; /* Non SSL Connect */

        /// <summary>
        /// At STATUS_CONNECTED, NextSection assigns only one of these two streams, chosen by
        /// m_bSSLConn.
        /// </summary>
        private NetworkStream NetStream;	/* 与客户端和服务器之间通行      */
        private SslStream SSLStream;	/*流SslStream    */

        /// <summary>
        /// Compared with 3.0 throughout NextSection to choose the newer command variants.
        /// </summary>
        private double m_fVersion; /* TcpSockIf的版本                */

        /// <summary>
        /// Compared by reference in NextSection's progress check, so a replaced buffer counts as
        /// progress even when the state stays the same.
        /// </summary>
        private byte[] m_lpRecvBuf = null; /*接受缓冲区    */
        private int m_nRecvBufLen; /*接受缓冲区的长度    */

        private bool m_bFinGetFile; /* GetFile结束旗帜 */

        /// <summary>
        /// When true, the GetChallengeValue step runs between the minor version and the device name
        /// request.
        /// </summary>
        private bool m_bChap; /* 质权拿取旗帜  */

        private bool m_bAES;
        /* 加密方式 0：非对称加密  1：共通键加密  2：非存储加密 3：AES(Rijndael)  */
        private int m_nAccountType;
        /* QCD帐户的登录实施有을确认用V1.3新 */

        private int m_nChallengeLen; /*质权的长度            */

        /// <summary>
        /// Compared with LU_CUSTOMIZE when NextSection chooses the login command.
        /// </summary>
        private int m_nLoginUser; /* Login的实施者       */
        private int m_ucLangType;

        /// <summary>
        /// Each flag that is true causes the matching logout in the chain after STOP.
        /// BeginOperation resets all four flags.
        /// </summary>
        private bool m_bBoxLogin;
        private bool m_bAccountLogin;
        private bool m_bUserLogin;
        private bool m_bCustomizedLogin;

        private bool m_bGetColorDoc; /* 彩色光文件没有主页 */

        private byte[] m_pExAuthInfo;
        private int m_nIndexExAuthInfo;

        private byte[] m_pMidAuthInfo;
        private int m_nIndexMidAuthInfo;

        /// <summary>
        /// Passed to FinGetFile by OnRecvFileEnd once a file's data has ended.
        /// </summary>
        private int m_dwGetFileErr; /* ErrcodeがERR_FILEACCESSの场合は@@FAccesserrcode */
        private int m_nFileCnt; /* 文件Next名单件数 */
        private byte[] m_pDocInfoHead; /* 在DocInfo转储头 */
        private int m_nDocInfoHeadSize;
        /// <summary>
        /// Returned by GetLastErrorString, cleared by BeginOperation, and set from the log text
        /// when connecting or SSL setup fails.
        /// </summary>
        private string m_strLastErrorMsg;
        private int m_nLastErrorCode;

        /// <summary>
        /// Replaced with a new list at each BeginOperation; the FIN_DOCINFO cases test its Count.
        /// </summary>
        private List<DOCINFODATA> m_lstDocInfo; /* 文件列表 */

        /// <summary>
        /// Index into m_lstDocInfo, starting at 0 each run; a value equal to Count ends the
        /// transfer loop.
        /// </summary>
        private int m_stCurrentDocument; /*当前文件ID*/

        private int m_lFormat; /* 文件样式 */
        /// <summary>
        /// Page count and all-page flag start at 0 and false for each run.
        /// </summary>
        private Int64 m_lPage; /* 画像数量 */
        private bool m_bAllPage; /* 全画像旗帜 */

        /// <summary>
        /// Closed through CloseLocalFile in OnRecvFileEnd after the final flush.
        /// </summary>
        private FileStream m_pLocalFile; /* FileStream任务 */
        /// <summary>
        /// In OnRecvFileEnd this is the number of bytes in m_pWriteBuf not yet written to the file;
        /// it is reset to 0 after the flush.
        /// </summary>
        private UInt32 m_dwFilePointer; /* 文件的读取位置 */
        private UInt32 m_dwGetFileSize; /* 获取文件大小 */

        /// <summary>
        /// Source buffer for that flush; OnRecvFileEnd writes its first m_dwFilePointer bytes.
        /// </summary>
        private byte[] m_pWriteBuf; /* 读取文件头用 */

        private byte[] m_pCstmLoginInfo; /* Customized Login用帐户信息 */
        private int m_nIndexCstmLoginInfo; /* 下标 */
        private int m_nCstmLoginSize; /* Customized Login用Size */

        private string m_szSaveFilePath;

        /* Objects */
        protected TcpClient pTcpSock; /* TCP通道用     */

        private System.ComponentModel.IContainer components;

        #region Porperty Define
        /// <summary>
        /// Used for both connects, as the target host name in AuthenticateAsClient, and in the
        /// GetBoxName log prefix.
        /// </summary>
        private string _sHostName;
        public string sHostName
        {
            get { return _sHostName; }
            set { _sHostName = value; }
        }


        /// <summary>
        /// Default 1; shown after the host name in log prefixes.
        /// </summary>
        private Int64 _lBoxNo;
        public Int64 lBoxNo
        {
            get { return _lBoxNo; }
            set { _lBoxNo = value; }
        }


        private string _sSaveDirectory;
        public string sSaveDirectory
        {
            get { return _sSaveDirectory; }
            set { _sSaveDirectory = value; }
        }


        /// <summary>
        /// When true, each fully received document is deleted on the device before moving to the
        /// next; the default is false.
        /// </summary>
        private bool _bFileDel;
        public bool bFileDel
        {
            get { return _bFileDel; }
            set { _bFileDel = value; }
        }


        private bool _bRun;
        public bool bRun
        {
            get { return _bRun; }
            set { _bRun = value; }
        }


        private Int64 _lTimeOut;
        public Int64 lTimeOut
        {
            get { return _lTimeOut; }
            set { _lTimeOut = value; }
        }


        /// <summary>
        /// MD_POD here selects the POD box login command.
        /// </summary>
        private Int16 _nMachineDetail;
        public Int16 nMachineDetail
        {
            get { return _nMachineDetail; }
            set { _nMachineDetail = value; }
        }


        private string _sBoxPass;
        public string sBoxPass
        {
            get { return _sBoxPass; }
            set { _sBoxPass = value; }
        }

        private bool _bManualFlag;
        public bool bManualFlag
        {
            get { return _bManualFlag; }
            set { _bManualFlag = value; }
        }


        private Int64 _lReqDataSize;
        public Int64 lReqDataSize
        {
            get { return _lReqDataSize; }
            set { _lReqDataSize = value; }
        }


        private Int64 _lWriteUnit;
        public Int64 lWriteUnit
        {
            get { return _lWriteUnit; }
            set { _lWriteUnit = value; }
        }


        private Int64 _lMaxGetCnt;
        public Int64 lMaxGetCnt
        {
            get { return _lMaxGetCnt; }
            set { _lMaxGetCnt = value; }
        }


        private string _sAdminPass;
        public string sAdminPass
        {
            get { return _sAdminPass; }
            set { _sAdminPass = value; }
        }

        private string _sMachineType;
        public string sMachineType
        {
            get { return _sMachineType; }
            set { _sMachineType = value; }
        }


        /// <summary>
        /// BT_USER here adds the SetUserDirectory step after the forbidden-function query.
        /// </summary>
        private Int16 _nBoxType;
        public Int16 nBoxType
        {
            get { return _nBoxType; }
            set { _nBoxType = value; }
        }


        private string _sUserName;
        public string sUserName
        {
            get { return _sUserName; }
            set { _sUserName = value; }
        }


        private string _sUserPass;
        public string sUserPass
        {
            get { return _sUserPass; }
            set { _sUserPass = value; }
        }


        private string _sAccountID;
        public string sAccountID
        {
            get { return _sAccountID; }
            set { _sAccountID = value; }
        }


        private string _sAccountPass;
        public string sAccountPass
        {
            get { return _sAccountPass; }
            set { _sAccountPass = value; }
        }


        private string _sExAuthSvr;
        public string sExAuthSvr
        {
            get { return _sExAuthSvr; }
            set { _sExAuthSvr = value; }
        }


        private Int64 _lMidAuthFileID;
        public Int64 lMidAuthFileID
        {
            get { return _lMidAuthFileID; }
            set { _lMidAuthFileID = value; }
        }


        /// <summary>
        /// Port for the fallback connect, tried only after the SSL port fails with a socket error.
        /// </summary>
        private int _lNonSSLPort;
        public int lNonSSLPort
        {
            get { return _lNonSSLPort; }
            set { _lNonSSLPort = value; }
        }


        /// <summary>
        /// Port for the first, asynchronous connect of each run.
        /// </summary>
        private int _lSSLPort;
        public int lSSLPort
        {
            get { return _lSSLPort; }
            set { _lSSLPort = value; }
        }


        private string _sMidAuthFilePath;
        public string sMidAuthFilePath
        {
            get { return _sMidAuthFilePath; }
            set { _sMidAuthFilePath = value; }
        }


        private string _sCode;
        public string sCode
        {
            get { return _sCode; }
            set { _sCode = value; }
        }


        private Int64 _lFAXTransferType;
        public Int64 lFAXTransferType
        {
            get { return _lFAXTransferType; }
            set { _lFAXTransferType = value; }
        }


        private Int64 _lAcquisitionFormat;
        public Int64 lAcquisitionFormat
        {
            get { return _lAcquisitionFormat; }
            set { _lAcquisitionFormat = value; }
        }


        private Int16 _nBoxUsed;
        /// <summary>
        /// 用箱设定
        /// </summary>
        public Int16 nBoxUsed
        {
            get { return _nBoxUsed; }
            set { _nBoxUsed = value; }
        }


        #endregion













        /// <summary>
        /// Runs on the thread that completes BeginConnect, not the caller's thread, so NextSection
        /// and every event raised from it run there too. EndConnect rethrows a failed connect as a
        /// SocketException.
        /// </summary>
        private void pTcpSock_SSL_Connect_Callback(IAsyncResult ar) /* at Stream Connect*/
        {

            LogEventArgs event1 = new LogEventArgs();

            try
            {
                TcpClient tcpSock;
                tcpSock = (TcpClient)ar.AsyncState;

                tcpSock.EndConnect(ar);

                /*** SSL Connect **********/
                m_bSSLConn = true;
                m_dwStatus = STATUS_CONNECTED;
            }
            catch (SocketException SockErrStr)
            {

                // With error code 10035 neither branch runs. The state stays STATUS_START, and the
                // final NextSection call returns at once.
                if (SockErrStr.ErrorCode != 10035)
                {
                    m_bSSLConn = false;

                    event1 = new LogEventArgs();
                    m_Err = GetBoxName() + "Connect(" + _lSSLPort + ") Error: " + SockErrStr.Message;
                    event1.sLogData = m_Err;
                    Log(this, event1);

                    /**********************/
                    /* Non SSL Connect    */
                    /**********************/
                    try
                    {
                        pTcpSock = new TcpClient(); // under Mono a socket whose connect failed cannot connect again
                        // Synchronous connect on the callback thread; its failure is caught below.
                        pTcpSock.Connect(_sHostName, _lNonSSLPort);
                        m_bNonSSL = true;
                        m_dwStatus = STATUS_CONNECTED;

                        event1 = new LogEventArgs();
                        m_Err = "NonSSL Connect!";
                        event1.sLogData = m_Err;
                        Log(this, event1);
                    }
                    catch (SocketException NonSockErrStr)
                    {
                        if (SockErrStr.ErrorCode != 10035)
                        {
                            event1 = new LogEventArgs();
                            m_Err = GetBoxName() + "Connect(" + _lNonSSLPort + ") Error: " + NonSockErrStr.Message;
                            event1.sLogData = m_Err;
                            Log(this, event1);
                            m_strLastErrorMsg = m_Err;

                            m_bNonSSL = false;
                            // Both ports failed, so the host gets the operation's completion event
                            // with empty results. STATUS_END then makes the following NextSection
                            // return immediately.
                            FireFinNGEvent();
                            pTcpSock = null;
                            m_dwStatus = STATUS_END;
                        }
                    }


                }
            }
            // Reached on every path that does not throw. The state set above decides whether
            // NextSection drives the protocol or returns immediately.
            NextSection();
        }

        /// <summary>
        /// Wraps the connected socket's stream. Passing false for leaveInnerStreamOpen means
        /// disposing the SslStream also closes the NetworkStream. Authentication, socket and I/O
        /// failures are logged, stored in m_strLastErrorMsg and returned as null, which NextSection
        /// turns into STATUS_CLOSE; other exception types are not caught here.
        /// </summary>
        private SslStream StartSSLComm()
        {
            LogEventArgs event1 = new LogEventArgs();
            /* 创建与Object的SSL通信。 */
            try
            {
                /* Object端SSL */
                SslStream sslStream = new SslStream(
                        pTcpSock.GetStream(), false,

                                new RemoteCertificateValidationCallback(OnRemoteCertificateValidationCallback),
                                null);

                // Blocking handshake on the current thread, with sHostName as the target name.
                sslStream.AuthenticateAsClient(_sHostName);

                return sslStream;
            }
            catch (System.Security.Authentication.AuthenticationException se)
            {
                event1 = new LogEventArgs();
                m_Err = GetBoxName() + "SslStream Set(" + _lSSLPort + ") Error: " + se.Message;
                event1.sLogData = m_Err;
                Log(this, event1);
                m_strLastErrorMsg = m_Err;
                return null;

            }
            catch (SocketException SockErrStr)
            {
                event1 = new LogEventArgs();
                m_Err = GetBoxName() + "SslStream Set(" + _lSSLPort + ") Error: " + SockErrStr.Message;
                event1.sLogData = m_Err;
                Log(this, event1);
                m_strLastErrorMsg = m_Err;
                return null;

            }
            catch (IOException ie)
            {
                event1 = new LogEventArgs();
                m_Err = GetBoxName() + "SslStream Set(" + _lSSLPort + ") Error: " + ie.Message;
                event1.sLogData = m_Err;
                Log(this, event1);
                m_strLastErrorMsg = m_Err;
                return null;

            }
        }


        private bool OnRemoteCertificateValidationCallback(object sender,
            X509Certificate certificate, X509Chain chain,
            System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            return true;
        }


    }//Close class

}//Close namespace
