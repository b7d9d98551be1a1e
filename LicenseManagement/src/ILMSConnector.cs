namespace LicenseManagement
{
    /// <summary>
    /// LMSにアクセスするモジュールのインターフェイス
    /// </summary>
    public interface ILMSConnector
    {
        /// <summary>
        /// ライセンス管理システムにライセンスを登録する
        /// </summary>
        /// <param name="licenseKey">登録したいライセンス</param>
        ResultInfo RegisterLicense(string licenseKey, bool upgrade);

        /// <summary>
        /// 該当ライセンスをライセンス管理システムから削除する
        /// </summary>
        /// <param name="licenseKey">削除したいライセンス</param>
        ResultInfo UnRegisterLicense(string licenseKey);

        /// <summary>
        /// ライセンスキーが有効なものかチェックするメソッド
        /// </summary>
        /// <param name="licenseKey">ライセンスキー</param>
        /// <returns>チェック結果</returns>
        ResultInfo ValidateLicense(string licenseKey);

        /// <summary>
        /// ライセンスキーの基本情報を取得するメソッド
        /// </summary>
        /// <param name="licenseKey">ライセンスキー</param>
        /// <param name="licenseInfo">取得したライセンスキーの情報</param>
        /// <returns>取得結果</returns>
        ResultInfo GetLicenseInfo(string licenseKey, out LicenseInfo licenseInfo);

        /// <summary>
        /// インストールIDをレジストリから削除する
        /// </summary>
        ResultInfo DeleteInstallIDFromRegistry();
    }
}
