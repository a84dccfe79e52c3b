/*
 * Loads up to 15 localized strings from an XML file into a fixed array, shared through one lazily
 * created instance. StartLoading runs the load as a coroutine on CoroutineDriver, and GetText then
 * returns the string stored for a tag. IsLoaded turns true when the load finishes, including when
 * the file could not be fetched.
 */
using UnityEngine;
using System.Collections;
using System.Xml;
using System.IO;
using Strings;
using Traps;

namespace Display
{
public class LocalizedText {
		
        public bool IsLoaded;
		private string m_fileName = EncodedStringCache.GetString2735();
        /// <summary>
        /// Slots stay null until a matching element is read, so GetText can return null for an
        /// in-range tag.
        /// </summary>
        string[] m_all_text = new string[15];
    private static LocalizedText m_Instance = null;

		public LocalizedText()
		{
        }
		
		public static LocalizedText GetInstance()
		{
				// The instance is created on the first request and reused afterwards.
				if(m_Instance == null)
					m_Instance = new LocalizedText();
	            return m_Instance;
		}
	
		public string GetText(int tag)
		{
			// Tags outside 0 to 14 return an empty string instead of throwing.
			if(tag >= 0&& tag < m_all_text.Length)
				return m_all_text[tag];
		
			return string.Empty;
		}

		
		public void StartLoading( )
		{
			CoroutineDriver.Instance.BeginCoroutine( GetAllString() );
		}


		IEnumerator GetAllString( )
		{
           // Cleared at the start, so a reload reports not-loaded until it finishes.
           IsLoaded = false;

			string filePath = ResourceManager.Instance().GetDataRootURL() + m_fileName;
		
			WWW www = UnityMiddleWare.OpenURL( filePath );
			yield return www;
		
			// On a failed request, only an error naming the path is logged and no slot changes.
			if( string.IsNullOrEmpty( www.error ) )
			{	
				//Assigned into data
				StringReader sr = new StringReader( www.text );

				//Read the xml
                XmlReader reader = XmlReader.Create( sr );
				reader.Read();
				// Each known element name fills one fixed slot. ReadElementContentAsString also
				// moves the reader past that element, so only unmatched nodes need an explicit
				// Read. A repeated element overwrites the earlier value.
				while( !reader.EOF )
				{
					//案件節點為開始
					if( reader.NodeType == XmlNodeType.Element )
					{
						//讀取當前Node值
						string node_name = reader.Name;
						
						//Get text by nodename
						if (node_name == EncodedStringCache.GetString4932())
						{
							m_all_text[0] = reader.ReadElementContentAsString();
						}
						else if (node_name == EncodedStringCache.GetString4933())
						{
							m_all_text[1] = reader.ReadElementContentAsString();
						}
						else if (node_name == EncodedStringCache.GetString4934())
						{
							m_all_text[2] = reader.ReadElementContentAsString();
						}
						else if (node_name == EncodedStringCache.GetString4935())
						{
							m_all_text[3] = reader.ReadElementContentAsString();
						}
						else if (node_name == EncodedStringCache.GetString4936())
						{
							m_all_text[4] = reader.ReadElementContentAsString();
						}
						else if (node_name == EncodedStringCache.GetString4937())
						{
							m_all_text[5] = reader.ReadElementContentAsString();
						}
						else if (node_name == EncodedStringCache.GetString4938())
						{
							m_all_text[6] = reader.ReadElementContentAsString();
						}
						else if (node_name == EncodedStringCache.GetString4939())
						{
							m_all_text[7] = reader.ReadElementContentAsString();
						}
						else if (node_name == EncodedStringCache.GetString4940())
						{
							m_all_text[8] = reader.ReadElementContentAsString();
						}
						else if (node_name == EncodedStringCache.GetString4941())
						{
							m_all_text[9] = reader.ReadElementContentAsString();
						}
						else if (node_name == EncodedStringCache.GetString4942())
						{
							m_all_text[10] = reader.ReadElementContentAsString();
						}
						else if (node_name == EncodedStringCache.GetString4943())
						{
							m_all_text[11] = reader.ReadElementContentAsString();
						}
						else if (node_name == EncodedStringCache.GetString4944())
						{
							m_all_text[12] = reader.ReadElementContentAsString();
						}
						else if (node_name == EncodedStringCache.GetString4945())
						{
							m_all_text[13] = reader.ReadElementContentAsString();
						}
						else if (node_name == EncodedStringCache.GetString4946())
						{
							m_all_text[14] = reader.ReadElementContentAsString();
						}
						else
						{
							reader.Read();
						}
                    }
					else
					{
						reader.Read();
					}
				}
			}
			else
			{
				UnityMiddleWare.LogError(EncodedStringCache.GetString4947() + filePath);
			}

			// Set even after an error, so IsLoaded marks that loading has ended, not that it
			// succeeded.
			IsLoaded = true;
			www.Dispose();
		}
	}
}
