/*
 * Base for MonoBehaviour pages refreshed by a selected category id.
 */
using UnityEngine;

namespace CyteTia
{
    public abstract class SpecialPage : MonoBehaviour
	{
        public abstract void UpdateSpecialCategory(int iCategoryID);
	}
}
