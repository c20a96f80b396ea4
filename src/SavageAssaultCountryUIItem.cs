/*
 * A component with no behaviour; its Start method is empty.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;

public class SavageAssaultCountryUIItem : MonoBehaviour {


    void Start()
    {
    }

}
