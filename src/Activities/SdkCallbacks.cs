/*
 * Routes SDK events for sharing, uploads and upload errors to game code that has subscribed.
 * Instance() creates one object on the first call and returns that same object afterward. Each
 * Raise method forwards its arguments unchanged to the matching Action field if one is assigned,
 * and otherwise drops the event. The fields are public, so subscribers can assign handlers or
 * combine several with +=.
 */
using UnityEngine;

namespace Activities
{
	public class SdkCallbacks
	{
		public SdkCallbacks()
		{
		}
		
		private static SdkCallbacks _instance = null;
		
		public static SdkCallbacks Instance()
		{
			if (_instance == null)
			{
				_instance = new SdkCallbacks();
			}
			
			return _instance;
		}

		public void RaisePair(string text, string url)
		{
			// Checking for null avoids a NullReferenceException when nobody has subscribed to this
			// event.
			if (this.OnPairCallback != null) 
			{
                this.OnPairCallback(text, url);
			}
		}

		public void RaiseInt(int status)
		{
			if (this.OnIntCallback != null) 
			{
                this.OnIntCallback(status);
			}
		}
		
		public void RaiseIntPair(int type ,int num)
		{
			if (this.OnIntPairCallback != null) 
			{
                // Arguments keep their order, so type 1 and num 50 reach the handler as (1, 50).
                this.OnIntPairCallback(type ,num);
			}
		}
		
		public void RaiseString(string path1)
		{
			if (this.OnStringCallback != null) 
			{
                this.OnStringCallback(path1);
			}
		}
		
		public void RaiseAltPair(string sharePath, string url)
		{
			if (this.OnAltPairCallback != null) 
			{
                this.OnAltPairCallback(sharePath,url);
			}
		}
		
		public void RaiseAltString(string path)
		{
			if (this.OnAltStringCallback != null) 
			{
                this.OnAltStringCallback(path);
			}
		}
		
		public void RaiseThirdString(string errorMsg)
		{
			if (this.OnThirdStringCallback != null) 
			{
                this.OnThirdStringCallback(errorMsg);
			}
		}
		//文字分享回调
		public System.Action<string, string> OnPairCallback;
		//截屏分享回调
		public System.Action<int> OnIntCallback;
		//上传进度
		public System.Action<int, int> OnIntPairCallback;
		//单张本地裁减图片
		public System.Action<string> OnStringCallback;
		//单张本地上传完成
		public System.Action<string, string> OnAltPairCallback;
		//文字分享回调--截屏上传成功自动弹出分享面板
		public System.Action<string> OnAltStringCallback;
		//平台上传接口失败
		public System.Action<string> OnThirdStringCallback;
	}
}
