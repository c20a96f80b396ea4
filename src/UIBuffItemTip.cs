/*
 * Shows a buff's name, remaining time and description in a tip panel. Assigning buff fills the
 * labels once, and Update then rewrites the time label each frame while the buff lives and has
 * time left.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;

public class UIBuffItemTip : MonoBehaviour {

	public Text buffTitleLabel;
	public Text buffRemainingTimeLabel;
	public Text buffDescriptionLabel;
	public Image buffIconImg;

	RectTransform mRectTrans;
	GameObject mSelfGo;

	Buff mBuff;
	public Buff buff {
		get { return mBuff; }
		// The setter refreshes the labels at once, so assigning the same buff again also redraws
		// it.
		set {mBuff = value; UpdateInfo(); }
	}

	public RectTransform rectTrans {
		get {
			if (mRectTrans == null)
				mRectTrans = GetComponent<RectTransform> ();
			return mRectTrans;
		}
	}

	public GameObject selfGo {
		get {
			if (mSelfGo == null)
				mSelfGo = gameObject;
			return mSelfGo;
		}
	}

	public void UpdateInfo()
	{
		if (buff == null)
			return;

		buffTitleLabel.text = buff.buffName;
		// A buff with no remaining time shows the permanent label instead of seconds.
		buffRemainingTimeLabel.text = buff.remainingMicroSec > 0f ? string.Format ("{0}秒", buff.remainingSec) : "永久";
		buffDescriptionLabel.text = buff.buffTip;
	}

	void Update()
	{
		// Rebuilt every frame while the buff lives and has time left, e.g. 3725 seconds gives 1時2分5秒; zero hours or
		// minutes are left out.
		if (buff != null && buff.isLiving && buff.remainingMicroSec > 0f) {
			// tm starts as total minutes and is cut to the minutes within the hour once h has been
			// taken out.
			int tm = (int)(buff.remainingSec / 60f);
			int h = (int)(tm / 60f);
			string validTimeValue = string.Empty;
			tm = tm - h * 60;
			int s = buff.remainingSec - h * 3600 - tm * 60;
			if (h > 0)
				validTimeValue += h.ToString () + "時";
			if (tm > 0)
				validTimeValue += tm.ToString () + "分";

			buffRemainingTimeLabel.text = validTimeValue + string.Format ("{0}秒", s);
		}
	}

	void OnDestroy()
	{
		buffTitleLabel = null;
		buffRemainingTimeLabel = null;
		buffDescriptionLabel = null;
		buffIconImg = null;
		mRectTrans = null;
		mSelfGo = null;
	}
}
