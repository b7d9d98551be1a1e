/*
 * Builds preview strings for rename settings and answers lookups about rename elements.
 * CreateRenameSampleString chooses a delimiter, sorts a deep copy of the combination elements by
 * SortNo, and joins the text of each checked element. That text comes from caller-supplied
 * delegates, or else from the model through the per-type index getters and
 * CreateFolderNameSampleString, and the trailing delimiter is cut off at the end. The index
 * getters map a rename type number to a fixed combination element number, or to -1 where the type
 * has no such element. The remaining helpers fetch the element master list for a type, search
 * lists by number, count settings, and add missing elements to a list in place.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.ReName;
using SortManagerSetting.Control;
using SortManagerSetting.Definition;

namespace SortManagerSetting.Utility
{
	/// <summary>
	/// リネーム設定画面の表示にかかるロジック集のユーティリティクラス
	/// </summary>
	internal class RenameUtil
	{
		/// <summary>
		/// Shared resource strings, used to format the file-date and folder-name samples.
		/// </summary>
		static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
		
		/// <summary>
		/// ファイル名付加設定リストのサンプルを作成します。
		/// </summary>
		/// <param name="renameList">ファイル名付加設定リスト。</param>
		/// <param name="getInputDelimiterMethod">入力された区切り文字を取得するメソッド。</param>
		/// <param name="getInputStringMethod">入力された組合せ要素の文字列を取得するメソッド。</param>
		/// <returns>ファイル名付加設定リストのサンプル。</returns>
		public static string CreateRenameSampleString(ReNameList renameList, GetInputDelimiter getInputDelimiterMethod, GetInputString getInputStringMethod)
		{
			// Starts as null, so the result is null when no element is checked. Appending a string
			// to null in C# just gives that string.
			string sampleString = null;

			try
			{
				// 区切り文字の取得＆決定
				string delimiter;
				// If a delimiter delegate is given, the value being edited on screen is used
				// instead of the saved model value, and a negative value means no delimiter at
				// all.
				if (getInputDelimiterMethod != null)
				{
					// 編集中の区切り文字を取得する
					int dlmt = getInputDelimiterMethod();
					if (dlmt >= 0)
					{
						delimiter = GetFileNameDelimiterString(dlmt);
					}
					else
					{
						delimiter = "";
					}
				}
				else
				{
					// モデルから区切り文字を取得する
					delimiter = GetFileNameDelimiterString(renameList.FileNameDelimiter);
				}

				// 名称の取得
				List<CombinationElement> checkedCombinationElements = (List<CombinationElement>)InternalDataControlSingleton.GetInstance().DeepCopy(renameList.FileReNameList);
				checkedCombinationElements.Sort(new CombinationElementComparer());
				foreach (CombinationElement element in checkedCombinationElements)
				{
					if (element.IsChecked)
					{
						if (getInputStringMethod != null)
						{
							// 編集中の組合せ要素の文字列を取得する
							GetInputString inputString = new GetInputString(getInputStringMethod);
							// Each checked element's text, with the delimiter after it, comes from
							// the delegate, which is given the element number and the whole
							// setting list.
							sampleString += inputString(element.No, renameList);
							sampleString += delimiter;
						}
						else
						{
							// モデルから文字列を取得する
							// 任意指定0の値を取得する
							if (element.No == RenameUtil.GetAnyString1Index(renameList.ReNameType))
							{
								sampleString += renameList.AnyStringList[0];
							}
							// 任意指定1の値を取得する
							else if (element.No == RenameUtil.GetAnyString2Index(renameList.ReNameType))
							{
								sampleString += renameList.AnyStringList[1];
							}
							// 任意指定2の値を取得する
							else if (element.No == RenameUtil.GetAnyString3Index(renameList.ReNameType))
							{
								sampleString += renameList.AnyStringList[2];
							}
							// ファイル作成日時 フォーマット指定N の値を取得する
							else if (element.No == RenameUtil.GetFileCreateDateIndex(renameList.ReNameType))
							{
								// The date format value is 0-based and the resource numbers are
								// 1-based. For example, DateFormat 0 reads "STR33_ELS_1".
								sampleString += rm.GetString("STR33_ELS_" + (renameList.DateFormat + 1));
							}
							// アドレス帳BOX番号 連番桁数指定 の値を取得する
							else if (element.No == RenameUtil.GetBoxNumberIndex(renameList.ReNameType))
							{
								// With padding on and a length of 4, the format string becomes
								// "{0:D4}" and the sample is "0001"; with padding off it is "1".
								sampleString += renameList.BoxNoPaddingEnable ? string.Format("{0:D" + renameList.BoxNoPaddingLength + "}", 1) : "1";
							}
							// フォルダ名称 階層名称指定
							else if (element.No == RenameUtil.GetFolderNameIndex(renameList.ReNameType))
							{
								sampleString += CreateFolderNameSampleString(renameList);
							}
							// その他の組合せ要素
							else
							{
								// Other elements show their master name for this rename type, and
								// a number that is not found adds nothing, because its name is
								// null.
								sampleString += RenameUtil.GetRenameElementNameByNo(element.No, RenameUtil.GetRenameElementList(renameList.ReNameType));
							}
							sampleString += delimiter;
						}
					}
				}

				// 末尾の区切り文字を切り捨てる
				if (delimiter != "" && !string.IsNullOrEmpty(sampleString))
				{
					// Every piece is followed by the delimiter, so the last occurrence is the
					// trailing one. For example, "A_B_" with "_" becomes "A_B".
					sampleString = sampleString.Remove(sampleString.LastIndexOf(delimiter));
				}
			}
			catch (Exception ex)
			{
				// 例外発生時はログに出力すること
				InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
			}

			// After an exception has been logged, whatever text was built up to the failing step
			// is returned.
			return sampleString;
		}

		/// <summary>
		/// フォルダ名称サンプルの文字列を作成します。
		/// </summary>
		/// <param name="renameList">リネーム設定リスト。</param>
		/// <returns>フォルダ名称サンプルの文字列。</returns>
		public static string CreateFolderNameSampleString(ReNameList renameList)
		{
			// Each chosen layer is written through the resource "STR32_ELS_1" with its number plus
			// one, followed by the delimiter. Sort order 0 appends and sort order 1 prepends, and
			// any other order adds nothing.
			string folderNameSample = "";
			// For delimiter values outside 0 to 4 this is null, and the trim guard below then
			// skips the trimming.
			string delimiter = RenameUtil.GetFolderLayerDelimiterString(renameList.FolderLayerDelimiter);

			// 選択した組合せ要素の個数分ループを回す
			foreach (int folderLayer in renameList.FolderLayerList)
			{
				// 昇順の場合
				if (renameList.FolderLayerSortOrder == 0)
				{
					folderNameSample += string.Format(rm.GetString("STR32_ELS_1"), folderLayer + 1) + delimiter;
				}
				// 降順の場合
				else if (renameList.FolderLayerSortOrder == 1)
				{
					// Each piece is prepended together with its delimiter, so the trailing
					// delimiter still ends up last. For example, layers [0, 1] in descending order
					// give the text for 2, a delimiter, then the text for 1 and a delimiter,
					// before trimming.
					folderNameSample = string.Format(rm.GetString("STR32_ELS_1"), folderLayer + 1) + delimiter +folderNameSample;
				}
			}

			// サンプルの最後の文字が区切り文字なら切り取る
			if (!string.IsNullOrEmpty(folderNameSample)
				&& !string.IsNullOrEmpty(delimiter)
				&& folderNameSample.LastIndexOf(delimiter) >= 0)
			{
				// 末尾の区切り文字を切り捨てる
				folderNameSample = folderNameSample.Remove(folderNameSample.LastIndexOf(delimiter));
			}

			return folderNameSample;
		}

		#region 組合せ要素のソート

		// 組合せ要素の昇順コンペアリクラス
		public class CombinationElementComparer : IComparer<CombinationElement>
		{
			public int Compare(CombinationElement x, CombinationElement y)
			{
				int r1 = x.SortNo;
				int r2 = y.SortNo;
				// Orders by ascending SortNo. List.Sort is not stable, so the relative order of
				// elements with equal SortNo is not fixed.
				return r1 - r2;
			}
		}

		#endregion 組合せ要素のソート

		#region 区切り文字取得

		/// <summary>
		/// 編集中の区切り文字のメソッドのデリゲート。
		/// </summary>
		/// <returns>入力された区切り文字</returns>
		public delegate int GetInputDelimiter();

		#endregion 区切り文字取得

		#region 文字列取得

		/// <summary>
		/// 編集中の組合せ要素の文字列を返すメソッドのデリゲート。
		/// </summary>
		/// <param name="no">組合せ要素番号。</param>
		/// <param name="renameList">リネーム設定リスト。</param>
		/// <returns>入力された組み合わせ要素の文字列</returns>
		public delegate string GetInputString(int no, ReNameList renameList);

		#endregion 文字列取得

		#region 画面モデルから値取得

		/// <summary>
		/// ファイル名付加設定リストの区切り文字の文字列を取得します。
		/// </summary>
		/// <param name="fileNameDelimiter">ファイル名付加設定リストの区切り文字。</param>
		/// <returns>ファイル名付加設定リストの区切り文字の文字列。</returns>
		public static string GetFileNameDelimiterString(int fileNameDelimiter)
		{
			// Maps 0 to 4 to "", "_", " ", "," and "@"; any other value gives null.
			switch (fileNameDelimiter)
			{
				case 0:
					return "";
				case 1:
					return "_";
				case 2:
					return " ";
				case 3:
					return ",";
				case 4:
					return "@";
				default:
					break;
			}
			return null;
		}

		/// <summary>
		/// フォルダ名称の階層区切り文字の文字列を返します。
		/// </summary>
		/// <param name="folderLayerDelimiter">フォルダ名称の階層区切り文字</param>
		/// <returns>フォルダ名称の階層区切り文字の文字列</returns>
		public static string GetFolderLayerDelimiterString(int folderLayerDelimiter)
		{
			// Uses the same table as the file-name delimiter; values outside 0 to 4 give null.
			switch (folderLayerDelimiter)
			{
				case 0:
					return "";
				case 1:
					return "_";
				case 2:
					return " ";
				case 3:
					return ",";
				case 4:
					return "@";
				default:
					break;
			}
			return null;
		}

		/// <summary>
		/// 指定したリネーム種別のリネーム要素リストを取得します。
		/// </summary>
		/// <param name="renameType">リネーム種別。</param>
		/// <returns>リネーム要素リスト。</returns>
		public static List<RenameElement> GetRenameElementList(int renameType)
		{
			// Each supported rename type returns its own shared master list from the singleton,
			// and for any other value the result stays null.
			List<RenameElement> renameElementList = null;

			// スキャン(デジタル複合機本体)の場合
			if (renameType == (int)EnumRenameType.SCAN)
			{
				// スキャンのリネーム要素
				renameElementList = InternalDataControlSingleton.GetInstance().SortDataAccess.ReNameSetting.ScanRenameElementList;
			}
			// アドレス帳の場合
			else if (renameType == (int)EnumRenameType.BOX)
			{
				// ボックスのリネーム要素
				renameElementList = InternalDataControlSingleton.GetInstance().SortDataAccess.ReNameSetting.BoxRenameEelementList;
			}
			// その他の場合
			else if (renameType == (int)EnumRenameType.OTHER)
			{
				// その他のリネーム要素
				renameElementList = InternalDataControlSingleton.GetInstance().SortDataAccess.ReNameSetting.OtherRenameElementList;
			}
			// FAX転送受信時の場合
			else if (renameType == (int)EnumRenameType.FAXSEND)
			{
				// FAX転送受信時のリネーム要素
				renameElementList = InternalDataControlSingleton.GetInstance().SortDataAccess.ReNameSetting.FAXTransferRenameEelementList;
			}
			// ID-FAX受信時の場合
			else if (renameType == (int)EnumRenameType.FAXIDSEND)
			{
				// ID-FAX受信時のリネーム要素
				renameElementList = InternalDataControlSingleton.GetInstance().SortDataAccess.ReNameSetting.FAXTSIRenameEelementList;
			}

			return renameElementList;
		}

		/// <summary>
		/// リネーム要素番号からリネーム要素名を取得します。
		/// </summary>
		/// <param name="renameElementNo">リネーム要素番号。</param>
		/// <param name="renameElementList">リネーム要素リスト。</param>
		/// <returns>リネーム要素名。</returns>
		public static string GetRenameElementNameByNo(int renameElementNo, List<RenameElement> renameElementList)
		{
			// Returns the name of the first element whose number matches, or null if none matches.
			foreach (RenameElement renameElement in renameElementList)
			{
				if (renameElement.No == renameElementNo)
				{
					return renameElement.Name;
				}
			}
			return null;
		}

		/// <summary>
		/// 組合せ要素番号に対応する組合せ要素を取得します。
		/// </summary>
		/// <param name="combinationElementList">リネーム組合せ要素リスト。</param>
		/// <param name="no">組合せ要素番号。</param>
		/// <returns>対象リネーム組合せ要素。存在しない場合はnull</returns>
		public static CombinationElement GetCombinationElementByNo(List<CombinationElement> combinationElementList, int no)
		{
			// Returns the first match by number, or null when nothing matches.
			foreach (CombinationElement combinationElement in combinationElementList)
			{
				if (combinationElement.No == no)
				{
					return combinationElement;
				}
			}

			return null;
		}

		/// <summary>
		/// 任意指定0の値が入っている組合せ要素番号を取得します。
		/// </summary>
		/// <param name="renameType">EnumRenameType値。</param>
		/// <returns>値に入っている組合せ要素番号。</returns>
		public static int GetAnyString1Index(EnumRenameType renameType)
		{
			// The enum overloads cast to int and use the same table as the int overloads.
			return GetAnyString1Index((int)renameType);
		}

		/// <summary>
		/// 任意指定0の値が入っている組合せ要素番号を取得します。
		/// </summary>
		/// <param name="renameType">リネーム種別。</param>
		/// <returns>任意指定0の値が入っている組合せ要素番号。</returns>
		public static int GetAnyString1Index(int renameType)
		{
			// Types 0, 2, 3, 4 and 5 use element 0 for the first free string; any other type, such
			// as 1, gives -1.
			switch (renameType)
			{
				case 0:
					return 0;
				case 3:
					return 0;
				case 2:
					return 0;
				case 5:
					return 0;
				case 4:
					return 0;
				default:
					break;
			}
			return -1;
		}

		/// <summary>
		/// 任意指定1の値が入っている組合せ要素番号を取得します。
		/// </summary>
		/// <param name="renameType">EnumRenameType値。</param>
		/// <returns>値に入っている組合せ要素番号。</returns>
		public static int GetAnyString2Index(EnumRenameType renameType)
		{
			return GetAnyString2Index((int)renameType);
		}

		/// <summary>
		/// 任意指定1の値が入っている組合せ要素番号を取得します。
		/// </summary>
		/// <param name="renameType">リネーム種別。</param>
		/// <returns>任意指定1の値が入っている組合せ要素番号。</returns>
		public static int GetAnyString2Index(int renameType)
		{
			// For the same five types the second free string is element 1; otherwise the result is
			// -1.
			switch (renameType)
			{
				case 0:
					return 1;
				case 3:
					return 1;
				case 2:
					return 1;
				case 5:
					return 1;
				case 4:
					return 1;
				default:
					break;
			}
			return -1;
		}

		/// <summary>
		/// 任意指定2の値が入っている組合せ要素番号を取得します。
		/// </summary>
		/// <param name="renameType">EnumRenameType値。</param>
		/// <returns>値に入っている組合せ要素番号。</returns>
		public static int GetAnyString3Index(EnumRenameType renameType)
		{
			return GetAnyString3Index((int)renameType);
		}

		/// <summary>
		/// 任意指定2の値が入っている組合せ要素番号を取得します。
		/// </summary>
		/// <param name="renameType">リネーム種別。</param>
		/// <returns>任意指定2の値が入っている組合せ要素番号。</returns>
		public static int GetAnyString3Index(int renameType)
		{
			// For the same five types the third free string is element 2; otherwise the result is
			// -1.
			switch (renameType)
			{
				case 0:
					return 2;
				case 3:
					return 2;
				case 2:
					return 2;
				case 5:
					return 2;
				case 4:
					return 2;
				default:
					break;
			}
			return -1;
		}

		/// <summary>
		/// ファイル作成日時の値が入っている組合せ要素番号を取得します。
		/// </summary>
		/// <param name="renameType">EnumRenameType値。</param>
		/// <returns>値に入っている組合せ要素番号。</returns>
		public static int GetFileCreateDateIndex(EnumRenameType renameType)
		{
			return GetFileCreateDateIndex((int)renameType);
		}

		/// <summary>
		/// ファイル作成日時の値が入っている組合せ要素番号を取得します。
		/// </summary>
		/// <param name="renameType">リネーム種別。</param>
		/// <returns>ファイル作成日時の値が入っている組合せ要素番号。</returns>
		public static int GetFileCreateDateIndex(int renameType)
		{
			// For the same five types the file date is element 3; otherwise the result is -1.
			switch (renameType)
			{
				case 0:
					return 3;
				case 3:
					return 3;
				case 2:
					return 3;
				case 5:
					return 3;
				case 4:
					return 3;
				default:
					break;
			}
			return -1;
		}

		/// <summary>
		/// ボックス番号の値が入っている組合せ要素番号を取得します。
		/// </summary>
		/// <param name="renameType">EnumRenameType値。</param>
		/// <returns>値に入っている組合せ要素番号。</returns>
		public static int GetBoxNumberIndex(EnumRenameType renameType)
		{
			return GetBoxNumberIndex((int)renameType);
		}

		/// <summary>
		/// ボックス番号の値が入っている組合せ要素番号を取得します。
		/// </summary>
		/// <param name="renameType">リネーム種別。</param>
		/// <returns>ボックス番号の値が入っている組合せ要素番号。</returns>
		public static int GetBoxNumberIndex(int renameType)
		{
			// Only types 3, 4 and 5 have a box number, at element 5; type 0 gives -1, so that
			// branch never matches for it.
			switch (renameType)
			{
				case 3:
					return 5;
				case 5:
					return 5;
				case 4:
					return 5;
				default:
					break;
			}
			return -1;
		}

		/// <summary>
		/// ボックスユーザ名称の値が入っている組合せ要素番号を取得します。
		/// </summary>
		/// <param name="renameType">EnumRenameType値。</param>
		/// <returns>値に入っている組合せ要素番号。</returns>
		public static int GetBoxUserNameIndex(EnumRenameType renameType)
		{
			return GetBoxUserNameIndex((int)renameType);
		}

		/// <summary>
		/// ボックスユーザ名称の値が入っている組合せ要素番号を取得します。
		/// </summary>
		/// <param name="renameType">リネーム種別。</param>
		/// <returns>ボックスユーザ名称の値が入っている組合せ要素番号。</returns>
		public static int GetBoxUserNameIndex(int renameType)
		{
			// Only types 3, 4 and 5 have the box user name, at element 9.
			switch (renameType)
			{
				case 3:
					return 9;
				case 5:
					return 9;
				case 4:
					return 9;
				default:
					break;
			}
			return -1;
		}

		/// <summary>
		/// ボックス部署名称の値が入っている組合せ要素番号を取得します。
		/// </summary>
		/// <param name="renameType">EnumRenameType値。</param>
		/// <returns>値に入っている組合せ要素番号。</returns>
		public static int GetBoxSectionNameIndex(EnumRenameType renameType)
		{
			return GetBoxSectionNameIndex((int)renameType);
		}

		/// <summary>
		/// ボックス部署名称の値が入っている組合せ要素番号を取得します。
		/// </summary>
		/// <param name="renameType">リネーム種別。</param>
		/// <returns>ボックス部署名称の値が入っている組合せ要素番号。</returns>
		public static int GetBoxSectionNameIndex(int renameType)
		{
			// Types 3, 4 and 5 use element 10, which is the same number GetFolderNameIndex uses
			// for type 0; the two never apply to the same type.
			switch (renameType)
			{
				case 3:
					return 10;
				case 5:
					return 10;
				case 4:
					return 10;
				default:
					break;
			}
			return -1;
		}

		/// <summary>
		/// フォルダ名称の値が入っている組合せ要素番号を取得します。
		/// </summary>
		/// <param name="renameType">EnumRenameType値。</param>
		/// <returns>値に入っている組合せ要素番号。</returns>
		public static int GetFolderNameIndex(EnumRenameType renameType)
		{
			return GetFolderNameIndex((int)renameType);
		}

		/// <summary>
		/// フォルダ名称の値が入っている組合せ要素番号を取得します。
		/// </summary>
		/// <param name="renameType">リネーム種別。</param>
		/// <returns>フォルダ名称の値が入っている組合せ要素番号。</returns>
		public static int GetFolderNameIndex(int renameType)
		{
			// Only type 0 has a folder name element, number 10.
			switch (renameType)
			{
				case 0:
					return 10;
				default:
					break;
			}
			return -1;
		}

		/// <summary>
		/// 対象のリネーム種別、リネーム対象で登録されている設定個数を取得します。
		/// </summary>
		/// <param name="list">リネーム設定リスト</param>
		/// <param name="target">リネーム対象</param>
		/// <param name="type">リネーム種別</param>
		/// <returns>リネーム設定個数</returns>
		public static int GetReNameSettingListCount(List<ReNameList> list, EnumRenameTarget target, EnumRenameType type)
		{
			// Counts the entries whose target and type both match; an empty list gives 0.
			int cnt = 0;
			foreach (ReNameList l in list)
			{
				if (l.ReNameTarget == (int)target)
				{
					if (l.ReNameType == (int)type)
					{
						cnt++;
					}
				}
			}
			return cnt;
		}

		/// <summary>
		/// リネーム要素マスタの内容でリスト上にない組合せ要素を追加
		/// </summary>
		/// <param name="fileRenameList">作成中ファイルリスト</param>
		/// <param name="renameType">種別</param>
		/// <param name="renameTarget">リネーム対象</param>
		public static void CheckFileRenameList(List<CombinationElement> fileRenameList, EnumRenameType renameType, EnumRenameTarget renameTarget)
		{

			// Changes the given list in place, and the master list must exist for the type,
			// because it is iterated directly.
			List<RenameElement> renameElementList = RenameUtil.GetRenameElementList((int)renameType);

			if (renameTarget == EnumRenameTarget.FILE)
			{
				foreach (RenameElement renameElement in renameElementList)
				{
					// Only elements enabled for file naming that are not already in the list are
					// added, unchecked, after the existing ones.
					if ((renameElement.IsFileEnable) && (!DoesCombinationElementExist(renameElement.No, fileRenameList)))
					{
						CombinationElement combinationElement = new CombinationElement();
						combinationElement.No = renameElement.No;
						// SortNo is always the count plus one. For example, a list of 3 gets
						// SortNo 4, and the next element added gets 5.
						combinationElement.SortNo = fileRenameList.Count + 1;
						combinationElement.IsChecked = false;
						fileRenameList.Add(combinationElement);
					}
				}
			}
			else if (renameTarget == EnumRenameTarget.FOLDER)
			{
				// The folder target checks IsFolderEnable instead; any other target leaves the
				// list unchanged.
				foreach (RenameElement renameElement in renameElementList)
				{
					if ((renameElement.IsFolderEnable) && (!DoesCombinationElementExist(renameElement.No, fileRenameList)))
					{
						CombinationElement combinationElement = new CombinationElement();
						combinationElement.No = renameElement.No;
						combinationElement.SortNo = fileRenameList.Count + 1;
						combinationElement.IsChecked = false;
						fileRenameList.Add(combinationElement);
					}
				}
			}
		}

		/// <summary>
		/// 指定の組合せ要素が存在するかチェックします
		/// </summary>
		/// <param name="no">組合せ要素番号</param>
		/// <param name="fileRenameList">組合せ要素</param>
		/// <returns>true:存在する、false:存在しない</returns>
		private static bool DoesCombinationElementExist(int no, List<CombinationElement> fileRenameList)
		{
			// A linear search on the element number, where the first match returns true.
			foreach (CombinationElement combinationElement in fileRenameList)
			{
				if (combinationElement.No == no)
				{
					return true;
				}
			}
			return false;
		}

		#endregion 画面モデルから値取得
	}
}
