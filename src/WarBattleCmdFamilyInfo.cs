/*
 * Plain data holder with a war command type, a family ID that starts at 0 and three Text
 * references; it has no methods.
 */
using UnityEngine;
using UnityEngine.UI;

public class WarBattleCmdFamilyInfo : MonoBehaviour {

    public net.ENMWarCommandType eType;
    public ulong ullFamilyID = 0;
    public Text FamilyName;
    public Text FamilyNum;
    public Text FamilyStrengh;
}
