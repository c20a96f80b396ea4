/*
 * Declares config lookups by int key in two styles. The Try-style overloads return a bool and hand
 * the value out. The direct overloads return the value itself.
 */
using System.Runtime.CompilerServices;
using bralevan;

namespace CyteTia
{
    interface IDataConfSys
    {
        bool GetIntData(int key, out int data);
        bool GetFloatData(int key, out float data);
        bool GetStringData(int key, out string data);
        bool GetGameData(int key, out GameBaseDataConf data);

        int GetIntData(int key);
        float GetFloatData(int key);
        string GetStringData(int key);
        GameBaseDataConf GetGameData(int key);
    }
}
