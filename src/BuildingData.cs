/*
 * Switches a building's level display between a normal and a max-level presentation. It shows one
 * root and hides the other, then writes the level number into the label that belongs to the shown
 * root.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using CyteTia;

[System.Serializable]
public class BuildingData
{
    public GameObject normalRoot;
    public Text normalLevel;
    
    public GameObject maxlevelRoot;
    public Text maxLevel;

    /// <summary>
    /// Any reference may be left unassigned in the Inspector, and null ones are skipped, so a
    /// partly wired display still updates the parts it has.
    /// </summary>
    public void SetLevel(int iLevel, bool bMaxLevel)
    {
        if (bMaxLevel)
        {
            if (normalRoot != null)
            {
                normalRoot.SetActive(false);
            }
            if (maxlevelRoot != null)
            {
                maxlevelRoot.SetActive(true);
            }
            if (maxLevel != null)
            {
                maxLevel.text = iLevel.ToString();
            }
        }
        else
        {
            if (normalRoot != null)
            {
                normalRoot.SetActive(true);
            }
            if (maxlevelRoot != null)
            {
                maxlevelRoot.SetActive(false);
            }
            if (normalLevel != null)
            {
                normalLevel.text = iLevel.ToString();
            }
        }
    }

    /// <summary>
    /// The class is not a MonoBehaviour, so Unity does not call this itself; it only clears the
    /// references when something invokes it.
    /// </summary>
    public void OnDestroy()
    {
        normalRoot = null;
        normalLevel = null;
        maxlevelRoot = null;
        maxLevel = null;
    }
}
