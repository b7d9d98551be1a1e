/*
 * Base for panel screens: it holds the screen ID, message, layer level and an ordered list of link
 * buttons, and builds the SDK Screen from them in CreateScreen. Derived screens supply
 * GetScreenType, which feeds both the Type property and the type written to the Screen. They may
 * also extend CreateScreen, NextScreenID and CreateControlData. Link buttons are only appended
 * through AddLinkButton and are cleared by Dispose, which the finalizer also calls.
 */
using System;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ControlNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ScreenNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.IconNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.SelectionDataNS;

namespace DRADEVIO.BestDataModels.PanelScreen
{
    public abstract class ScreenAbstract
    {
        #region メンバ変数
        private string m_ID = null;
        private string m_Message = null;
        /// <summary>
        /// Stored and returned only; CreateScreen does not write it to the Screen.
        /// </summary>
        private int m_LayerLevel;
        /// <summary>
        /// Untyped, but only AddLinkButton adds to it, so its elements are LinkButton objects or
        /// null.
        /// </summary>
        private System.Collections.ArrayList m_LinkButtonList = null;
        #endregion

        #region コンストラクタ
        public ScreenAbstract()
        {
            this.m_LinkButtonList = new System.Collections.ArrayList(); 
        }
        #endregion

        #region デストラクタ
        ~ScreenAbstract()
        {
            Dispose();
        }
        #endregion

        #region 公開メソッド

        public virtual void Dispose()
        {
            m_LinkButtonList.Clear();
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 画面ID
        /// </summary>
        public string ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }

        /// <summary>
        /// 説明メッセージ
        /// </summary>
        public string Message
        {
            get
            {
                return m_Message;
            }
            set
            {
                m_Message = value;
            }
        }

        /// <summary>
        /// 現在表示している画面パネル第幾層かを表す
        /// </summary>
        public int LayerLevel
        {
            get { return m_LayerLevel; }
            set { m_LayerLevel = value; }
        }

        /// <summary>
        /// 画面種別
        /// </summary>
        public EnumScreenType Type
        {
            get { return GetScreenType(); }
        }

        /// <summary>
        /// リンクボタンリストのプロパティ
        /// </summary>
        public LinkButton[] LinkButtonList
        {
            get
            {
                // Returns a new array on each read, never null; an empty list gives a zero-length
                // array.
                return (LinkButton[])m_LinkButtonList.ToArray(typeof(LinkButton));
            }
        }

        #endregion

        #region 公開メソッド

        /// <summary>
        /// リンクボタンをリストに追加する
        /// </summary>
        /// <param name="linkButton"></param>
        public void AddLinkButton(LinkButton linkButton)
        {
            // Buttons keep insertion order, which is the order CreateScreen writes them in.
            // Duplicates and null are accepted.
            m_LinkButtonList.Add(linkButton);
        }

        /// <summary>
        /// 画面オブジェクトを作成
        /// </summary>
        /// <returns></returns>
        public virtual Screen CreateScreen()
        {
            Screen vScreen = new Screen();
            vScreen.ID = m_ID;
            vScreen.Message = m_Message;
            // Written as the enum's integer value in decimal text. Example: a type whose
            // underlying value is 4 becomes "4".
            vScreen.Type = ((int)GetScreenType()).ToString();

            OpenAPISDK.SequenceScanLibrary.IF.Common.LinkButtonNS.LinkButton vButton;
            // With no link buttons, this code does not assign LinkButtonList on the Screen, so it
            // keeps whatever the SDK Screen constructor set.
            if (this.LinkButtonList != null && this.LinkButtonList.Length != 0)
            {
                //リンクボタンを追加
                vScreen.LinkButtonList = new LinkButtonList();

                foreach (LinkButton vLinkButton in LinkButtonList)
                {
                    vButton = new OpenAPISDK.SequenceScanLibrary.IF.Common.LinkButtonNS.LinkButton();
                    vButton.ID = vLinkButton.ID;
                    // Only ID, Entry and Name go to the SDK button; NextScreenID and
                    // IsDynamicLinkButton stay on this side. A null entry in the list would throw
                    // NullReferenceException here.
                    vButton.Entry = ((int)vLinkButton.Entry).ToString();
                    vButton.Name = vLinkButton.Name;

                    vScreen.LinkButtonList.Add(vButton);
                }
            }

            return vScreen;
        }

        /// <summary>
        /// ボタンを押した後の次画面のIDを取得する
        /// </summary>
        /// <returns></returns>
        public virtual string NextScreenID(string controlID)
        {
            // The base returns null for every controlID.
            string vNextScreenID = null;
            return vNextScreenID;
        }

        /// <summary>
        /// 選択オブジェクトを作成
        /// </summary>
        /// <param name="ControlID">ターゲットコントローラID</param>
        /// <param name="start">選択項目の開始</param>
        /// <param name="length">選択項目の長さ</param>
        /// <param name="keyword">キーワード</param>
        /// <returns></returns>
        public virtual SelectionData CreateControlData(string ControlID, int start, int length, string keyword)
        {
            // The base ignores all four arguments and returns a new, empty SelectionData.
            SelectionData vData = new SelectionData();
            return vData;
        }
        #endregion

        #region 非公開メソッド

        /// <summary>
        /// 画面種別取得
        /// </summary>
        /// <returns></returns>
        protected abstract EnumScreenType GetScreenType();

        #endregion
    }
}
