/*
 * Works out the text shown for the country-war activity from the country war's state and the
 * hero's level, and returns an empty string when nothing applies. Each method fetches the country
 * system and the hero from GameKernel on every call, so no state is kept between calls. Every
 * lookup is null-checked before it is used.
 */
using System;
using DataCenter;
using CyteTia.Framework;
using pelnelix;

namespace CyteTia
{
    public class CountryWarTask : IActivity
    {
        public override void Invole()
        {
            var sys = GameKernel.Get(EServiceType.CountrySys) as ICountrySys;
            if (null != sys)
            {
                var countryWar = sys.GetCountryWar();
                // The hero is only looked up once the country system has been found. The explicit
                // cast throws if the ActorManager service is some other type.
                var mainplayer = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
                if (null != countryWar && null != mainplayer)
                {
                    byte country = mainplayer.Attribute.GetByteAttribute((int)DATA_TYPE.ATTRIBUTE_BAGUASHILIN);
                }
            }
        }

        public override string GetCondition()
        {
            var sys = GameKernel.Get(EServiceType.CountrySys) as ICountrySys;
            var mainplayer = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
            var menu_text = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
            if (null != sys && null != mainplayer && null != menu_text)
            {
                var countryWar = sys.GetCountryWar();
                if (null != countryWar)
                {
                    int countryWarlevel = DataConfCenter.Instance.GetIntValue(EServiceType.CountrySys, 0);
                    // The level gate is checked before the war state. For example, a config value
                    // of 30 and a hero level of 25 give the level-limit text with slot 1 set to
                    // "30", whatever phase the war is in.
                    if (mainplayer.Attribute.GetIntAttribute((int)DATA_TYPE.ATTRIBUTE_LEVEL) < countryWarlevel)
                    {
                        menu_text.SetCustomStringData(1, countryWarlevel.ToString());
                        return menu_text.GetGameText(ENMGameTextID.TEXTID_COUNTRYWAR_LEVELLIMIT);
                    }

                    if (countryWar.CurCountryWarState == EnmCountryWarState.WAR_NONE
                        || countryWar.CurCountryWarState == EnmCountryWarState.WAR_END)
                    {
                        return menu_text.GetGameText(ENMGameTextID.TEXTID_COUNTRYWAR_UNDECLARE);
                    }
                    else if (countryWar.CurCountryWarState == EnmCountryWarState.WAR_DECLARE)
                    {
                        // In the declare phase, a nonzero start time gives the not-yet-begun text.
                        // A zero start time falls through to the empty result, as do all states
                        // not named here.
                        if (countryWar.CountryWarStartTime != 0)
                            return menu_text.GetGameText(ENMGameTextID.TEXTID_COUNTRYWAR_UNBEGIN_YET);

                    }
                }
            }
            return string.Empty;
        }
    }
}
