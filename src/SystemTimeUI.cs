/*
 * Shows a status bar with network delay, a connection icon and a clock, refreshed from Update
 * every half second instead of every frame. The send delay on the game server connection picks one
 * of three signal sprites from a Wi-Fi set or a mobile set, and a free-flow label is switched on
 * or off alongside. Hour and minute texts come from a shared static cache of zero-padded strings
 * filled by InitDic. They are rewritten only when their value changes.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;
using Apollo;
using System.Collections.Generic;

public class SystemTimeUI : MonoBehaviour
{

    /// <summary>
    /// Signal sprites are indexed by quality, 0 worst to 2 best, so each network array needs at
    /// least three entries. The battery array needs four, one per quarter of capacity.
    /// </summary>
    public Sprite[] m_NetSpriteArr;
    public Sprite[] m_MobileNetSpriteArr;
    public Sprite[] m_BatterySpriteArr;

    public Text m_NetText;
    public Text m_BatteryText;

    public Image m_NetStatus;
    public Image m_BatteryStatus;
    public GameObject m_mllTextGo;

    private float m_updateTimeInterval = 0.5f;
    private float m_lastedTime = 0.0f;

    /// <summary>
    /// Static, so it outlives instances and is shared by every caller of IntToStrForTime.
    /// </summary>
    public static Dictionary<int, string> m_dicIntToStr = new Dictionary<int, string>();
    public static void InitDic()
    {
        // Fills 0 to 60 inclusive: 7 becomes "07" and 45 stays "45". The TryGetValue check lets a
        // later instance's Start run this again without Add throwing on keys already present.
        for(int i = 0; i <= 60; ++i)
        {
            string s = null;
            if (!m_dicIntToStr.TryGetValue(i, out s))
            {
                if (i >= 10 )
                {
                    m_dicIntToStr.Add( i ,i.ToString() );
                }
                else
                {
                    m_dicIntToStr.Add(i, "0" + i.ToString());
                }
            }
        }
    }

    public Text m_TimeTextHour;
    public Text m_TimeTextMin;
    private int m_LastHourRec = 0;
    private int m_LastMinRec = 0;
    CyteTia.INetworkSys netSys;

    // Use this for initialization
    void Start()
    {
        // Reparents under the function list UI when it exists. The one-argument SetParent keeps
        // the current world position.
        if (FunclistUI_Stable.GetFunclistUI() != null)
        {
            this.transform.SetParent(FunclistUI_Stable.GetFunclistUI().transform);
        }

        netSys = CyteTia.Framework.GameKernel.Get<CyteTia.INetworkSys>(EServiceType.NetworkSys);
        InitDic();
    }

    // Update is called once per frame
    void Update()
    {
        // Both blocks below share one timer. The network block runs first, then the second block
        // resets the timer and updates the clock, so each fires once per interval of just over 0.5
        // seconds.
        m_lastedTime += Time.deltaTime;

        if (m_lastedTime > m_updateTimeInterval)
        {
            // Milliseconds of send delay, shown as raw text and used to pick the sprite.
            int iSecSendDelay = netSys.GetSendTimeOffsetmSec(CyteTia.eYlmConnectorType.GameSvr);

            m_NetText.text = iSecSendDelay.ToString();
            _UpdateNetStatus(iSecSendDelay);
        }

        if (m_lastedTime > m_updateTimeInterval)
        {
            m_lastedTime = 0.0f;
            _UpdateTime();
        }
    }

    private void _UpdateNetStatus(int iSecDelay)
    {
        NetworkState netState = ApolloNetworkService.Instance.GetNetworkState();
        Sprite[] SpriteArr = null;

        // Any network state other than Wi-Fi uses the mobile set.
        if (netState == NetworkState.ReachableViaWiFi)
        {
            SpriteArr = m_NetSpriteArr;
        }
        else
        {
            SpriteArr = m_MobileNetSpriteArr;
        }
        // Example: 150 ms picks index 2, 350 ms picks index 1, and 500 ms or more picks index 0.
        if (iSecDelay < 200)
        {
            m_NetStatus.sprite = SpriteArr[2];
        }
        else if (iSecDelay < 500)
        {
            m_NetStatus.sprite = SpriteArr[1];
        }
        else
        {
            m_NetStatus.sprite = SpriteArr[0];
        }
        if (FreeFlowMgr.Instance.isUsingFreeFlow)
        {
            m_mllTextGo.SetActive(true);
        }
        else
        {
            m_mllTextGo.SetActive(false);
        }
    }

    /// <summary>
    /// Maps battery capacity to four sprites: 10 picks 0, 30 picks 1, 60 picks 2, and 80 or more
    /// picks 3. The unreadable case of -1 shows a fixed message and also falls into the lowest
    /// sprite.
    /// </summary>
    private void _UpdateBatteryStatus()
    {
        int iBatteryLevel = GetBatteryLevel();
        if (iBatteryLevel == -1)
        {
            m_BatteryText.text = "無法讀取";
        }
        else
        {
            m_BatteryText.text = iBatteryLevel.ToString();
        }

        if (iBatteryLevel < 25)
        {
            m_BatteryStatus.sprite = m_BatterySpriteArr[0];
        }
        else if (iBatteryLevel < 50)
        {
            m_BatteryStatus.sprite = m_BatterySpriteArr[1];
        }
        else if (iBatteryLevel < 75)
        {
            m_BatteryStatus.sprite = m_BatterySpriteArr[2];
        }
        else
        {
            m_BatteryStatus.sprite = m_BatterySpriteArr[3];
        }
    }

    private void _UpdateTime()
    {
        System.DateTime nowTime = System.DateTime.Now;
        // A field is rewritten only when its value changed since the last write. The null checks
        // let either text be left unassigned.
        if (m_TimeTextHour != null && nowTime.Hour != m_LastHourRec)
        {
            m_TimeTextHour.text = SystemTimeUI.IntToStrForTime(nowTime.Hour);
            m_LastHourRec = nowTime.Hour;
        }
        if (m_TimeTextMin != null && nowTime.Minute != m_LastMinRec)
        {
            m_TimeTextMin.text = SystemTimeUI.IntToStrForTime(nowTime.Minute);
            m_LastMinRec = nowTime.Minute;
        }
    }
    /// <summary>
    /// Returns the cached string, or on a miss builds one with the same padding and caches it, so
    /// values outside 0 to 60 are added on first use.
    /// </summary>
    static public string IntToStrForTime(int i)
    {
        string s = null;
        if (m_dicIntToStr.TryGetValue(i, out s))
        {
            return s;
        }
        else
        {
            if (i >= 10)
            {
                s = i.ToString();
            }
            else
            {
                s = "0" + i.ToString();
            }
            m_dicIntToStr.Add(i, s);
            return s;
        }
    }

    private int GetBatteryLevel()
    {
        try
        {
            // Reads a system file and parses it as an integer. int.Parse accepts leading or
            // trailing whitespace, such as a newline.
            string sBatteryContent = System.IO.File.ReadAllText("/sys/class/power_supply/battery/capacity");
            int iBattery = int.Parse(sBatteryContent);
            return iBattery;
        }
        catch (System.Exception)
        {
        }

        // Any failure, from a missing file to text that does not parse, ends here as -1.
        return -1;
    }

    /// <summary>
    /// Clears the array slots and fields, so this component no longer references the sprites or UI
    /// objects.
    /// </summary>
    private void OnDestroy()
    {
        if (m_NetSpriteArr != null)
        {
            for (int i = 0; i < m_NetSpriteArr.Length; i++)
            {
                m_NetSpriteArr[i] = null;
            }

            m_NetSpriteArr = null;
        }

        if (m_MobileNetSpriteArr != null)
        {
            for (int i = 0; i < m_MobileNetSpriteArr.Length; i++)
            {
                m_MobileNetSpriteArr[i] = null;
            }

            m_MobileNetSpriteArr = null;
        }

        if (m_BatterySpriteArr != null)
        {
            for (int i = 0; i < m_BatterySpriteArr.Length; i++)
            {
                m_BatterySpriteArr[i] = null;
            }

            m_BatterySpriteArr = null;
        }


        m_NetText = null;
        m_BatteryText = null;

        m_NetStatus = null;
        m_BatteryStatus = null;
        m_mllTextGo = null;

        m_TimeTextHour = null;
        m_TimeTextMin = null;
    }
}
