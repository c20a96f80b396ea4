/*
 * Base for chat bubbles that size themselves over several frames, so Unity's layout can settle
 * between steps. OnEnable pushes the object far along z, and a derived class then sets bDelayUpte.
 * Update waits two frames and applies width-dependent fitter modes and padding. On the next frame
 * it sets the layout element height and restores z to 10, and on the frame after it anchors the
 * content. GenerateDayPreText gives derived classes a day prefix for timestamps.
 */
using CyteTia.Framework;
using CyteTia;

using DG.Tweening;
using System;
using UnityEngine.UI;
using UnityEngine;
using System.Text;

public class ChatBaseContent : MonoBehaviour
{
	// 聊天内容最大宽度，单位text px
	public const float MAX_CONTENT_TEXT_WIDTH = 317f;
	[UnityEngine.SerializeField]
	public float fContentFitterWidth;
	[UnityEngine.SerializeField]
	public float fContentFitterHeight;
	[UnityEngine.SerializeField]
	public RectTransform ChatTextRect;
	[UnityEngine.SerializeField]
	public ContentSizeFitter ChatTextContentSizeFitter;
	[UnityEngine.SerializeField]
	public VerticalLayoutGroup ChatTextVerticalLayoutGroup;
	[UnityEngine.SerializeField]
	public float fChatContentLayoutOffset = 40f;
	[UnityEngine.SerializeField]
	public RectTransform ChatContent;
	[UnityEngine.SerializeField]
	public LayoutElement layoutElement;
	[UnityEngine.SerializeField]
	public RectTransform ChatContentRootRect;
	[UnityEngine.SerializeField]
	public RectTransform PanelrectRect;

	private string strObjName = string.Empty;
	private bool bShowGameObject = false;
	private bool bDelaySetAnchor = false;
	private bool bDelayLayoutElementUpdate = false;
	protected bool bDelayUpte = false;
	private int nCount = 0;

	protected StringBuilder stringBuilder = new StringBuilder(256);


	void Awake ()
	{
		strObjName = gameObject.name;
		stringBuilder = new StringBuilder(256);
	}

	void OnEnable ()
	{
		// Clears any pending restore from an earlier showing; z stays at 1000000 until the resize
		// sequence sets bShowGameObject again.
		bShowGameObject = false;
		{
			var tPosition = gameObject.transform.localPosition;
			gameObject.transform.localPosition = new Vector3(tPosition.x, tPosition.y, 1000000f);
			tPosition = gameObject.transform.localPosition;
		}
	}

	void Update ()
	{
		if (bShowGameObject)
		{
			var tPosition = gameObject.transform.localPosition;
			gameObject.transform.localPosition = new Vector3(tPosition.x, tPosition.y, 10);
			bShowGameObject = false;
		}

		if (bDelaySetAnchor)
		{
			SetAnchorPos();
			bDelaySetAnchor = false;
		}

		if (bDelayLayoutElementUpdate)
		{
			CalculatePos();
			bDelayLayoutElementUpdate = false;
		}

		// nCount reaches 2 on the second frame after bDelayUpte is set; each later step is flagged
		// here and runs on the following frame.
		if (bDelayUpte)
		{
			nCount++;
			if (nCount > 1)
			{
				SetContentSize();
				bShowGameObject = true;
				nCount = 0;
				bDelayUpte = false;
			}
		}
	}

	private void SetAnchorPos ()
	{
		if (ChatContentRootRect != null)
		{
			var CH = ChatContentRootRect.rect.size.y;
			// Content taller than the panel is anchored and pivoted at the bottom, otherwise at
			// the top, horizontally centred either way.
			if (CH > PanelrectRect.rect.size.y)
			{
				ChatContentRootRect.anchorMax = new Vector2(0.5f, 0f);
				ChatContentRootRect.anchorMin = new Vector2(0.5f, 0f);
				ChatContentRootRect.pivot = new Vector2(0f, 0f);
			}
			else
			{
				ChatContentRootRect.anchorMax = new Vector2(0.5f, 1f);
				ChatContentRootRect.anchorMin = new Vector2(0.5f, 1f);
				ChatContentRootRect.pivot = new Vector2(0f, 1f);
			}
		}
	}

