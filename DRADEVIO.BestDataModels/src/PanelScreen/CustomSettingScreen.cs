/*
 * Models a custom-setting screen that holds an ordered list of controls on top of ScreenAbstract's
 * ID, message and link buttons. Controls are added one by one with AddControl and later turned
 * into an SDK ControlList by CreateControlList, which calls each control's CreateControl in
 * insertion order. InvokeControl resolves a pressed link button to its next screen ID by searching
 * the link buttons held in the base class. SourceID is only stored and returned.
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
    public class CustomSettingScreen : ScreenAbstract
    {
        #region メンバ変数
        private System.Collections.ArrayList m_ControlList = null;
        private string m_SourceID = null; 
        #endregion

        #region コンストラクタ
        public CustomSettingScreen() 
        {
            // The list is untyped, but only AddControl writes to it, so every element is a
            // ControlAbstract or null.
            this.m_ControlList = new System.Collections.ArrayList();
        }
        
        #endregion

        #region デストラクタ
        ~CustomSettingScreen()
        {
            Dispose();
        }
        #endregion

        #region 公開メソッド

        public override void  Dispose()
        {
            m_ControlList.Clear();
 	        base.Dispose()  ;
        }

        #endregion

        #region プロパティ
        /// <summary>
        /// コントロール定義のリスト
        /// </summary>
        public ControlAbstract[] ControlList
        {
            get
            {
                // Each read copies the list into a new typed array, so changing that array does
                // not affect the screen.
                return (ControlAbstract[])m_ControlList.ToArray(typeof(ControlAbstract));
            }
        }
        /// <summary>
        /// 画面のソースID
        /// </summary>
        public string SourceID
        {
            get { return m_SourceID; }
            set { m_SourceID = value; }
        }
        #endregion

        #region 公開メソッド
        /// <summary>
        /// コントロールをリストに追加します
        /// </summary>
        /// <param name="control"></param>
        public void AddControl(ControlAbstract control)
        {
            this.m_ControlList.Add(control);
        }

        /// <summary>
        /// コントロールリストを作成します
        /// </summary>
        /// <returns></returns>
        public ControlList CreateControlList()
        {
            // An empty screen is treated as an error: with no controls added, this throws
            // ApplicationException instead of returning an empty list.
            if (ControlList.Length == 0)
            {
                throw (new System.ApplicationException("CreateControlList: CreateControl失敗"));
            }

            ControlList vControlList = new ControlList();
            Control vControl;

            // The result follows the order of the AddControl calls. A null entry would throw
            // NullReferenceException at CreateControl.
            foreach (ControlAbstract aControl in ControlList)
            {
                vControl = aControl.CreateControl();
                vControlList.Add(vControl);
            }

            return vControlList;
        }

        /// <summary>
        /// コントロール呼び出し
        /// </summary>
        /// <param name="ControlID"></param>
        /// <returns></returns>
        public string InvokeControl(string ControlID)
        {
            string vNextScreenID = null;
            if (this.LinkButtonList != null)
            {
                foreach (LinkButton vLinkButton in this.LinkButtonList)
                {
                    // The first button whose ID equals ControlID wins, and two null IDs also count
                    // as a match. If nothing matches, the result stays null. Example: with buttons
                    // A leading to S2 and B leading to S3, a ControlID of B gives S3.
                    if (vLinkButton.ID == ControlID ||
                        (vLinkButton.ID != null && ControlID != null && vLinkButton.ID.Equals(ControlID)) )
                    {
                        vNextScreenID = vLinkButton.NextScreenID;
                        break;
                    }
                }
            }

            return vNextScreenID;
        }
        #endregion

        #region 非公開メソッド
        /// <summary>
        /// 画面種別取得
        /// </summary>
        /// <returns></returns>
        protected override EnumScreenType GetScreenType()
        {
            return (EnumScreenType.CustomSetting);
        } 
        #endregion
    }
}
