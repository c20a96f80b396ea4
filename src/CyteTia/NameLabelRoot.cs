/*
 * Empty marker component with no members, data or behaviour of its own.
 */
namespace CyteTia
{
    using UnityEngine;

    public class NameLabelRoot : MonoBehaviour
    {
    }
}
