/*
 * Holds every tunable performance value: native-library bit flags, a graphic-quality table, a
 * hardware-level table, FPS thresholds and timers, target frame rates and feature switches.
 * XmlSerializer writes the whole object to an indented UTF-8 XML file in SaveToXMLFile and reads
 * it back in LoadFromXMLFile or LoadFromBytes. Deserialization builds the object through the
 * parameterless constructor first, so the field initializers below act as defaults for any element
 * the XML leaves out. The detector indexes both tables by casting its level enums to int, so entry
 * order carries meaning.
 */
#define YLM_LOG_ERROR_ON

using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Xml.Serialization;

namespace CyteTia
{

[Serializable]
public class PerformanceConfig
{
	/// <summary>
	/// Each flag is a separate bit tested against m_nNativeLibFlags with a bitwise AND, so flags
	/// can be combined: a value of 3 sets both.
	/// </summary>
	public const uint NATIVE_LIB_ENABLE = 1;
	public const uint NATIVE_LIB_ACTOR_ATTRIBUTE = 2;

	public bool m_bEnableAdjustResolution = false;
	/// <summary>
	/// Zero by default, so both native-library tests in the detector come out false unless the XML
	/// sets a bit.
	/// </summary>
	public uint m_nNativeLibFlags = 0;

	public int m_iUnloadAssetsConfig;
	/// <summary>
	/// The detector treats only 0 as off; any other value, or having no config at all, counts as
	/// on.
	/// </summary>
	public int m_iChangeSkinByPrefab;

	/// <summary>
	/// Indexed by (int)eGraphicQualityLevel, with entries ordered from the highest quality down to
	/// the lowest. The detector falls back to the last entry as the lowest setting when an index is
	/// out of range, so the most economical entry must stay at the end.
	/// </summary>
	public GraphicQualitySettings[] m_GraphicQualitySettings = new GraphicQualitySettings[]
	{
		new GraphicQualitySettings(
				new ActorManagementRange(40, 35, 30),												// 玩家角色距离范围
				new ActorManagementRange(35, 30, 25), 												// NPC距离范围

				false,																									// 设置玩家自身是否可见
				35, // 可见红蓝玩家上限 0表示不限制
				30,	 // 可见npc数上限
				3,
				4,
				2,
				2,
				2,
				1,

				50,	// 场景可见最远
				25,	// 场景可见最远预加载
				50,		// 场景0级可见范围
				16,		// 场景1级可见范围
				0,
				0.2f,
				160f	// 场景拉远距离
			),
		// 中配置
		new GraphicQualitySettings(
				new ActorManagementRange(40, 35, 30),												// 玩家角色距离范围
				new ActorManagementRange(35, 30, 25),												// NPC距离范围

				false,																									// 设置玩家自身是否可见
				35, 																										// 可见红蓝玩家上限 0表示不限制
				15,																											// 可见npc数上限
				3,
				3,
				2,
				2,
				1,
				-1,

				35,	// 场景可见最远
				15,	// 场景可见最远预加载
				35,		// 场景0级可见范围
				16,		// 场景1级可见范围
				0,
				0.2f,
				160f // 场景拉远距离
			),

		// 低配置
		new GraphicQualitySettings(
				new ActorManagementRange(40, 35, 30),												// 玩家角色距离范围
				new ActorManagementRange(30, 25, 20), 												// NPC距离范围

				false,																									// 设置玩家自身是否可见
				30,																											// 可见红蓝玩家上限 0表示不限制
				10,																											// 可见npc数上限
				3,
				3,
				2,
				1,
				1,
				-1,

				35,	// 场景可见最远
				15,	// 场景可见最远预加载
				35,		// 场景0级可见范围
				10,		// 场景1级可见范围
				0,
				0.2f,
				160f	// 场景拉远距离
			),

		// 极低配置, 单机
		new GraphicQualitySettings(
				new ActorManagementRange(40, 35, 30),												// 玩家角色距离范围
				new ActorManagementRange(30, 25, 20), 												// NPC距离范围

				false,																									// 设置玩家自身是否可见
				20,																											// 可见红蓝玩家上限 0表示不限制
				5,																											// 可见npc数上限
				3,
				3,
				2,
				1,
				-1,
				-1,

				25,	// 场景可见最远
				5,	// 场景可见最远预加载
				25,		// 场景0级可见范围
				5,		// 场景1级可见范围
				1,
				0.2f,
				160f	// 场景拉远距离
			),

		// 极低配置, 多机
		new GraphicQualitySettings(
				new ActorManagementRange(40, 35, 30),												// 玩家角色距离范围
				new ActorManagementRange(30, 25, 20), 												// NPC距离范围

				false,																									// 设置玩家自身是否可见
				10,																											// 可见红蓝玩家上限 0表示不限制
				0,																											// 可见npc数上限
				3,
				3,
				2,
				-1,
				-1,
				-1,

				25,	// 场景可见最远
				5,	// 场景可见最远预加载
				25,		// 场景0级可见范围
				2,		// 场景1级可见范围
				1,
				0.5f,
				100f	// 场景拉远距离 100
			)
	};

