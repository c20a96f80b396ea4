/*
 * Shows the hero's silver and bound silver in two labels. They are filled in Start and refreshed
 * whenever any long attribute of the hero changes, through a handler registered in Start and
 * unregistered in OnDestroy. AttachToObject places this bar's prefab onto a given UI object.
 * SyncUISize scales a UI tree by the screen height against a 640-pixel reference.
 */
using UnityEngine;
using System;
using CyteTia;
using UnityEngine.UI;
using net;

public class Silver_SuspendBarUI : MonoBehaviour
{
    public static string PrefabPath = "Resources/UI/Prefabs/SuspendBar/Silver_SuspendBarUI.prefab";

    public Text m_silver;
    public Text m_bindSilver;

    void Start()
    {
        long silver = 0;
        long bindSilver = 0;

        IActorManager mgr = Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager);
        // Without the actor manager or a hero, both labels show the formatted value of 0 and no
        // handler is registered.
        SceneActor hero = mgr == null ? null : mgr.GetHero();
        if (hero != null)
        {
            silver = hero.Attribute.GetLongAttribute((int)ENMActorAttributeLongType.MORE_ATTR_SILVER);
            bindSilver = hero.Attribute.GetLongAttribute((int)ENMActorAttributeLongType.MORE_ATTR_BIND_SILVER);
            hero.Attribute.OnModifyLongAttributeEvent.RegisterHandler(new ActorAttribute.OnModifyLongAttrCallback(OnMoneyValueChange));
        }

        if (m_silver != null)
        {
            m_silver.text = TextUtility.GetSilverStr((int)silver);
        }

        if (m_bindSilver != null)
        {
            m_bindSilver.text = TextUtility.GetSilverStr((int)bindSilver);
        }
    }

    void OnDestroy()
    {
        IActorManager mgr = Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager);
        if (mgr != null)
        {
            SceneActor hero = mgr.GetHero();
            if (hero != null)
            {
                hero.Attribute.OnModifyLongAttributeEvent.UnregisterHandler(new ActorAttribute.OnModifyLongAttrCallback(OnMoneyValueChange));
            }
        }

        m_silver = null;
        m_bindSilver = null;
    }

    void OnMoneyValueChange(int iAttrType, long iOldValue, long iNewValue)
    {
        // Only the two silver attribute types update a label; any other long attribute change is
        // ignored.
        if (iAttrType == (int)ENMActorAttributeLongType.MORE_ATTR_SILVER)
        {
            if (m_silver != null)
            {
                m_silver.text = TextUtility.GetSilverStr((int)iNewValue);
            }
        }
        else if (iAttrType == (int)ENMActorAttributeLongType.MORE_ATTR_BIND_SILVER)
        {
            if (m_bindSilver != null)
            {
                m_bindSilver.text = TextUtility.GetSilverStr((int)iNewValue);
            }
        }
    }

    public static void AttachToObject(GameObject attachObj)
    {
        UI_Utl.AttachPrefabToUIObj(PrefabPath, attachObj);
    }
}




public class SyncUISize : MonoBehaviour
{
    private float ratio = 1.0f;

    void Start()
    {
        // A screen height of 960 gives a ratio of 1.5. Until Start runs the ratio stays 1.0, so
        // earlier calls leave sizes unchanged.
        ratio = (float)Screen.height / 640;
    }

    public void SyncSingleUISize(GameObject ui)
    {
        if (ui == null)
        {
            return;
        }

        RectTransform[] allChildRectTrans = ui.GetComponentsInChildren<RectTransform>(true);
        if (allChildRectTrans.Length > 0)
        {
            foreach (RectTransform child in allChildRectTrans)
            {
                // Covers the root and inactive children. At ratio 1.5, a 100 by 40 rect becomes
                // 150 by 60, and its anchored position is scaled by the same factor.
                child.sizeDelta *= ratio;
                child.anchoredPosition3D *= ratio;
            }
        }

        Text[] allText = ui.GetComponentsInChildren<Text>(true);
        if (allText.Length > 0)
        {
            foreach (Text t in allText)
            {
                float f = (float)ratio * t.fontSize;
                // The scaled font size is truncated: ratio 1.2 on size 17 gives 20.4, which is
                // stored as 20.
                t.fontSize = (int)f;
            }
        }
    }
}
