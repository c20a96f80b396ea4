/*
 * Plays UI sounds through the audio manager for button clicks and toggle changes. Each case, click
 * or toggle on versus toggle off, uses its SoundEvent name when that name is not empty and
 * otherwise its numeric EnmSoundId, where None means silence. TogglePlay keeps the last state it
 * saw, seeded from the Toggle's isOn on first use. It plays the on sound only when switching to on
 * from a state that is not on; every other call records off and plays the off sound.
 */
using UnityEngine;
using CyteTia;
using UnityEngine.UI;

public class ylmPlaySound : MonoBehaviour
{
    /// <summary>
    /// Each entry's numeric value is passed straight to AudioManager.PlayEvent, so entries must
    /// keep their positions. None is 0 and each later value matches its suffix, for example
    /// SoundId_Back_12 is 12.
    /// </summary>
    public enum EnmSoundId
    {
        None = 0,
        SoundId_GeneralClick_1,
        SoundId_ChangeTable_2,
        SoundId_CloseCancle_3,
        SoundId_ExpandCollapse_4,
        SoundId_SlidePage_5,
        SoundId_Mount_6,
        SoundId_Dismount_7,
        SoundId_Rolelogin_8,
        SoundId_Delete_9,       //删除角色
        SoundId_Login_10,       //登录游戏点击
        SoundId_Entergame_11,       //进入游戏点击
        SoundId_Back_12,		//(返回)按钮
        SoundId_Button2_13,		//button2
        SoundId_Button3_14,		//button3
        SoundId_Button4_15,		//button4
        SoundId_Tick_16,		//(Tick)，打钩，点左边的框框，打钩操作用
        SoundId_EntryFirend_17,
        SoundId_EntryRank_18,
        SoundId_EntryMall_19,
        SoundId_EntryRide_20,
        SoundId_EntryBag_21,
        SoundId_EntrySkill_22,
        SoundId_EntrySetting_23,
        SoundId_EntryEquipment_24,
        SoundId_EntryFuli_25,
        SoundId_TabClass1_26,		//TabClass1
        SoundId_EquipDismantle_27,
        SoundId_EquipPutIn_28,		//装备放入物品栏音效
        SoundId_EquipGetOut_29,		//装备从物品栏放上身上
        SoundId_EquipPutInInlaid_30,		//装备放入镶嵌界面
        SoundId_EquipInlaidSuc_31,		//装备镶嵌成功
        SoundId_EquipUpStarSuc_32,		//装备升星成功
        SoundId_EquipItemHC_33,

        //失败音效
        SoundId_EquipFail_34,
        SoundId_EquipTranferSuc_35,		//装备传承成功
        SoundId_EquipEquipHCSuc_36,		//装备-高昌成功
        SoundId_EquipRemoveStoneSuc_37,	    //宝石摘除音效
        SoundId_GuaJiOn_38,		//挂机开始
        SoundId_GuaJiOff_39,	//挂机结束
        SoundId_DaTiWrong_40,	//答题错音效
        SoundId_DaTiRight_41,	//答题对音效
        SoundId_Gift_42,		//礼包
        SoundId_Activity_43,	//活动
        SoundId_Consignment_44,	//寄售
        SoundId_Family_45,		//家族
        SoundId_Society_46,		//公会
        SoundId_Default_47,
        SoundId_Reserve_48,
        SoundId_Reserve_49,
        SoundId_Reserve_50,
        SoundId_Reserve_51,
        SoundId_Reserve_52,
        SoundId_Reserve_53,
        SoundId_Reserve_54,
        SoundId_Reserve_55,
        SoundId_Reserve_56,
        SoundId_Reserve_57,
        SoundId_Reserve_58,
        SoundId_Reserve_59,
        SoundId_Reserve_60,
        SoundId_LiQuFuli_61,		//领取福利
        SoundId_Reserve_62,
        SoundId_Reserve_63,
        SoundId_Reserve_64,
        SoundId_Reserve_65,
        SoundId_Reserve_66,
        SoundId_Reserve_67,
        SoundId_Reserve_68,
        SoundId_Reserve_69,
        SoundId_Reserve_70,
        SoundId_Reserve_71,
        SoundId_Reserve_72,
        SoundId_Reserve_73,
        SoundId_Reserve_74,
        SoundId_Reserve_75,
        SoundId_Reserve_76,
        SoundId_Reserve_77,
        SoundId_Reserve_78,
        SoundId_Reserve_79,
        SoundId_Reserve_80,
        SoundId_Reserve_81,
        SoundId_ExpFind_82,
        SoundId_Reserve_83,
        SoundId_Reserve_84,
        SoundId_Reserve_85,
        SoundId_Reserve_86,
        SoundId_Reserve_87,
        SoundId_Reserve_88,
        SoundId_Reserve_89,
        SoundId_Reserve_90,
        SoundId_Reserve_91,
        SoundId_Reserve_92,
        SoundId_Reserve_93,
        SoundId_Reserve_94,
        SoundId_Reserve_95,
        SoundId_Reserve_96,
        SoundId_Reserve_97,
        SoundId_Reserve_98,
        SoundId_Reserve_99,
        SoundId_Reserve_100,
    }

