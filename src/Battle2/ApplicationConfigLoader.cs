/*
 * Loads an XML config from a resource bundle on a coroutine and copies selected element texts and
 * attributes into public static fields that the rest of the program reads. Initialize clears the
 * loaded flag and starts LoadApplicationConfig. That coroutine sets the flag back to true whether
 * the download succeeded or failed, then sends a device-auth request, so IsLoaded signals that
 * loading ended, not that it worked. IsConfigValid checks the shared fields afterwards.
 */
using System.Collections;
using System.Globalization;
using System.IO;
using System.Xml;
using UnityEngine;
using Traps;

namespace Battle2
{
	public class ApplicationConfigLoader
	{
		private const string APPLICATION_CONFIG = "ApplicationConfig";
		public static string ClientVersion = string.Empty;
		public static string ClientChannel = string.Empty;
		public static string ServerVersion = string.Empty;
		public static int ConfigRevision;
		public static float ScaleFactor;
		public static string SessionToken = string.Empty;
		public static string ServerAddress = string.Empty;
		public static string DownloadUrl = string.Empty;
		public static string ResourceUrl = string.Empty;
		public static string LoginUrl = string.Empty;
		public static string NoticeUrl = string.Empty;
		public static string PatchUrl = string.Empty;
		public static string ContactUrl = string.Empty;
		/// <summary>
		/// Set false by Initialize and set true at the end of LoadApplicationConfig, on success and
		/// on error alike.
		/// </summary>
		private static bool isLoaded;

		public static bool IsLoaded()
		{
			return isLoaded;
		}

		public static void SetLoaded(bool loaded)
		{
			isLoaded = loaded;
		}

		public static void Initialize()
		{
			SetLoaded(false);
			// The coroutine runs across frames, so the fields still hold their earlier values when
			// this returns; callers poll IsLoaded.
			CoroutineDriver.Instance.BeginCoroutine(LoadApplicationConfig());
		}

		/// <summary>
		/// Returns a fixed mask for any non-empty value, so log lines show only whether a value is
		/// present; null or empty gives empty.
		/// </summary>
		private static string MaskSecret(string value)
		{
			return string.IsNullOrEmpty(value) ? string.Empty : "******";
		}

		private static IEnumerator LoadApplicationConfig()
		{
			string path = ResourceManager.Instance().GetFullResourcePath(ResourceType.Config, "ApplicationConfig");
			WWW www = UnityMiddleWare.OpenURL(path);
			// Yielding the WWW resumes the coroutine only after the download finishes, so error
			// and assetBundle are set below.
			yield return www;
			if (string.IsNullOrEmpty(www.error))
			{
				// The bundle's main asset is taken as a text asset holding the XML; each matched
				// element then fills its field from either its text or a named attribute.
				TextAsset text_asset = www.assetBundle.mainAsset as TextAsset;
				StringReader sr = new StringReader(text_asset.text);
				XmlReader xml_reader = XmlReader.Create(sr);
				// Reads node by node; elements with other names and non-element nodes are passed
				// over, and an element name met twice leaves the last value.
				while (xml_reader.Read())
				{
					if (xml_reader.NodeType == XmlNodeType.Element)
					{
						string elementName = xml_reader.Name;
						if (elementName == "KGSDKAppId")
						{
							// ReadString leaves the reader on the element's end tag. The continue
							// then goes to the next Read, which moves past it.
							ClientVersion = xml_reader.ReadString();
							UnityMiddleWare.Log("KGSDKAppId: " + ClientVersion);
							continue;
						}
						if (elementName == "YYBKGSDKAppId")
						{
							ClientChannel = xml_reader.ReadString();
							UnityMiddleWare.Log("YYBKGSDKAppId: " + ClientChannel);
							continue;
						}
						if (elementName == "KGSDKAppKey")
						{
							ServerAddress = xml_reader.ReadString();
							UnityMiddleWare.Log("KGSDKAppKey: " + MaskSecret(ServerAddress));
							continue;
						}
						if (elementName == "GrayScale")
						{
							// Parsed with the invariant culture, so a dot decimal separator works
							// under any device locale; a missing or malformed Version attribute
							// makes float.Parse throw.
							ScaleFactor = float.Parse(xml_reader["Version"], CultureInfo.InvariantCulture);
							UnityMiddleWare.Log("GrayScale: " + ScaleFactor);
							continue;
						}
						if (elementName == "BiLogServerIP")
						{
							// The attribute indexer yields null when the attribute is absent, so
							// this field and those below can end up null rather than empty.
							DownloadUrl = xml_reader["Value"];
							UnityMiddleWare.Log("BiLogServerIP: " + DownloadUrl);
							continue;
						}
						if (elementName == "WechatAppID")
						{
							ResourceUrl = xml_reader["Value"];
							UnityMiddleWare.Log("WechatAppID: " + ResourceUrl);
							continue;
						}
						if (elementName == "WechatAppKey")
						{
							LoginUrl = xml_reader["Value"];
							UnityMiddleWare.Log("WechatAppKey: " + MaskSecret(LoginUrl));
							continue;
						}
						if (elementName == "WechatAppScret")
						{
							NoticeUrl = xml_reader["Value"];
							UnityMiddleWare.Log("WechatAppScret: " + MaskSecret(NoticeUrl));
							continue;
						}
						if (elementName == "QQAppID")
						{
							PatchUrl = xml_reader["Value"];
							UnityMiddleWare.Log("QQAppID: " + PatchUrl);
							continue;
						}
						if (elementName == "QQAppKey")
						{
							ContactUrl = xml_reader["Value"];
							UnityMiddleWare.Log("QQAppKey: " + MaskSecret(ContactUrl));
							continue;
						}
					}
				}
				// Unloading with true also releases the loaded text asset; the reader has already
				// consumed its text by this point.
				www.assetBundle.Unload(true);
				UnityMiddleWare.Log("load config finished");
			}
			else
			{
				UnityMiddleWare.LogError("load config Error: " + www.error);
			}
			// Runs on both branches, so waiting code resumes even after a failed load, with the
			// fields left at their earlier values.
			SetLoaded(true);
			www.Dispose();
			// The auth request goes out only once loading has ended and the fields are filled.
			global::Game.Requests.DeviceAuthRequest.Send();
		}

		public static bool IsConfigValid()
		{
			// True only when both versions are non-empty and equal and a token is present; e.g.
			// "1.2" and "1.2" with a token gives true, while "1.2" and "1.3" gives false.
			if (!string.IsNullOrEmpty(ClientVersion) && !string.IsNullOrEmpty(ServerVersion) && ClientVersion == ServerVersion && !string.IsNullOrEmpty(SessionToken))
			{
				return true;
			}
			return false;
		}
	}
}
