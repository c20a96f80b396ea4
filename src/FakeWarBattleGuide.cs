/*
 * Keeps the battle guide's monster panels in step with the fake country war dungeon. Start
 * attaches the object to the function list, finds the FakeCountrWar dungeon through the dungeon
 * manager and subscribes to its death and dispel events; OnDestroy removes both subscriptions.
 * Update polls each monster's HP percent every frame until OnDispelWUdi sets finalbattle. After
 * that, only the entry whose shenshouid is 11010 is polled.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

public class FakeWarBattleGuide : MonoBehaviour
{
    private IDungeonManager mgr;
    private FakeCountrWar kFakeCountrWar;

    /// <summary>
    /// Filled in the inspector. Every loop here indexes all entries, so each slot must be assigned.
    /// </summary>
    public WarBattleGuideMonsterInfo[] shenzhouinfo = new WarBattleGuideMonsterInfo[5];

    /// <summary>
    /// Only OnDispelWUdi sets this, and nothing here clears it, so the switch in Update goes one
    /// way.
    /// </summary>
    private bool finalbattle;

    void Start()
    {
        FunclistUI_Stable ui = FunclistUI_Stable.GetFunclistUI();
        if(null != ui)
        {
            ui.AttachToFuncList(this.gameObject);
        }

        mgr = (IDungeonManager)GameKernel.Get(EServiceType.DungeonManager);

        if(mgr != null)
        {
            kFakeCountrWar = mgr.GetDungeon<FakeCountrWar>(enmDungeonType.eDungeon_FakeCountryWar);
            if (kFakeCountrWar != null)
            {
                kFakeCountrWar.m_OnSHenshouDIeCallback += OnSHenshouDIeCallback;
                kFakeCountrWar.m_OnDispelWUdi += OnDispelWUdi;
            }
        }

        for(int i = 0; i < shenzhouinfo.Length; ++ i)
        {
            if(shenzhouinfo[i].shenshouid == 11010)
            {
                // At start, the 11010 entry gets the effect turned on. OnDispelWUdi turns it off
                // again.
                shenzhouinfo[i].SetCenterMonsterWudiEffect(true);
            }
        }
    }

    void OnDestroy()
    {
        if (kFakeCountrWar != null)
        {
            kFakeCountrWar.m_OnSHenshouDIeCallback -= OnSHenshouDIeCallback;
            kFakeCountrWar.m_OnDispelWUdi -= OnDispelWUdi;
        }
        kFakeCountrWar = null;
        mgr = null;
    }
    /// <summary>
    /// Marks every other entry as MyOccupy, turns off the effect on the 11010 entry and sets all
    /// bars to full. From then on Update refreshes only the 11010 bar.
    /// </summary>
    void OnDispelWUdi()
    {
        finalbattle = true;
        for(int i = 0; i < shenzhouinfo.Length; ++ i)
        {
            if(shenzhouinfo[i].shenshouid != 11010)
            {
                shenzhouinfo[i].UpdateOccupyImg(EnmMonsterOccupyType.MyOccupy);
                shenzhouinfo[i].UpdateMonsterStatus(EnmMonsterOccupyType.MyOccupy);
            }
            else
            {
                shenzhouinfo[i].SetCenterMonsterWudiEffect(false);
            }

            shenzhouinfo[i].UpdateHP(1.0f);
        }
    }
    /// <summary>
    /// Sets matching entries back to Neutral. An ID with no match changes nothing.
    /// </summary>
    void OnSHenshouDIeCallback(uint id)
    {
        for(int i = 0; i < shenzhouinfo.Length; ++ i)
        {
            if(shenzhouinfo[i].shenshouid == id)
            {
                shenzhouinfo[i].UpdateOccupyImg(EnmMonsterOccupyType.Neutral);
                shenzhouinfo[i].UpdateMonsterStatus(EnmMonsterOccupyType.Neutral);
            }
        }
    }

    void Update()
    {
        if (!finalbattle)
        {
            for (int i = 0; i < shenzhouinfo.Length; ++i)
            {
                float percent = kFakeCountrWar.GetShenshouHPPercent((uint)shenzhouinfo[i].shenshouid);
                shenzhouinfo[i].UpdateHP(percent);
            }
        }
        else
        {
            for (int i = 0; i < shenzhouinfo.Length; ++i)
            {
                if (shenzhouinfo[i].shenshouid == 11010)
                {
                    float percent = kFakeCountrWar.GetShenshouHPPercent((uint)shenzhouinfo[i].shenshouid);
                    shenzhouinfo[i].UpdateHP(percent);
                }
            }
        }
    }
}
