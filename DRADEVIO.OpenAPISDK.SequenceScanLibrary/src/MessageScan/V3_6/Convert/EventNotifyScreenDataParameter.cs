/*
 * Converts the version 3.6 screen-data notification in both directions. ToReqSdkIF maps the
 * device's DevReqExtNotifyScreenData to ReqNotifyScreenData, and ToResMessage maps a
 * ResNotifyScreenData answer to DevResExtNotifyScreenData. Each method builds a path table,
 * creates the target object, hands both to CopyValue.CopyTo and returns the target.
 */
using System;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqNotifyScreenDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResNotifyScreenDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_6.ConvertProcess;

using DevReqExtNotifyScreenData = DRADEVIO.OpenAPISDK.MessageScan3_6Library.IF.DevReqExtNotifyScreenDataNS.DevReqExtNotifyScreenData;
using DevResExtNotifyScreenData= DRADEVIO.OpenAPISDK.MessageScan3_6Library.IF.DevResExtNotifyScreenDataNS.DevResExtNotifyScreenData;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_6.Convert{
	
	/// <summary>
	/// 俄撹蛍峭贋刈鷹⇔SDK-IF耋湊
	/// </summary>
	internal class EventNotifyScreenDataParameter {

		/// <summary>
		/// The private constructor prevents instances, leaving only the static methods.
		/// </summary>
		private EventNotifyScreenDataParameter() {
		}

		/// <summary>
		/// 俄撹蛍峭贋刈鷹⇔SDK-IF耋湊
		/// </summary>
		/// <param name="input">DevReqExtNotifyScreenData葎秘竃塰囂匯</param>
		/// <returns>DevReqExtNotifyScreenData塊秘竃塰囂匯替渇</returns>
		public static ReqNotifyScreenData ToReqSdkIF(DevReqExtNotifyScreenData input) {
			// Six sections are mapped, from application registration through the control value
			// list. Each row names the DevReq path first and the SDK path second, and CopyTo
			// receives false.
			string[,] tmpArrayList={
				{"DevReqExtNotifyScreenData.ApplicationRegistration","ReqNotifyScreenData.ApplicationRegistration" },
				{"DevReqExtNotifyScreenData.DeviceInformation","ReqNotifyScreenData.DeviceInformation" },
				{"DevReqExtNotifyScreenData.Session","ReqNotifyScreenData.Session" },
				{"DevReqExtNotifyScreenData.User","ReqNotifyScreenData.User" },
				{"DevReqExtNotifyScreenData.Screen","ReqNotifyScreenData.Screen" },
				{"DevReqExtNotifyScreenData.ControlValueList","ReqNotifyScreenData.ControlValueList" }
			};
			ReqNotifyScreenData tmp=new ReqNotifyScreenData();
			new CopyValue().CopyTo(false,tmpArrayList,input,tmp);
			return tmp;
		}

		/// <summary>
		/// 俄撹蛍峭贋刈鷹⇔DevRes-IF耋湊
		/// </summary>
		/// <param name="input">ResNotifyScreenData葎秘竃塰囂匯</param>
		/// <returns>DevResExtNotifyScreenData塊秘竃塰囂匯替渇</returns>
		public static DevResExtNotifyScreenData ToResMessage(ResNotifyScreenData input) {
			// Only Result is mapped. Against ToReqSdkIF, the row order is reversed, with the
			// DevRes path first, and CopyTo receives true instead of false.
			string[,] tmpArrayList={
				{"DevResExtNotifyScreenData.Result","ResNotifyScreenData.Result" }
			};
			DevResExtNotifyScreenData tmp=new DevResExtNotifyScreenData();
			new CopyValue().CopyTo(true,tmpArrayList,input,tmp);
			return tmp;
		}
	}
}
