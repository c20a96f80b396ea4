/*
 * Drives a guide panel of monks that is fed by a network notification. Start caches services, sets
 * the static Instance and registers for the notify message; OnDestroy unregisters it and resets
 * the static guide flag. The first notification attaches the panel to the function list, wires
 * each monk button to pathfinding, and sets names and head icons. Every notification then updates
 * monk HP. Monk slot i maps to NPC number MONKID_START + i.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using CyteTia;
using CyteTia.Framework;



/// <summary>
/// Serializable so its fields can be set in the Inspector as array elements of SnatchBookUI.
/// </summary>
[Serializable]
public class MonkUI
{
    public GameObject m_gameObject;
    public Button m_button;
    public Image m_HeadIcon;
    public Image m_Blood;
    public Text m_Name;
}


public class SnatchBookUI : MonoBehaviour {

    /// <summary>
    /// Head icons are read by index: 0 for other countries, 1 for a monk at zero HP, and 2 for the
    /// hero's own or an allied country.
    /// </summary>
    [SerializeField]
    public Sprite[] m_SpriteArr;

    [SerializeField]
    public MonkUI[] m_MonkArr;

    [SerializeField]
    public GameObject m_Layout;

    /// <summary>
    /// Base NPC number: slot 2 maps to 11008, both for property lookup and for distribution lookup.
    /// </summary>
    private const int MONKID_START = 11006;

    public static int m_CountryId = 0;

    public static bool m_SnatchBookGuideOpen = false;

    /// <summary>
    /// Set after the first notification, so the one-time setup, including the button listeners,
    /// runs only once.
    /// </summary>
    private bool m_MonkInit = false;


    private static SnatchBookUI _Instance = null;
    /// <summary>
    /// Set in Start; _OnRecvDuoShuData reads it to find the GameObject to attach to the function
    /// list.
    /// </summary>
    public static SnatchBookUI Instance {get { return _Instance;}}
    private INPCManager kNPCManger = null;
    private ICountrySys countrySys = null;
    private SceneActor m_hero = null;


	// Use this for initialization
	void Start ()
    {
        //消息管理
        kNPCManger = (INPCManager)GameKernel.Get(EServiceType.NPCManager);
        countrySys = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
        m_hero = CyteTia.Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
        
        _Instance = this;


        NetworkSys.Instance.RegisterMsgHandler((ushort)net.CMDID.CMDID_NOTIFY_DUO_SHU_DATA, _OnRecvDuoShuData);
       
    }


    //任务接收回调
    private void _SnatchBookTaskAcceptHandle(CyteTia.TaskData taskData)
    {
        switch (taskData.TaskBase.iTaskID)
        {
            case 3005:
            case 3007:
            case 3008:
            case 3009:
            case 3010:
            case 3016:
            {
                     FunclistUI_Stable funList = FunclistUI_Stable.GetFunclistUI();
                    if (funList != null)
                    {
                        funList.HideFunclist();
                    }
            }
            break;
        }
    }

    //任务提交或者任务失败回调
    private void _SnatchBookTaskCommitOrFailedHandle(CyteTia.TaskData taskData)
    {
        switch (taskData.TaskBase.iTaskID)
        {
            case 3005:
            case 3007:
            case 3008:
            case 3009:
            case 3010:
            case 3016:
            {
                   
                  
                    CloseSnatchBookUI();

                    FunclistUI_Stable funList = FunclistUI_Stable.GetFunclistUI();
                    if (funList != null)
                    {
                        funList.ShowFunclist();
                    }
            }
            break;
        }
    }


    private void PoxyFunc(int i, byte country)
    {
        // The lambda captures i and country for each call, so each button keeps its own slot index
        // and the country from the first notification.
        m_MonkArr[i].m_button.onClick.AddListener(() =>
        {
            FindTheWay(i, country);
        });
    }

    private void FindTheWay(int i,byte country)
    {
        IAutoFindPathSys kPathSys = CyteTia.Framework.GameKernel.Get(EServiceType.AutoFindPathSys) as IAutoFindPathSys;
        if (kPathSys != null)
        {

            ITaskSystem sys = CyteTia.Framework.GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
            Dictionary<uint, List<bralevan.ClientMonstorDistrubuteInfo>> dict = sys.GetMonsDistributeInfo();
            List<bralevan.ClientMonstorDistrubuteInfo> pos;
            // Only the first spawn entry is used; with no entry the click does nothing.
            if (dict != null && dict.TryGetValue((uint)(MONKID_START + i), out pos) && pos.Count > 0)
            {
                // Unlike MonsterItem, this passes the entry's map ID and the notified country.
                kPathSys.AutoFindPathAndCombat(pos[0].x,pos[0].z, pos[0].MapID,(eCountryType)country);
            }
        }
    }


    public static void ShowSnarchBookUI()
    {
        IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (uiSys == null)
        {
            return;
        }
        // The load callback is empty, so nothing runs here after the UI loads.
        uiSys.ReqLoadUI(UIID.UIID_SnatchBookGuideUI, delegate (object para, GameObject go)
        {
        });
    }

    //监听回调


    protected void _OnRecvDuoShuData(CyteTia.CSMsgResult result, net.CSPKG msg)
    {
        // Failed messages are ignored without changing the panel.
        if (result != CSMsgResult.NoError)
        {
            return;
        }

        net.CSNotifyDuoShuData notify = msg.stBody.stCSNotifyDuoShuData;
        if (!m_MonkInit)
        {
            GameObject go =  Instance.gameObject;
            FunclistUI_Stable funList = FunclistUI_Stable.GetFunclistUI();
            if (funList != null)
            {
                funList.AttachToFuncList(go);
                funList.ShowSnatchBookGuide(true);
            }

            for (int i = 0; i < m_MonkArr.Length; i++)
            {
                // The country ID comes from the first notification only; later notifications do
                // not rewire the buttons.
                PoxyFunc(i, msg.stBody.stCSNotifyDuoShuData.bCountryID);
                
                bralevan.ClientNpcPropertyInfo NpcInfo = kNPCManger.GetNpcPropertyInfo((uint)(MONKID_START+i));
                if (NpcInfo != null)
                {
                    // Slots with no NPC property keep their default name and icon.
                    SetMonkInfo(m_MonkArr[i], NpcInfo, notify.bCountryID);
                }
            }

            m_MonkInit = true;
        }


        for (int i = 0; i < m_MonkArr.Length; i++)
        {
            // Only the first iGaoSengCnt slots get HP; with a count of 3, slots 3 and up keep
            // their previous fill.
            if(i < notify.iGaoSengCnt)
            {
                SetMonkHp(m_MonkArr[i],notify.aiHpPoint[i]);
            }
        }

    }


    private void SetMonkInfo(MonkUI monkui,bralevan.ClientNpcPropertyInfo info, byte country)
    {
        //设置名字
        monkui.m_Name.text = kNPCManger.GetNpcPropertyString(info.RoleName);

        //对比国家
        CountryRelation kCountryRelation = countrySys.GetCountryRelation();
        // Sprite 2 goes to the hero's own country or an allied one, with the alliance checked
        // using false as its last argument; any other country gets sprite 0.
        if (kCountryRelation.IsAlliance((net.ENMCountryID)m_hero.Attribute.GetByteAttribute((int)eRoleAttr.eRA_country), (net.ENMCountryID)country, false) || m_hero.Attribute.GetByteAttribute((int)eRoleAttr.eRA_country) == country)
        {
            monkui.m_HeadIcon.sprite = m_SpriteArr[2];
        }
        else
        {
            monkui.m_HeadIcon.sprite = m_SpriteArr[0];
        }
    }

    private void SetMonkHp(MonkUI monkui,int value)
    {
        // HP is a percentage; 40 gives a fill of 0.4, and exactly 0 also swaps the icon to sprite
        // 1.
        monkui.m_Blood.fillAmount = (float)value / 100f;
        if(value == 0)
        {
            monkui.m_HeadIcon.sprite = m_SpriteArr[1];
        }
    }



    public void CloseSnatchBookUI()
    {
        IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (uiSys != null)
        {
            // Passes false as the second DestroyUI argument, like the treasury handler in King.
            uiSys.DestroyUI(UIID.UIID_SnatchBookGuideUI, false);
           
        }
    }

    void OnDestroy()
    {

        NetworkSys.Instance.UnRegisterMsgHandler((ushort)net.CMDID.CMDID_NOTIFY_DUO_SHU_DATA, _OnRecvDuoShuData);

        // The static flag outlives the component, so it is reset here.
        m_SnatchBookGuideOpen = false;

        m_SpriteArr = null;
        m_MonkArr = null;
        m_Layout = null;

        kNPCManger = null;
        countrySys = null;
        m_hero = null;
    }
}