	private void CalculatePos ()
	{
		// For example, content 60 units high with the default offset of 40 gives a preferred
		// height of 100.
		float fElementHeight = ChatContent.rect.height + fChatContentLayoutOffset;
		CalculatePos(fElementHeight);
	}

	private void CalculatePos (float fElementHeight)
	{
		SceneActor sceneact = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
		// With no hero actor or no layout element, nothing is set and the anchor step is never
		// flagged.
		if (sceneact != null && layoutElement != null)
		{
			layoutElement.preferredHeight = fElementHeight;
			if (!string.IsNullOrEmpty(strObjName))
			{
				// Restores the name captured in Awake.
				gameObject.name = strObjName;
			}
			bDelaySetAnchor = true;
		}
	}

	/// <summary>
	/// 根据文字长度来改变文字的宽度，来达到自适应
	/// </summary>
	private void SetContentSize ()
	{
		float tWidth = LayoutUtility.GetPreferredWidth(ChatTextRect);
		// Text up to the limit fits both axes to preferred size, so the bubble shrinks to the
		// text. Wider text keeps the horizontal size from sizeDelta and grows only vertically,
		// with extra top and bottom padding.
		if (tWidth <= MAX_CONTENT_TEXT_WIDTH)
		{
			if (ChatTextContentSizeFitter != null)
			{
				ChatTextContentSizeFitter.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(fContentFitterWidth, fContentFitterHeight);
				ChatTextContentSizeFitter.horizontalFit = ContentSizeFitter.FitMode.PreferredSize;
				ChatTextContentSizeFitter.verticalFit = ContentSizeFitter.FitMode.PreferredSize;
			}
			if (ChatTextVerticalLayoutGroup != null)
			{
				ChatTextVerticalLayoutGroup.padding.left = 20;
				ChatTextVerticalLayoutGroup.padding.right = 45;
				ChatTextVerticalLayoutGroup.padding.top = 0;
				ChatTextVerticalLayoutGroup.padding.bottom = 0;
			}
		}
		else
		{
			if (ChatTextVerticalLayoutGroup != null)
			{
				ChatTextVerticalLayoutGroup.padding.left = 20;
				ChatTextVerticalLayoutGroup.padding.right = 40;
				ChatTextVerticalLayoutGroup.padding.top = 10;
				ChatTextVerticalLayoutGroup.padding.bottom = 10;
			}
			if (ChatTextContentSizeFitter != null)
			{
				ChatTextContentSizeFitter.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(fContentFitterWidth, fContentFitterHeight);
				ChatTextContentSizeFitter.horizontalFit = ContentSizeFitter.FitMode.Unconstrained;
				ChatTextContentSizeFitter.verticalFit = ContentSizeFitter.FitMode.PreferredSize;
			}
		}
		bDelayLayoutElementUpdate = true;
	}

	protected string GenerateDayPreText (DateTime CurDate, DateTime ChatTimeStampDate)
	{
		string strPreText = string.Empty;
		if (CurDate >= ChatTimeStampDate)
		{
			DateTime tDateTimeStart = new DateTime(1970, 1, 1, 0, 0, 0);
			DateTime StartDate = tDateTimeStart;
			TimeSpan PreServerDateSpan = CurDate - StartDate;
			TimeSpan ChatTimeStampDateSpan = ChatTimeStampDate - StartDate;
			// Compares whole days since the epoch, not elapsed hours: day counts 100 and 99 give 1
			// and 昨天 (yesterday), equal counts give 今天 (today), and any gap of two or more gives
			// 前天. A chat time later than CurDate yields an empty string.
			int DayPreInt = PreServerDateSpan.Days - ChatTimeStampDateSpan.Days;
			if (DayPreInt == 1)
			{
				strPreText = "昨天";
			}
			else if (DayPreInt == 0)
			{
				strPreText = "今天";
			}
			else if (DayPreInt > 1)
			{
				strPreText = "前天";
			}
		}
		return strPreText;
	}
}
