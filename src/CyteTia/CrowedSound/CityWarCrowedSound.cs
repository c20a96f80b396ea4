/*
 * Drives battlefield crowd ambience for city wars. Each update it polls the city-war manager and
 * reacts only when its in-map flag flips: false to true starts the ambience through the inherited
 * WarCrowedSound methods, and true to false stops it. The manager is fetched lazily and cached, so
 * it can become available after Initialize.
 */
using CyteTia.Framework;

namespace CyteTia.CrowedSound
{
    class CityWarCrowedSound : WarCrowedSound
    {

        private ICityWarMgr mCityWarSys;

        private bool mIsInCityWar;




        public CityWarCrowedSound() 
        {
            
        }

        public override void Initialize(CrowedSoundControllerDebugger pDebugger)
        {
            _TryRetrieveCityWarSys();
            base.Initialize(pDebugger);
        }

        public override void Update() 
        {
            _TryRetrieveCityWarSys();
            if (mCityWarSys == null)
            {
                return;
            }

            bool isInCityWarMap = mCityWarSys.isInCityWarMap;
            // Edge-triggered: only a change from the last seen value plays or stops sound, so
            // staying in the map for many ticks posts the start events once.
            if (mIsInCityWar != isInCityWarMap)
            {
                mIsInCityWar = isInCityWarMap;
                if (mIsInCityWar)
                {
                    _PlayCrowedAmbientSound();
                }
                else
                {
                    _StopCrowedAmbientSound();
                }
                
            }

            base.Update();
        }

        public override void UnInitialize()
        {
            if (mIsInCityWar)
            {
                mIsInCityWar = false;
                _StopCrowedAmbientSound();
            }
           
            base.UnInitialize();
        }

        private void _TryRetrieveCityWarSys() 
        { 
            if (mCityWarSys != null)
            {
                return;
            }
            mCityWarSys = (ICityWarMgr)GameKernel.Get(EServiceType.CityWarMgr);
        }



    }
}
