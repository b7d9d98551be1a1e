namespace DRADEVIO.SortDataModels.Sort
{
  using System;

  // SMBInfo.cs
  // SMB情報を定義する

  /// <summary>
  /// SMB情報
  /// </summary>
  /// <remarks>
  /// SMBInfoクラスの機能説明
  /// SMB情報
  /// 
  /// </remarks>
  [System.SerializableAttribute()]
  public class SMBInfo
  {
    #region メンバー
    /// <summary>
    /// SMB転送用SMBサーバー。
    /// </summary>
    /// <value>
    /// </value>
    private string m_HostName;
    /// <summary>
    /// SMB転送用ファイル転送先パス名。
    /// </summary>
    /// <value>
    /// </value>
    private string m_FilePath;
    /// <summary>
    /// SMB転送用ユーザー名。
    /// </summary>
    /// <value>
    /// </value>
    private string m_UserName;
    /// <summary>
    /// SMB転送用ログインパスワード。
    /// </summary>
    /// <value>
    /// </value>
    private string m_Password;
    /// <summary>
    /// ログイン情報を送信しない（送信しない場合True）
    /// </summary>
    /// <value>
    /// </value>
    private bool m_NotSendLoginData;
    #endregion

    /// <summary>
    /// SMBInfo
    /// </summary>
    /// <remarks>
    /// SMBInfoの初期化
    /// </remarks>
    public SMBInfo()
    {
      // The fields start empty, so an SMBInfo that is only created for a SortInfo using another
      // protocol still serializes without null members.
      m_HostName = "";
      m_FilePath = "";
      m_UserName = "";
      m_Password = "";
      // false means login data is sent by default; the flag is a negative, so true suppresses it.
      m_NotSendLoginData = false;
    }
    /// <summary>
    /// SMB転送用SMBサーバー。
    /// </summary>
    /// <value>
    /// </value>
    public string HostName
    {
      set { m_HostName = value; }
      get { return m_HostName; }
    }
    /// <summary>
    /// SMB転送用ファイル転送先パス名。
    /// </summary>
    /// <value>
    /// </value>
    public string FilePath
    {
      set { m_FilePath = value; }
      get { return m_FilePath; }
    }
    /// <summary>
    /// SMB転送用ユーザー名。
    /// </summary>
    /// <value>
    /// </value>
    public string UserName
    {
      set { m_UserName = value; }
      get { return m_UserName; }
    }
    /// <summary>
    /// SMB転送用ログインパスワード。
    /// </summary>
    /// <value>
    /// </value>
    public string Password
    {
      // The password is held and serialized as given, so it appears in the saved settings exactly
      // as stored here.
      set { m_Password = value; }
      get { return m_Password; }
    }
    /// <summary>
    /// ログイン情報を送信しない（送信しない場合True）
    /// </summary>
    /// <value>
    /// </value>
    public bool NotSendLoginData
    {
      set { m_NotSendLoginData = value; }
      get { return m_NotSendLoginData; }
    }
  }
}
