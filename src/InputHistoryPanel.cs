/*
 * Declares a MonoBehaviour component with no members.
 */
using CyteTia;
using UnityEngine;
using UnityEngine.UI;

public class InputHistoryPanel : MonoBehaviour
{
}
