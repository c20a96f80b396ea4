/*
 * Declares an empty PropertyAttribute subclass that carries no data and only marks fields.
 */
using UnityEngine;

public class FunctionUnlockIDAttribute : PropertyAttribute
{
    public FunctionUnlockIDAttribute()
    {
    }
}
