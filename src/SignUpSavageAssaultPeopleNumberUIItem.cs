using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

/// <summary>
/// List item with no logic of its own.
/// </summary>
public class SignUpSavageAssaultPeopleNumberUIItem: MonoBehaviour{
    
    // Use this for initialization
    private void Start () {
	}
}
