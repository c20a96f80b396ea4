/*
 * Holds no fields or behaviour; its only member is a parameterless constructor.
 */
using net;
using pelnelix;
using CyteTia.CrowedSound;
using UnityEngine;
using CyteTia;

namespace CyteTia.CrowedSound
{
    class SceneActorContainer
    {


        public SceneActorContainer() 
        { }
    }
}