	/// <summary>
	/// Indexed by (int)eHardwarePerformanceLevel. GetCurrentHardwareLevelSettings hardcodes 3 as
	/// the bound and index 2 as the fallback, so this array must keep at least three entries. The
	/// entries allow fewer features going down the list.
	/// </summary>
	public HardwareLevelSettings[] m_HardwareLevelSettings =
	{
		new HardwareLevelSettings(
				true,		// 允许开启背景模糊
				true,		// 允许开启高质量水面
				true,		// 允许开启清晰拾取
				true,		// 允许开启光照模型
				1024	// 允许NPC抢救1024M 512M
			),

		new HardwareLevelSettings(
				true,		// 允许开启背景模糊
				true,		// 允许开启高质量水面
				false,		// 允许开启清晰拾取
				true,		// 允许开启光照模型
				512 // 允许NPC抢救
			),

		new HardwareLevelSettings(
				true,		// 允许开启背景模糊
				true,		// 允许开启高质量水面
				false,		// 允许开启清晰拾取	
				false,		// 允许开启光照模型
				512 // 允许NPC抢救
			),
	};

	public float m_fNormalFPSThreshold = 20;		// 普通帧速阈值，单位fps.
	public float m_fLowFPSThreshold = 15;				// 低帧速阈值，低于此帧速会显示优化提示.

	public float m_fTimePauseDetectFPSAfterSceneChanged = 10;	// 场景加载完成后，暂时性FPS检测.

	public float m_fTimeIncreasingQualityInterval = 60;						// 无卡顿情况下提高画面质量的等待时间，单位：秒
	public float m_fTimeIncreasingQualityIntervalCountryWar = 300;	// 国战下无卡顿情况下提高画面质量的等待时间，单位：秒

	public bool m_bResetIncreasingQualityIntervalCountryWar = true;	// 解决重置时间不正确的bug(默认正确)

	public float m_fTimeLastInputInterval = 90;	// 超过该时间没有输入，强制更改为低画质.

	public float m_fMinScreenBrightness = 80.0f;	  // 屏幕最低亮度
	public float m_fSleepScreenBrightness = 64.0f;  // 进入睡眠模式后的屏幕亮度

	/// <summary>
	/// UpdateCurTargetFrame assigns these to Application.targetFrameRate in priority order: sleep
	/// first, then rest mode, then staff privilege, then normal.
	/// </summary>
	public int m_iSleepTargetFrame = 10;           // 进入睡眠模式后的帧数

	public int m_iNormalTargetFrame = 30;        // 正常进行游戏时候的目标帧数

	public int m_iRestModTargetFrame = 15;        // 休息模式的目标帧数

	public int m_iStaffPrivilegeTargetFrame = 300;	  // 官员特权目标帧率

	public int m_iUnloadAnimator = 1;             //  卸载Animator的开关

	public int m_iRecycleActor = 1;              //  卸载Actor的开关

	public int m_iPreLoadText = 1;            // 游戏开始的时候进行预加载的开关

	public int m_iStoryEffectQualityLevel = 1;      // 剧情中的特效品质

	public int m_iLoadTdrFromAssetBundle = 1;				// 加载tdr是否使用AssetBundle，默认使用

