/*
 * Holds designer-edited rows of int, float and string values keyed by EServiceType and serves them
 * through a scene-surviving singleton. Awake publishes the instance and keeps it across scene
 * loads. Start counts rows per service type and logs an error for any type listed more than once.
 * The Get*Value methods scan the list linearly for the first row whose type matches, then index
 * into that row's typed list. A lookup that misses or falls out of range logs an error and returns
 * 0, 0f or null instead of throwing, so callers cannot tell a stored zero from a failure.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CyteTia
{
	public class DataConfCenter : MonoBehaviour 
	{
		[Header("数据配置列表")]
		public List<DataRow> m_CustomDataConfLst;

		/// <summary>
		/// Assigned in Awake and not cleared by OnDestroy; Instance returns null until some
		/// DataConfCenter has woken.
		/// </summary>
		private static DataConfCenter _instance;

		public static DataConfCenter Instance
		{
			get { return _instance;}
		}

		/// <summary>
		/// Filled only by _CheckDuplicateConf and never reset, so running that check twice would
		/// double every count.
		/// </summary>
		private Dictionary< EServiceType , int > m_DicTypeCount = new Dictionary<EServiceType, int>();

		void Awake()
		{
			_instance = this;

			// Keeps both this object and its hierarchy root alive across scene loads, so the
			// configuration and the Instance reference survive scene changes.
			DontDestroyOnLoad(this);
			if (this.transform.root != null) {
				DontDestroyOnLoad (this.transform.root.gameObject);
			}
		}


		void Start()
		{
			_CheckDuplicateConf ();
		}

		private void _CheckDuplicateConf()
		{
			for (int i = 0; i < m_CustomDataConfLst.Count; ++i)
			{
				int count;
				EServiceType serviceType = m_CustomDataConfLst [i].m_SysType;
				if (m_DicTypeCount.TryGetValue (serviceType, out count))
				{
					m_DicTypeCount [serviceType] = count + 1;
				} else {
					m_DicTypeCount.Add (serviceType, 1);
				}
			}

			// Steps through enum values by integer from PerformanceDetector while below 112; a
			// duplicated type outside that span is counted but not reported.
			for ( EServiceType serviceType =  EServiceType.PerformanceDetector; (int)serviceType < 112 ; ++serviceType )
			{
				int count;

				if ( m_DicTypeCount.TryGetValue( serviceType , out count )
				    && count > 1 )
				{
					Debug.Error ("DataConfCenter配置重復 : {0} , 出現{1}次", serviceType.ToString(), count);
				}
			}
		}


		public int GetIntValue( EServiceType sysType , int index = 0 )
		{
			// Only the first row with a matching type is read and later duplicates are ignored,
			// which is why Start reports duplicates.
			for (int i = 0; i < m_CustomDataConfLst.Count; ++i) {
				if (sysType == m_CustomDataConfLst [i].m_SysType) {
					DataRow dataRow = m_CustomDataConfLst [i];
					// Example: a row holding 3 ints accepts index 0 to 2; index 3 or -1 logs an
					// error and returns 0.
					if ( index < 0 || index >= dataRow.m_lstIntData.Count )
					{
						Debug.Error("index超出數組範圍！ sysType : {0}  index : {1}" , sysType.ToString() , index );
						return 0;
					}
					return dataRow.m_lstIntData [index].value;
				}
			}

			Debug.Error("未找到數據： sysType : {0}  index : {1}" , sysType.ToString() , index );
			return 0;
		}

		public float GetFloatValue( EServiceType sysType , int index )
		{
			for (int i = 0; i < m_CustomDataConfLst.Count; ++i) {
				if (sysType == m_CustomDataConfLst [i].m_SysType) {
					DataRow dataRow = m_CustomDataConfLst [i];
					if ( index < 0 || index >= dataRow.m_lstFloatData.Count )
					{
						Debug.Error("index超出數組範圍！  sysType : {0}  index : {1}" , sysType.ToString() , index );
						return 0.0f;
					}
					return dataRow.m_lstFloatData [index].value;
				}
			}

			Debug.Error("未找到數據： sysType : {0}  index : {1}" , sysType.ToString() , index );
			return 0.0f;
		}

		public string GetStringValue( EServiceType sysType , int index )
		{
			for (int i = 0; i < m_CustomDataConfLst.Count; ++i) {
				if (sysType == m_CustomDataConfLst [i].m_SysType) {
					DataRow dataRow = m_CustomDataConfLst [i];
					if ( index < 0 || index >= dataRow.m_lstStringData.Count )
					{
						Debug.Error("index超出數組範圍！  sysType : {0}  index : {1}" , sysType.ToString() , index );
						return null;
					}
					return dataRow.m_lstStringData [index].value;
				}
			}

			Debug.Error("未找到數據： sysType : {0}  index : {1}" , sysType.ToString() , index );
			return null;
		}

		/// <summary>
		/// Not serializable itself; the concrete non-generic subclasses below carry [Serializable]
		/// so the Inspector can store lists of them.
		/// </summary>
		public class DataItem<_T>
		{
			[Header("描述信息:")]
			public string Description; //數據描述

			[Header("值")]
			public _T value;		//數據
		}

		[System.Serializable]
		public class DataItemInt : DataItem< int >
		{
			
		}

		[System.Serializable]
		public class DataItemFloat : DataItem< float >
		{
			
		}

		[System.Serializable]
		public class DataItemString : DataItem< string >
		{

		}


		[System.Serializable]
		public class DataRow
		{
			[Header("数据归属系统")]
			public EServiceType m_SysType;

			[Header("int（整数）数据列表")]
			public List<DataItemInt> m_lstIntData;

			[Header("float（浮点数）数据列表")]
			public List<DataItemFloat> m_lstFloatData;

			[Header("string（字符串）数据列表")]
			public List<DataItemString> m_lstStringData;
		}

		void OnDestroy()
		{
			if ( m_CustomDataConfLst != null )
			{
				for ( int i = 0 ; i < m_CustomDataConfLst.Count ; ++i )
				{
					m_CustomDataConfLst[ i ] = null;
				}
				m_CustomDataConfLst = null;
			}
		}

	}

}
