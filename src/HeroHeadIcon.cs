/*
 * Holds the head, country and level UI references of a hero icon.
 */
using UnityEngine;
using Object = UnityEngine.Object;
using UnityEngine.UI;

public class HeroHeadIcon : MonoBehaviour
{
    public Image HeadImage;
    public Image CountryImage;
    public Text LevelText;
}
