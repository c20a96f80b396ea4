/*
 * Fills paired name/value Text slots from an attribute list, tints them by an active flag, and
 * hides every slot past the last filled entry.
 */
using UnityEngine;
using UnityEngine.UI;
using pelnelix;

namespace CyteTia
{
	public class EnhanceAttribute : MonoBehaviour 
	{
		public Text[]	m_attributeName;
		public Text[]	m_attributeValue;

		// Use this for initialization
		void Start () 
		{
		}

		// Update is called once per frame
		void Update () 
		{
		}

		/// <summary>
		/// Slot i shows pair[i], so pair must not hold more filled entries than there are slots.
		/// Nothing changes if either array is missing, the arrays differ in length, pair is null,
		/// or the title manager is absent.
		/// </summary>
		public void SetAttribute(ResAttrPair[] pair, bool actived)
		{
			if (m_attributeName == null || m_attributeValue == null || m_attributeValue.Length != m_attributeName.Length || pair == null)
			{
				return;
			}

			ITitleManager titleManager = Framework.GameKernel.Get<ITitleManager>(EServiceType.TitleManager);
			if (titleManager == null)
			{
				return;
			}

			int index = 0;
			for (index = 0; index < pair.Length; index++)
			{
				ResAttrPair attr = pair[index];
				// A null entry or an AttrID of 0 ends the list. index keeps its value so the next
				// loop hides the slots from there on. Example: with 5 slots and pair {A, B, 0},
				// two slots show and slots 2 to 4 are hidden.
				if (attr == null || attr.AttrID == 0)
					break;

				// The title manager's name wins, and ActorUtility is asked only when it returns
				// nothing.
				string attrName = titleManager.GetPropertyName((EnmResActorAttrType)attr.AttrID);
				if(string.IsNullOrEmpty(attrName)){
                        attrName = ActorUtility.GetAttrNameByAttrID(attr.AttrID); 
				}
				m_attributeName[index].text = attrName;
				m_attributeValue[index].text = attr.AttrValue.ToString();

				m_attributeName[index].gameObject.SetActive(true);
				m_attributeValue[index].gameObject.SetActive(true);

				if (actived)
				{
					m_attributeName[index].color = new Color(126.0f / 255, 213.0f / 255, 245.0f / 255);
					m_attributeValue[index].color = new Color(1f, 1f, 1f);
				}
				else
				{
					m_attributeName[index].color = new Color(156.0f / 255, 156.0f / 255, 156.0f / 255);
					m_attributeValue[index].color = new Color(156.0f / 255, 156.0f / 255, 156.0f / 255);
				}


			}

			for (; index < m_attributeName.Length; index++)
			{
				m_attributeName[index].gameObject.SetActive(false);
				m_attributeValue[index].gameObject.SetActive(false);
			}
		}
	}
}