	/// <summary>
	/// XmlSerializer needs a public parameterless constructor; it creates the instance here, then
	/// overwrites only the fields present in the XML.
	/// </summary>
	public PerformanceConfig()
	{

	}

	/// <summary>
	/// 将当前配置数据存储到XML文件
	/// </summary>
	/// <param name="xmlPath">保存的文件路径及文件名</param>
	/// <returns>
	///								true: 　保存成功; 
	///								false:　 保存失败 
	/// </returns>
	public bool SaveToXMLFile(string xmlPath)
	{
		// The whole document is serialized into memory before the existing file is touched, so a
		// serialization exception leaves any old file in place.
		MemoryStream stream = new MemoryStream();
		XmlSerializer serializer = new XmlSerializer(typeof(PerformanceConfig));
		XmlTextWriter xmlWriter = new XmlTextWriter(stream, System.Text.Encoding.UTF8);
		xmlWriter.Formatting = Formatting.Indented;
		xmlWriter.Indentation = 4;
		serializer.Serialize(xmlWriter, this);

		// BaseStream is the MemoryStream the writer was built on, now holding the complete UTF-8
		// bytes.
		stream = (MemoryStream)xmlWriter.BaseStream;

		if (stream == null)
			return false;

		UTF8Encoding encoding = new UTF8Encoding();
		String xmlString = encoding.GetString(stream.ToArray());

		// Any existing file is deleted first, so the new text replaces it entirely instead of
		// being merged with it.
		FileInfo fileInfo = new FileInfo(xmlPath);
		if (fileInfo.Exists == true)
			fileInfo.Delete();

		StreamWriter streamWriter = fileInfo.CreateText();
		if (streamWriter == null)
			return false;

		// Only the write is guarded; an exception here closes the writer, logs the error and
		// returns false. Exceptions from serialization, Delete or CreateText are not caught and
		// reach the caller.
		try
		{
			streamWriter.Write(xmlString);
		}
		catch (Exception e)
		{
			streamWriter.Close();

			Debug.Error("Fail to write performance config XML: " + xmlPath + ". " + "Exception : " + e.Message);
			return false;
		}

		// Close flushes the buffered text to disk; without it the file could be left empty or cut
		// short.
		streamWriter.Close();

		return true;
	}

	/// <summary>
	/// 从XML文件加载数据
	/// </summary>
	/// <param name="xmlPath">保存的文件路径及文件名</param>
	/// <returns>
	///								PerformanceConfig类实例
	/// </returns>
	public static PerformanceConfig LoadFromXMLFile(string xmlPath)
	{
		// load file
		StreamReader streamReader = File.OpenText(xmlPath);
		if (streamReader == null)
			return null;

		String xmlString;

		// Only the read is guarded; on failure the reader is closed, the error is logged and null
		// is returned.
		try
		{
			xmlString = streamReader.ReadToEnd();
		}
		catch (Exception e)
		{
			streamReader.Close();

			Debug.Error("Fail to read performance config XML: " + xmlPath + ". " + "Exception : " + e.Message);
			return null;
		}

		streamReader.Close();

		// The text is encoded back to UTF-8 bytes so the serializer can read it from a stream.
		// Malformed XML makes Deserialize throw InvalidOperationException, which this method does
		// not catch.
		UTF8Encoding encoding = new UTF8Encoding();
		byte[] byteArray = encoding.GetBytes(xmlString);
		MemoryStream memStream = new MemoryStream(byteArray);

		// deserialize 
		XmlSerializer serializer = new XmlSerializer(typeof(PerformanceConfig));
		PerformanceConfig instance = (PerformanceConfig)serializer.Deserialize(memStream);

		return instance;
	}

	public static PerformanceConfig LoadFromBytes(byte[] byteArray)
	{
		MemoryStream memStream = new MemoryStream(byteArray);

		// deserialize 
		XmlSerializer serializer = new XmlSerializer(typeof(PerformanceConfig));
		PerformanceConfig instance = (PerformanceConfig)serializer.Deserialize(memStream);

		return instance;
	}
}

}	// namespace CyteTia
