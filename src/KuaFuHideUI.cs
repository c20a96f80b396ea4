/*
 * Hides its GameObject during certain battles and restores it afterwards. Handlers are registered
 * in Start with the war battle system and the hero logic service, and removed in OnDestroy.
 * Entering a battle map whose type is listed, or a KuaFu state change matching an enabled flag,
 * hides the object and remembers whether it was active. Leaving any battle map restores that saved
 * state.
 */
using UnityEngine;

public class KuaFuHideUI : MonoBehaviour 
{
  
	public bool mOpenWorldKuFuHide;
	public bool mKuFuHide;
	/// <summary>
	/// Battle types that trigger hiding; a null or empty array turns off map-based hiding.
	/// </summary>
	public int[] mRelatedBattleTypeHide;   

	/// <summary>
	/// The activeSelf value saved at the first hide, restored by _UndoHideUI.
	/// </summary>
	private bool m_bOrignalShowStatus;

	private bool m_bCurHideFlag;
	
	void Start()	
	{
		if( CyteTia.Framework.Singleton<CyteTia.WarBattleSystem>.Instance!=null )
		{
			CyteTia.Framework.Singleton<CyteTia.WarBattleSystem>.Instance.OnEnterBattleMapEvent.RegisterHandler( OnEnterBattleMap );
			CyteTia.Framework.Singleton<CyteTia.WarBattleSystem>.Instance.OnLeaveBattleMapEvent.RegisterHandler( OnLeaveBattleMap );
		}

		CyteTia.IHeroLogicSys heroLogicSys = CyteTia.Framework.GameKernel.Get<CyteTia.IHeroLogicSys>( EServiceType.HeroLogicSys );
		if( heroLogicSys!=null )
		{
			heroLogicSys.OnHeroEnterOrLeaveKuaFuBattleEvent.RegisterHandler( OnEnterOrLeaveKuaFuBattleState );
		}
	}

	void OnDestroy()
	{
		if( CyteTia.Framework.Singleton<CyteTia.WarBattleSystem>.Instance!=null )
		{
			CyteTia.Framework.Singleton<CyteTia.WarBattleSystem>.Instance.OnEnterBattleMapEvent.UnregisterHandler( OnEnterBattleMap );
			CyteTia.Framework.Singleton<CyteTia.WarBattleSystem>.Instance.OnLeaveBattleMapEvent.UnregisterHandler( OnLeaveBattleMap );
		}

		CyteTia.IHeroLogicSys heroLogicSys = CyteTia.Framework.GameKernel.Get<CyteTia.IHeroLogicSys>( EServiceType.HeroLogicSys );
		if( heroLogicSys!=null )
		{
			heroLogicSys.OnHeroEnterOrLeaveKuaFuBattleEvent.UnregisterHandler( OnEnterOrLeaveKuaFuBattleState );
		}
	}

	void OnEnable()
	{
		// Keeps the object hidden if something else reactivates it during a hide.
		if( m_bCurHideFlag )
		{
			this.gameObject.SetActive( false );
		}
	}

	void _DoHideUI()
	{
		// A second hide is ignored, so the saved status is not overwritten with the already-hidden
		// value of false.
		if( m_bCurHideFlag )return;

		m_bCurHideFlag = true;

		m_bOrignalShowStatus = this.gameObject.activeSelf;
		
		this.gameObject.SetActive( false );	
	}

	void _UndoHideUI()
	{
		if( m_bCurHideFlag )
		{
			m_bCurHideFlag = false;
			this.gameObject.SetActive( m_bOrignalShowStatus );
		}
	}

	void OnEnterBattleMap( int iBattleType, uint uiCur, uint uiPre )
	{
		if( mRelatedBattleTypeHide!=null )
		{
			for( int i=0;i<mRelatedBattleTypeHide.Length;i++ )
			{
				if( mRelatedBattleTypeHide[ i ]==iBattleType )
				{
					this._DoHideUI( );
					break;
				}
			}
		}	
	}

	void OnLeaveBattleMap( int iBattleType, uint uiCur, uint uiPre )
	{
		// Restores on leaving any map, whatever its type.
		this._UndoHideUI( );
	}

	void OnEnterOrLeaveKuaFuBattleState( byte bOld, byte bNew )
	{											
		// New state 1 hides the object when mKuFuHide is set, and new state 2 hides it when
		// mOpenWorldKuFuHide is set. Other values do nothing, so this handler never restores.
		if( mKuFuHide && bNew == 1 )
		{
			_DoHideUI( );
		}
			
		if( mOpenWorldKuFuHide && bNew == 2 )
		{
			_DoHideUI( );
		}
	}

}
