/*
 * Reads the whole login simulator data file from a fixed relative path and returns its text.
 */
using UnityEngine;
using GCloud;
using net;
using System.IO;

namespace Tencent.iMSDK
{
    public class LoginSimulator : MonoBehaviour
    {
        const string dataPath = "Assets/Scripts/Network/LoginSimulatorData.txt";
        
        public static string GetData()
        {
            return File.ReadAllText(dataPath);
        }
    }
}
