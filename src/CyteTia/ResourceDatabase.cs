/*
 * Keeps the lookup tables that resolve resource paths and scene names to asset bundle names, plus
 * each bundle's set of dependency bundles and a separate list of bundle infos. ToSerializableData
 * and ToSerializableBundleInfo copy the tables into ScriptableObject-based forms, and
 * FromSerializableData and FromSerializableBundleInfoData copy such forms back, replacing the
 * current contents. The save methods serialize those forms to indented UTF-8 XML in memory and
 * then write the text to a file. The load methods read a file as text, deserialize it and pass the
 * result to the matching From method.
 */
#define CALRINOR_LOG_ERROR_ON

using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

namespace CyteTia
{
	/// <summary>
	/// Resource database, it contains mapping relations from resource paths to asset bundle's names.
	/// </summary>
	public class ResourceDatabase
	{
		/// <summary>
		/// Resource path to bundle name. Keys must be unique in loaded data because
		/// FromSerializableData fills this with Dictionary.Add.
		/// </summary>
		public Dictionary<string, string> m_MapAssetToBundle = new Dictionary<string, string>();
		public Dictionary<string, string> m_MapSceneToBundle = new Dictionary<string, string>();
		/// <summary>
		/// Bundle name to the names of the bundles it needs. ResourceManager reads this with the
		/// indexer for every bundle it finds in the other two maps, so each such bundle needs an
		/// entry here, even an empty set.
		/// </summary>
		public Dictionary<string, HashSet<string>> m_MapBundleDependencies = new Dictionary<string, HashSet<string>>();

		/// <summary>
		/// Not part of the three maps above; only the bundle-info pair of save and load methods
		/// reads or writes it.
		/// </summary>
		public List<SerializableBundleInfo.BundleInfo> m_BundleInfos = new List<SerializableBundleInfo.BundleInfo>();


		public bool SaveToXMLFile(string xmlPath)
		{
			SerializableResourceDatabase data = ToSerializableData();

	        MemoryStream stream = new MemoryStream();
			// The database is serialized into memory first and written to disk only once
			// serialization has finished.
			XmlSerializer ser = new XmlSerializer(typeof(SerializableResourceDatabase));
			XmlTextWriter textWriter = new XmlTextWriter(stream, Encoding.UTF8);
			textWriter.Formatting = Formatting.Indented;
			textWriter.Indentation = 4;
			ser.Serialize(textWriter, data);
			// BaseStream is the MemoryStream handed to the writer above, so the cast gets the same
			// stream back.
			stream = textWriter.BaseStream as MemoryStream;
			if (stream == null)
				return false;

			UTF8Encoding encoding = new UTF8Encoding();
			// The whole serialized document is turned into one string so that a text writer can
			// write it out.
			string bytes = encoding.GetString(stream.ToArray());
			
			FileInfo t = new FileInfo(xmlPath);
			// Any existing file is deleted first, so CreateText always starts from an empty file.
			if (t.Exists)
				t.Delete();
			StreamWriter sw = t.CreateText();
			if (sw == null)
				return false;
			try
			{
				sw.Write(bytes);
			}
			catch(Exception e)
			{
				// The writer is closed on the failure path too; the error is then logged and false
				// is returned.
				sw.Close();
				Debug.Error("Failed to write resource database file '" + xmlPath + "'. Exception : " + e.Message);
				return false;
			}
			sw.Close();
			
			return true;
		}

		public bool SaveBundleInfoToXMLFile(string xmlPath)
		{
			// Same steps as SaveToXMLFile, applied to the bundle-info list and with its own error
			// text.
			SerializableBundleInfo data = ToSerializableBundleInfo();
			
			MemoryStream stream = new MemoryStream();
			XmlSerializer ser = new XmlSerializer(typeof(SerializableBundleInfo));
			XmlTextWriter textWriter = new XmlTextWriter(stream, Encoding.UTF8);
			textWriter.Formatting = Formatting.Indented;
			textWriter.Indentation = 4;
			ser.Serialize(textWriter, data);
			stream = textWriter.BaseStream as MemoryStream;
			if (stream == null)
				return false;
			
			UTF8Encoding encoding = new UTF8Encoding();
			string bytes = encoding.GetString(stream.ToArray());
			
			FileInfo t = new FileInfo(xmlPath);
			if (t.Exists)
				t.Delete();
			StreamWriter sw = t.CreateText();
			if (sw == null)
				return false;
			try
			{
				sw.Write(bytes);
			}
			catch(Exception e)
			{
				sw.Close();
                Debug.Error("Failed to write bundle info file '" + xmlPath + "'. Exception : " + e.Message);
				return false;
			}
			sw.Close();
			
			return true;
		}


		public bool LoadFromXMLFile(string xmlPath)
		{
			// Reads the whole file as text, then re-encodes it as UTF-8 bytes so the XmlSerializer
			// can read it from a stream.
			StreamReader sr = File.OpenText(xmlPath);
			if (sr == null)
			{
                Debug.Error("Failed to open resource database file '" + xmlPath + "'.");
				return false;
			}
			string bytes = null;
			try
			{
				bytes = sr.ReadToEnd();
			}
			catch(Exception e)
			{
				sr.Close();
                Debug.Error("Failed to read resource database file '" + xmlPath + "'. Exception : " + e.Message);
				return false;
			}
			sr.Close();
			
			UTF8Encoding encoding = new UTF8Encoding();
			byte[] bytesArray = encoding.GetBytes(bytes);
			
			MemoryStream stream = new MemoryStream(bytesArray);
			XmlSerializer ser = new XmlSerializer(typeof(SerializableResourceDatabase));
			// The as cast yields null when the XML root is not a SerializableResourceDatabase.
			SerializableResourceDatabase data =  ser.Deserialize(stream) as SerializableResourceDatabase;

			// Replaces the current maps rather than merging into them.
			FromSerializableData(data);
			
			return true;
		}