    [Header("click 跟toggle true选这个")]
    public EnmSoundId SoundId;
    [Header("toggle false 选这个")]
    public EnmSoundId SoundIdFalse;

    [Header("SoundEvent 名称，指定该项后忽略 SoundId。")]
    public SoundEventProperty SoundEvent;
    [Header("toggle false 的 SoundEvent 名称，指定该项后忽略 SoundIdFalse。")]
    public SoundEventProperty SoundEventFalse;

    private enum EnmToggleState
    {
        None,
        True,
        False,
    }

    void Start()
    {
        InitToggle();
    }

    /// <summary>
    /// Stays None when the Toggle starts off, so the first switch to on still plays the on sound.
    /// </summary>
    private EnmToggleState m_state = EnmToggleState.None;

    //for ui button click event listener.
    public void Play()
    {
        if (!string.IsNullOrEmpty(SoundEvent.Name))
        {
            Play(SoundEvent.Name);
        }
        else if (SoundId != EnmSoundId.None)
        {
            Play((int)SoundId);
        }
    }

    //for Toggle
    public void PlayToggleFalse()
    {
        if (!string.IsNullOrEmpty(SoundEventFalse.Name))
        {
            Play(SoundEventFalse.Name);
        }
        else if (SoundIdFalse != EnmSoundId.None)
        {
            Play((int)SoundIdFalse);
        }
    }

    /// <summary>
    /// Nothing plays when the AudioManager singleton has no instance.
    /// </summary>
    private void Play(int soundid)
    {
        if (CyteTia.Framework.Singleton<AudioManager>.Instance != null)
        {
            CyteTia.Framework.Singleton<AudioManager>.Instance.PlayEvent(soundid);
        }
    }

    private void Play(string soundEvent)
    {
        if (CyteTia.Framework.Singleton<AudioManager>.Instance != null)
        {
            CyteTia.Framework.Singleton<AudioManager>.Instance.PlayEvent(soundEvent, null, net.ENMGender.ENM_GENDER_INVALID, false);
        }
    }

    private void InitToggle()
    {
        // Runs once when a Toggle is found; without one, m_toggle stays null and every call
        // repeats the lookup.
        if (m_toggle == null)
        {
            m_toggle = GetComponent<Toggle>();
            if (m_toggle != null && m_toggle.isOn)
            {
                m_state = EnmToggleState.True;
            }
        }
    }

    /// <summary>
    /// A Toggle event can arrive before Start, so the state is initialised here too. Example: a
    /// toggle that starts on has state True; turning it off records False and plays the off sound,
    /// and turning it back on records True and plays the on sound.
    /// </summary>
    public void TogglePlay(bool toggle)
    {
        InitToggle();
        if (toggle && m_state != EnmToggleState.True)
        {
            m_state = EnmToggleState.True;
            Play();
        }
        else
        {
            m_state = EnmToggleState.False;
            PlayToggleFalse();
        }
    }

    private Toggle m_toggle;
}
