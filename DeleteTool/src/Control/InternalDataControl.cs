/*
 * Loads two XML settings objects, an OpenAPI setup and an MFP search setting, from fixed files
 * next to the executable and keeps them in fields exposed as properties. Initialize reads both
 * files with the same DTD-prohibiting reader settings. Each loader reports failure as false
 * instead of throwing. Callers can change MFPSearchSetting and call SearchSettingSave to write it
 * back, while the OpenAPI setting has no save path here.
 */
using DRADEVIO.ApSetup.DataModels;
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace DeleteTool.Control
{
	public class InternalDataControl
	{
		/// <summary>
		/// Both paths point into a DeleteToolData folder under the application's base directory,
		/// and only the search file is written back.
		/// </summary>
		private string m_OpenAPIFile = AppDomain.CurrentDomain.BaseDirectory + "/DeleteToolData/SetupOpenAPISetting.xml";
		private string m_SearchFile = AppDomain.CurrentDomain.BaseDirectory + "/DeleteToolData/SearchSetting.xml";
		private SetupOpenAPISetting m_OpenAPISetting;
		private MFPSearchSetting m_SearchSetting;
		public SetupOpenAPISetting OpenAPISetting
		{
			get { return this.m_OpenAPISetting; }
			set { this.m_OpenAPISetting = value; }
		}

		public MFPSearchSetting MFPSearchSetting
		{
			get { return this.m_SearchSetting; }
			set { this.m_SearchSetting = value; }
		}

		public InternalDataControl()
		{ }

		public Boolean Initialize()
		{
			Boolean ret = true;

			ret = OpenAPISettingLoad(m_OpenAPIFile);

			// SearchSettingLoad runs before && reads ret, so the search file still loads when the
			// OpenAPI load fails, and the result is true only if both loads succeed.
			ret = SearchSettingLoad(m_SearchFile) && ret;

			return ret;
		}

		private static XmlReaderSettings CreateSafeReaderSettings()
		{
			XmlReaderSettings settings = new XmlReaderSettings();
			// A file containing a DTD makes the reader throw, so the load returns false, and the
			// null resolver keeps external references from being fetched.
			settings.DtdProcessing = DtdProcessing.Prohibit;
			settings.XmlResolver = null;
			return settings;
		}

		public Boolean OpenAPISettingLoad(string filePath)
		{
			try
			{
				//もし読み取り専用属性がついていたら、その属性を解除する。
				if (File.Exists(filePath))
				{
					try
					{
						File.SetAttributes(filePath, FileAttributes.Normal);
					}
					catch (UnauthorizedAccessException)
					{
						// Without write permission the attributes are left as they are; reading still works.
					}
				}

				//XmlSerializerオブジェクトを作成
				//オブジェクトの型を指定する
				XmlSerializer serializer = new XmlSerializer(typeof(SetupOpenAPISetting));

				//ファイルを開く
				using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
				using (XmlReader reader = XmlReader.Create(fs, CreateSafeReaderSettings()))
				{
					//読み込んで逆シリアル化する
					SetupOpenAPISetting p =
						(SetupOpenAPISetting)serializer.Deserialize(reader);

					// The field is replaced only after a complete deserialize; a missing file
					// (FileMode.Open throws) or malformed XML goes to the catch and keeps the
					// previous value, which is null before the first load.
					this.m_OpenAPISetting = p;
				}

				return true;

			}
			catch
			{
				return false;
			}
		}

		public Boolean SearchSettingLoad(string filePath)
		{
			try
			{
				//もし読み取り専用属性がついていたら、その属性を解除する。
				if (File.Exists(filePath))
				{
					try
					{
						// Clearing read-only here lets SearchSettingSave later overwrite this same
						// file.
						File.SetAttributes(filePath, FileAttributes.Normal);
					}
					catch (UnauthorizedAccessException)
					{
						// Without write permission the attributes are left as they are; reading still works.
					}
				}

				//XmlSerializerオブジェクトを作成
				//オブジェクトの型を指定する
				XmlSerializer serializer = new XmlSerializer(typeof(MFPSearchSetting));

				//ファイルを開く
				using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
				using (XmlReader reader = XmlReader.Create(fs, CreateSafeReaderSettings()))
				{
					//読み込んで逆シリアル化する
					MFPSearchSetting p =
						(MFPSearchSetting)serializer.Deserialize(reader);

					this.m_SearchSetting = p;
				}

				return true;

			}
			catch
			{
				return false;
			}
		}

		public Boolean SearchSettingSave()
		{
			Boolean ret = true;

			try
			{
				// XmlSerializerオブジェクトを作成する
				XmlSerializer serializer = new XmlSerializer(typeof(MFPSearchSetting));

				// FileMode.Create truncates an existing file or creates a new one; any exception,
				// such as a missing DeleteToolData folder, becomes a false result.
				using (FileStream fs = new FileStream(m_SearchFile, FileMode.Create))
				{
					//シリアル化し、XMLファイルに保存する
					serializer.Serialize(fs, m_SearchSetting);
				}
			}
			catch
			{
				ret = false;
			}

			return ret;
		}
	}
}