		public bool LoadBundleInfoFromXMLFile(string xmlPath)
		{
			StreamReader sr = File.OpenText(xmlPath);
			if (sr == null)
			{
                Debug.Error("Failed to open resource database bundle info file '" + xmlPath + "'.");
				return false;
			}
			string bytes = null;
			try
			{
				bytes = sr.ReadToEnd();
			}
			catch(Exception e)
			{
				sr.Close();
                Debug.Error("Failed to read resource database file bundle info'" + xmlPath + "'. Exception : " + e.Message);
				return false;
			}
			sr.Close();
			
			UTF8Encoding encoding = new UTF8Encoding();
			byte[] bytesArray = encoding.GetBytes(bytes);
			
			MemoryStream stream = new MemoryStream(bytesArray);
			XmlSerializer ser = new XmlSerializer(typeof(SerializableBundleInfo));
			SerializableBundleInfo data =  ser.Deserialize(stream) as SerializableBundleInfo;
			
			FromSerializableBundleInfoData(data);
			
			return true;
		}

		/// <summary>
		/// Convert this database to serializable data.
		/// </summary>
		/// <returns>Returns the serializable data.</returns>
		public SerializableResourceDatabase ToSerializableData()
		{
			SerializableResourceDatabase data = ScriptableObject.CreateInstance<SerializableResourceDatabase>();
			
			// assets to bundles
			data.AssetsToBundles = new SerializableResourceDatabase.AssetToBundle[m_MapAssetToBundle.Count];
			// Array elements are written field by field without being constructed, which works
			// only if AssetToBundle, SceneToBundle and BundleDependency are value types.
			int nIndex = 0;
			foreach (var item in m_MapAssetToBundle)
			{
				data.AssetsToBundles[nIndex].AssetPath = item.Key;
				data.AssetsToBundles[nIndex].BundleName = item.Value;
				++nIndex;
			}
			// scenes to bundles
			data.ScenesToBundles = new SerializableResourceDatabase.SceneToBundle[m_MapSceneToBundle.Count];
			nIndex = 0;
			foreach (var item in m_MapSceneToBundle)
			{
				data.ScenesToBundles[nIndex].SceneName = item.Key;
				data.ScenesToBundles[nIndex].BundleName = item.Value;
				++nIndex;
			}
			
			// bundle dependencies
			data.BundleDependencies = new SerializableResourceDatabase.BundleDependency[m_MapBundleDependencies.Count];
			nIndex = 0;
			foreach (var item in m_MapBundleDependencies)
			{
				data.BundleDependencies[nIndex].BundleName = item.Key;
				// Each dependency set is flattened into an array of exactly its size; for example,
				// the set {a, b} becomes a two-element array.
				data.BundleDependencies[nIndex].DependentBundleNames = new string[item.Value.Count];
				int nDependentIndex = 0;
				foreach (var dependentBundleName in item.Value)
				{
					data.BundleDependencies[nIndex].DependentBundleNames[nDependentIndex] = dependentBundleName;
					++nDependentIndex;
				}
				++nIndex;
			}
			
			return data;
		}

		public SerializableBundleInfo ToSerializableBundleInfo()
		{
			SerializableBundleInfo data = ScriptableObject.CreateInstance<SerializableBundleInfo>();
						
			// bundle infos
			data.BundleInfos = new SerializableBundleInfo.BundleInfo[m_BundleInfos.Count];
			// Elements are copied in list order, so the order survives a save and load.
			for(int i=0;i<m_BundleInfos.Count;++i)
			{
				data.BundleInfos[i] = m_BundleInfos[i];
			}


			return data;
		}

		/// <summary>
		/// Load database content from serialized data.
		/// </summary>
		/// <param name="data">Serialized data.</param>
		public void FromSerializableData(SerializableResourceDatabase data)
		{
			// Each map is cleared before it is refilled. A repeated AssetPath or SceneName in the
			// data makes Add throw ArgumentException, which leaves the maps partly filled.
			m_MapAssetToBundle.Clear();
			for (int i = 0; i < data.AssetsToBundles.Length; ++i)
			{
				m_MapAssetToBundle.Add(data.AssetsToBundles[i].AssetPath, data.AssetsToBundles[i].BundleName);
			}
			m_MapSceneToBundle.Clear();
			for (int i = 0; i < data.ScenesToBundles.Length; ++i)
			{
				m_MapSceneToBundle.Add(data.ScenesToBundles[i].SceneName, data.ScenesToBundles[i].BundleName);
			}
			
			m_MapBundleDependencies.Clear();
			for (int i = 0; i < data.BundleDependencies.Length; ++i)
			{
				// The HashSet drops repeated names; for example, [a, a, b] becomes {a, b}.
				HashSet<string> dependentBundles = new HashSet<string>();
				for (int j = 0; j < data.BundleDependencies[i].DependentBundleNames.Length; ++j)
				{
					dependentBundles.Add(data.BundleDependencies[i].DependentBundleNames[j]);
				}
				m_MapBundleDependencies.Add(data.BundleDependencies[i].BundleName, dependentBundles);
			}
		}


		/// <summary>
		/// Load database content from serialized data.
		/// </summary>
		/// <param name="data">Serialized data.</param>
		public void FromSerializableBundleInfoData(SerializableBundleInfo data)
		{
			// Replaces the list with the deserialized entries, in their stored order.
			m_BundleInfos.Clear();
			for (int i = 0; i < data.BundleInfos.Length; ++i)
			{
				m_BundleInfos.Add(data.BundleInfos[i]);
			}
		}
	}
}
