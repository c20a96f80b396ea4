using UnityEngine;
using UnityEngine.UI;

namespace CyteTia
{
    /// <summary>
    /// Marks an object as disabled: its buttons stop taking clicks and it is drawn grey.
    /// </summary>
    public class GameObjectDisable : MonoBehaviour
    {
        void Start()
        {
            foreach (Button button in GetComponentsInChildren<Button>(true))
            {
                button.interactable = false;
            }
            UI_Utl.SetButtonGrey(gameObject, true);
        }
    }
}
