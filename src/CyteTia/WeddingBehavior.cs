/*
 * A low-frequency actor component that watches the distance between its owner and a wedding NPC,
 * and calls the Lua marriage system's ShowWeddingBehavior when the owner crosses its inner or
 * outer radius. Init sets the behaviour type and loads the radii and NPC number. Update finds the
 * NPC, retrying every three seconds, and Check reports each crossing once.
 */
using CyteTia;
using CyteTia.Framework;
using CyteTia.LuaInterface;

namespace CyteTia
{
public class WeddingBehavior : BaseActorComponent
{
	NPCActor weddingTeam;
	int _behaviorType;
	public WeddingBehavior()
	{  
	}
	public override void Initialize()
	{
		m_UpdateType = eUpdateType.LowFreq;
		m_type = eActorComponentType.eWeddingBehavior;
		base.Initialize();
	}
	float acctime;
	/// <summary>
	/// Both thresholds are compared with a squared distance. 200 means a distance of about 14.1
	/// units, and 2000 about 44.7.
	/// </summary>
	int Jdis=200;
	int Jdis1=2000;
	private bool isOut = true;
	private bool isOut1 = true;
	private int NpcID = 11560;
	public override  void Update(float deltaTime)
	{
		if (_behaviorType != 0) {
			if (weddingTeam != null) {
				if (weddingTeam.gameObject != null) {
					Check ();
				} else {
					// Code -2 tells Lua the NPC's game object is gone. Lookup then restarts on the
					// next update.
					weddingTeam = null;
					LuaScriptMgr.Instance.InvokeFunc ("CalrinorCallSysFunc", false, "CalrinorMarriageSystem", "ShowWeddingBehavior", -2, 0);
				}
			} else {
				// While the NPC is missing, elapsed frame time accumulates, and a new lookup is
				// tried once it exceeds 3 seconds.
				acctime += UnityEngine.Time.deltaTime;
				if (acctime > 3) {
					weddingTeam = GameKernel.Get<IActorManager> (EServiceType.ActorManager).GetNpcActorByNpcNumber ((uint)NpcID) as NPCActor; 
					if (weddingTeam != null) {
						if (weddingTeam.gameObject != null) {
							Check ();
						} else {
							weddingTeam = null;
						}
					}
					acctime = 0;
				}
			}
		}
	}
	void Check()
	{ 
		var sqr = (weddingTeam.position - m_OwnerActor.position).sqrMagnitude;	
		// Hysteresis: entry needs sqr < Jdis and exit needs sqr ≥ Jdis1, and between the two
		// nothing is sent. Example: going from sqr 150 to 1000 reports only the entry (code 0);
		// reaching 2500 then reports the exit (code 1).
		if (sqr < Jdis) {
			if (isOut) {
				isOut = false;
				isOut1 = false;
				LuaScriptMgr.Instance.InvokeFunc ("CalrinorCallSysFunc", false, "CalrinorMarriageSystem", "ShowWeddingBehavior", 0, _behaviorType);
			}
		} else if (sqr >= Jdis1) {
			if (!isOut) {
				isOut = true;
				LuaScriptMgr.Instance.InvokeFunc ("CalrinorCallSysFunc", false, "CalrinorMarriageSystem", "ShowWeddingBehavior", 1, _behaviorType);
			}
		}
	}
	/// <summary>
	/// Type 0 drops the NPC and sends code -1. Other types load InnerRadius, OutRadius and
	/// WeddingNpcID from the Lua table; the last two are read only when InnerRadius is present, and
	/// int.Parse throws on non-numeric text.
	/// </summary>
	public void Init(int behaviorType)
	{//0:不发单人广播（别人不附体，自己看不见），1:观看婚礼，2:参与婚礼
		this._behaviorType = behaviorType;
		if (_behaviorType == 0) {
			weddingTeam = null;
			LuaScriptMgr.Instance.InvokeFunc ("CalrinorCallSysFunc", false, "CalrinorMarriageSystem", "ShowWeddingBehavior", -1, 0);
			} else {
			LuaTable data = LuaScriptMgr.Instance.GetLuaTable ("CalrinorMarriageSystem");
			if (data != null) {
				object rs = data ["InnerRadius"];
				if (rs != null) {
					Jdis=int.Parse(rs.ToString());
					rs = data ["OutRadius"];
					Jdis1=int.Parse(rs.ToString());
					rs = data["WeddingNpcID"];
					NpcID= int.Parse(rs.ToString());
				}
			}
		}
	}
	public  override void Reset()
	{
		base.Reset();
	}
}
}
