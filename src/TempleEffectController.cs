/*
 * Switches a temple's two effect objects according to temple status. OnActorInSight applies the
 * status BookSys last stored for the scene's country, but only when the seen actor belongs to that
 * country. Pushed updates arrive through ChangeTempleEffect from TempleEffectComponent, and
 * OnActorOutSight hides both effects.
 */
using CyteTia;
public class TempleEffectController : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject GoodEffect;
    public UnityEngine.GameObject BadEffect;

    void OnDestroy()
    {
        GoodEffect = null;
        BadEffect = null;

    }

    public void OnActorInSight(CyteTia.SceneActor actor)
    {
        CyteTia.ISceneMgr sceneMgr = CyteTia.Framework.GameKernel.Get(EServiceType.SceneMgr) as CyteTia.ISceneMgr;
        if(sceneMgr != null)
        {

            int countryId = sceneMgr.GetSceneCountryID();
            int actorCountryId = (int)actor.GetCountryId();
            // An actor from a country other than the scene's leaves the effects as they are.
            if(countryId != actorCountryId)
            {
                return;
            }

            CyteTia.IBookSys bookSys = CyteTia.Framework.GameKernel.Get(EServiceType.BookSys) as CyteTia.IBookSys;
            if(bookSys != null)
            {
                int status = bookSys.GetTempleStatus(countryId);
                CyteTia.NPCActor npcActor = actor as CyteTia.NPCActor;
                ChangeTempleEffect(status);
            }
        }
    }

    public void OnActorOutSight()
    {
        if (GoodEffect != null)
        {
            GoodEffect.SetActive(false);
        }
        if (BadEffect != null)
        {
            BadEffect.SetActive(false);
        }
    }

    /// <summary>
    /// NO shows only BadEffect, END_SUCCESS shows only GoodEffect, and ING or any unknown value
    /// hides both. An effect object that is not assigned is skipped.
    /// </summary>
    public void ChangeTempleEffect(int status)
    {
        switch (status)
        {
            case (int)net.ENMtoujingStatus.ENM_NPCTOUJING_NO:
                {
                    if (GoodEffect != null)
                    {
                        GoodEffect.SetActive(false);
                    }
                    if (BadEffect != null)
                    {
                        BadEffect.SetActive(true);
                    }
                }
                break;
            case (int)net.ENMtoujingStatus.ENM_NPCTOUJING_END_SUCCESS:
                {
                    if (GoodEffect != null)
                    {
                        GoodEffect.SetActive(true);
                    }
                    if (BadEffect != null)
                    {
                        BadEffect.SetActive(false);
                    }
                }
                break;
            case (int)net.ENMtoujingStatus.ENM_NPCTOUJING_ING:
            default:
                {
                     if (GoodEffect != null)
                        {
                            GoodEffect.SetActive(false);
                        }
                        if (BadEffect != null)
                        {
                            BadEffect.SetActive(false);
                        }
                }
                break;

        }

    }
}
