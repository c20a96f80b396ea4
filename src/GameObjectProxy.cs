/*
 * Component that stores a single GameObject reference in its proxy field.
 */
using UnityEngine;


public class GameObjectProxy : MonoBehaviour
{
    public GameObject proxy;
}
