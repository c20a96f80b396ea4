/*
 * Shows one team-follow button and routes its click to the follow-army system. UpdateUI hides
 * everything, then, if a team exists and is not shielded, shows Summon for the leader, or Follow
 * or Cancel Follow for a member depending on that member's follow-army state. It records the
 * choice in m_BtnType for OnBtnClick. The layout is rebuilt on enable, on team member changes and
 * on game-pad release, and the button is hidden while the pad is pressed.
 */
using UnityEngine;
using CyteTia;
using CyteTia.Framework;

public class UIFollowArmyController : MonoBehaviour
{
    public GameObject btnGo;
    public GameObject followBtnGo;
    public GameObject cancelFollowBtnGo;
    public GameObject summonBtnGo;
    private enum eFollowArmBtnType
    {
        None,
        ReqFollow,
        CancelFollow,
        SummonMembers,
    }
    /// <summary>
    /// Starts as None; early returns in UpdateUI do not reset it, so it keeps the last chosen
    /// action while the button is hidden.
    /// </summary>
    private eFollowArmBtnType m_BtnType;

    void UpdateUI()
    {
        // Everything starts hidden, so each early return below leaves no button visible.
        btnGo.SetActive(false);
        followBtnGo.SetActive(false);
        cancelFollowBtnGo.SetActive(false);
        summonBtnGo.SetActive(false);

        var teamSys = ((ITeamSys)CyteTia.Framework.GameKernel.Get(EServiceType.TeamSys));
        if (teamSys == null)
        {
            return;
        }

        if (teamSys.bTeamShield)
        {
            return;
        }

        if (!teamSys.ifHasTeam)
        {
            return;
        }

        if(teamSys.AmITeamLeader())
        {
            btnGo.SetActive(true);
            followBtnGo.SetActive(false);
            cancelFollowBtnGo.SetActive(false);
            summonBtnGo.SetActive(true);
            m_BtnType = eFollowArmBtnType.SummonMembers;
        }
        else
        {
            var heroMemberInfo = teamSys.GetHeroMemberInfo();
            if (heroMemberInfo == null)
            {
                CyteTia.Debug.Error("There is no heroMemberInfo!");
                return;
            }

            // A state of 1 shows Cancel Follow; any other value shows Follow.
            if (heroMemberInfo.bFollowArmyState == 1)
            {
                btnGo.SetActive(true);
                followBtnGo.SetActive(false);
                cancelFollowBtnGo.SetActive(true);
                summonBtnGo.SetActive(false);
                m_BtnType = eFollowArmBtnType.CancelFollow;
            }
            else
            {
                btnGo.SetActive(true);
                followBtnGo.SetActive(true);
                cancelFollowBtnGo.SetActive(false);
                summonBtnGo.SetActive(false);
                m_BtnType = eFollowArmBtnType.ReqFollow;
            }
        }

        GamePaddle paddle = GamePaddle.Instance();
        // A held game pad overrides the result and hides the container again.
        if(paddle != null && paddle.IsPressing())
        {
            this.btnGo.SetActive(false);
        }
    }

    void OnEnable()
    {
        if (Singleton<TeamSys>.Instance != null)
            Singleton<TeamSys>.Instance.onTeamMemberChangeEvent.RegisterHandler(this.UpdateUI);

        GamePaddle paddle = GamePaddle.Instance();
        if(null != paddle)
        {
            // Removing before adding keeps a single subscription even if OnEnable runs again
            // without OnDisable in between.
            paddle.onPressed -= OnGamePaddlePressed;
            paddle.onPressed += OnGamePaddlePressed;
        }
        UpdateUI();
    }


    void OnDisable()
    {
        if (Singleton<TeamSys>.Instance != null)
            Singleton<TeamSys>.Instance.onTeamMemberChangeEvent.UnregisterHandler(this.UpdateUI);

        GamePaddle paddle = GamePaddle.Instance();
        if (null != paddle)
        {
            paddle.onPressed -= OnGamePaddlePressed;
        }
    }

    private void OnGamePaddlePressed(bool pressed)
    {
        // A press hides the container; a release rebuilds the whole layout instead of just showing
        // it again.
        if(pressed)
        {
            this.btnGo.SetActive(false);
        }
        else
        {
            this.UpdateUI();
        }
    }

    public void OnBtnClick()
    {
        // Acts on the mode recorded by the last UpdateUI call; None does nothing.
        switch (m_BtnType)
        {
            case eFollowArmBtnType.ReqFollow:
                OnReqFollow();
                break;
            case eFollowArmBtnType.CancelFollow:
                OnCancelFollow();
                break;
            case eFollowArmBtnType.SummonMembers:
                OnReqSummonMembers();
                break;
            default:break;
        }
    }

    private void OnReqFollow()
    {
        // Each click handler fetches the follow-army system at click time and logs an error if it
        // is not registered.
        var followArmySys = ((IFollowArmySys)CyteTia.Framework.GameKernel.Get(EServiceType.FollowArmySys));

        if (followArmySys == null)
        {
            CyteTia.Debug.Error("FollowArmySys is null.");
            return;
        }

        followArmySys.ReqFollow();
    }

    private void OnCancelFollow()
    {
        var followArmySys = ((IFollowArmySys)CyteTia.Framework.GameKernel.Get(EServiceType.FollowArmySys));
        if (followArmySys == null)
        {
            CyteTia.Debug.Error("FollowArmySys is null.");
            return;
        }

        followArmySys.CancelFollow();
    }

    private void OnReqSummonMembers()
    {
        var followArmySys = ((IFollowArmySys)CyteTia.Framework.GameKernel.Get(EServiceType.FollowArmySys));
        if (followArmySys == null)
        {
            CyteTia.Debug.Error("FollowArmySys is null.");
            return;
        }

        followArmySys.ReqSummonMembers();
    }
}
