/*
 * Declares help lookups: main and sub tab info lists, tab strings by int id, mapping a sub id to
 * its main id, and activating or showing help pages.
 */
using CyteTia.Framework;
using pelnelix;
using System.Collections.Generic;
using bralevan;

namespace CyteTia
{
    public interface IHelpSys
    {
        List<ClientHelpMainTabInfo> GetMainInfo();

        List<ClientHelpSubTabInfo> GetSubHelpInfo(uint unMainID);

        void ActiveHelpPage(uint unSubID);

        void ShowHelpUI();

        string GetMainTabString(int nStringID);

        string GetSubTabString(int nStringID);

        uint GetMainID(uint unSubID);
    }
}
