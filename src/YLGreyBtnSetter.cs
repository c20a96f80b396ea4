/*
 * Greys out a UI subtree and can later restore it. SetGreyRecursively walks a Transform and all
 * its descendants depth-first, applying one action to each node. Greying overwrites the colours of
 * Image, Text, GradientColor, Shadow and Outline with fixed grey values and disables Button and
 * Toggle. Before overwriting, it saves the original values per GameObject in a shared dictionary.
 * Restoring reads that saved record back, so a node must be greyed before it can be restored.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UiEffect;

public class YLGreyBtnSetter : MonoBehaviour
{
	/// <summary>
	/// 灰度材质
	/// </summary>
	public Material GreyMaterial;

	private static readonly Color GREY_IMAGE_COLOR            = new Color(0.47058824f, 0.47058824f, 0.47058824f);		// #787878FF
	private static readonly Color GREY_TEXT_ORIG_COLOR        = new Color(0.30980393f, 0.27058825f, 0.21568628f);			// #4F4537FF
	private static readonly Color GREY_TEXT_GRADIENT_TOP_COLOR    = new Color(0.38431373f, 0.3647059f, 0.32156864f);		// #625D52FF
	private static readonly Color GREY_TEXT_GRADIENT_BOTTOM_COLOR = new Color(0.16862746f, 0.15686275f, 0.13725491f);	// #2B2823FF
	private static readonly Color GREY_TEXT_SHADOW_COLOR      = new Color(0, 0, 0, 0.5019608f);						// #00000080
	private static readonly Color GREY_TEXT_OUTLINE_COLOR     = new Color(0, 0, 0, 0.5019608f);						// #00000080

	/// <summary>
	/// 是否置灰
	/// </summary>
	public bool isGrey
	{
		get { return m_bIsGrey; }
		set { m_bIsGrey = value; }
	}

	private bool m_bIsGrey = false;

	/// <summary>
	/// Keyed by GameObject instance ID. Restoring does not remove entries, so a record stays until
	/// the node is greyed again or this component is destroyed.
	/// </summary>
	private Dictionary<int, GameObjectColorInfo> m_dicColorDic = new Dictionary<int, GameObjectColorInfo>();

	// Use this for initialization
	void Start()
	{
	}

	void OnDestroy()
	{
		// 清理资源

		GreyMaterial = null;

		m_dicColorDic = null;
	}

	void SetGameObjectGrey(Transform trans)
	{
		var colorInfo = new GameObjectColorInfo();

		// 如果是UI图片
		var image = trans.GetComponent<Image>();

		if (image != null)
		{
			colorInfo.ImageColor = image.color;

			// A fully transparent image keeps its colour so it stays invisible, but its original
			// colour is still saved for restore.
			if (image.color.a != 0f)
			{
				image.color = GREY_IMAGE_COLOR;
			}
		}

		var text = trans.GetComponent<Text>();
		GradientColor gradientColor;
		Shadow shadow;
		Outline outline;

		if (text != null)
		{
			colorInfo.TextOrigColor = text.color;
			text.color = GREY_TEXT_ORIG_COLOR;


			gradientColor = trans.GetComponent<GradientColor>();

			if (gradientColor != null)
			{
				colorInfo.TextGradientTopColor = gradientColor.colorTop;
				gradientColor.colorTop = GREY_TEXT_GRADIENT_TOP_COLOR;
				colorInfo.TextGradientBottomColor = gradientColor.colorBottom;
				gradientColor.colorBottom = GREY_TEXT_GRADIENT_BOTTOM_COLOR;
			}

			shadow = trans.GetComponent<Shadow>();

			// The exact-type check skips an Outline, which GetComponent<Shadow> can return because
			// Outline derives from Shadow; outlines are handled separately below.
			if (shadow != null && shadow.GetType() == typeof(Shadow))
			{
				colorInfo.TextShadowColor = shadow.effectColor;
				shadow.effectColor = GREY_TEXT_SHADOW_COLOR;
			}

			outline = trans.GetComponent<Outline>();

			if (outline != null)
			{
				colorInfo.TextOutlineColor = outline.effectColor;
				outline.effectColor = GREY_TEXT_OUTLINE_COLOR;
			}
		}

		var btn = trans.GetComponent<Button>();
		ColorBlock cb;

		if (btn != null)
		{
			// ColorBlock is a struct, so it is copied, edited and assigned back for the change to
			// take effect.
			cb = btn.colors;
			colorInfo.ButtonDisableColor = cb.disabledColor;
			// A white disabled tint leaves the grey graphic colours unchanged, and setting
			// interactable to false blocks clicks.
			cb.disabledColor = Color.white;
			btn.colors = cb;
			btn.interactable = false;
		}

		var toggle = trans.GetComponent<Toggle>();

		if (toggle != null)
		{
			cb = toggle.colors;
			colorInfo.ToggleDisableColor = cb.disabledColor;
			cb.disabledColor = Color.white;
			toggle.colors = cb;
			toggle.interactable = false;
		}

		// Greying the same object again replaces its saved record with the values read at that
		// moment.
		int id = trans.gameObject.GetInstanceID();

		if (m_dicColorDic.ContainsKey(id))
		{
			m_dicColorDic[id] = colorInfo;
		}
		else
		{
			m_dicColorDic.Add(id, colorInfo);
		}
	}

	void RestoreGameObjectColor(Transform trans)
	{
		GameObjectColorInfo colorInfo;
		bool isValueExist = m_dicColorDic.TryGetValue(trans.gameObject.GetInstanceID(), out colorInfo);

		// Nodes with no saved record, such as ones never greyed, are left untouched.
		if (isValueExist)
		{
			var image = trans.GetComponent<Image>();

			if (image != null)
			{
				image.color = colorInfo.ImageColor;
			}

			var text = trans.GetComponent<Text>();
			GradientColor gradientColor;
			Shadow shadow;
			Outline outline;

			if (text != null)
			{
				text.color = colorInfo.TextOrigColor;

				gradientColor = trans.GetComponent<GradientColor>();

				if (gradientColor != null)
				{
					gradientColor.colorTop = colorInfo.TextGradientTopColor;
					gradientColor.colorBottom = colorInfo.TextGradientBottomColor;
				}

				shadow = trans.GetComponent<Shadow>();

				if (shadow != null)
				{
					shadow.effectColor = colorInfo.TextShadowColor;
				}

				// Outline is restored after Shadow, so if both lookups return the same Outline,
				// the outline colour is the one that remains.
				outline = trans.GetComponent<Outline>();

				if (outline != null)
				{
					outline.effectColor = colorInfo.TextOutlineColor;
				}
			}

			var btn = trans.GetComponent<Button>();
			ColorBlock cb;

			if (btn != null)
			{
				cb = btn.colors;
				cb.disabledColor = colorInfo.ButtonDisableColor;
				btn.colors = cb;
				// Interactable is set to true whatever its state was before greying.
				btn.interactable = true;
			}

			var toggle = trans.GetComponent<Toggle>();

			if (toggle != null)
			{
				cb = toggle.colors;
				cb.disabledColor = colorInfo.ToggleDisableColor;
				toggle.colors = cb;
				toggle.interactable = true;
			}
		}
	}

	/// <summary>
	/// 递归设置所有子节点置灰
	/// </summary>
	/// <param name="trans"></param>
	/// <param name="bGrey"></param>
	public void SetGreyRecursively(Transform trans, bool bGrey)
	{
		if (bGrey)
		{
			SetGameObjectGrey(trans);
		}
		else
		{
			RestoreGameObjectColor(trans);
		}

		// Enumerating a Transform yields its direct children, so each node is handled before its
		// children (pre-order).
		foreach (Transform item in trans)
		{
			SetGreyRecursively(item, bGrey);
		}
	}
}
