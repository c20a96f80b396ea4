/*
 * Pairs a subpanel index with a battle stage; it carries no logic.
 */
using UnityEngine;
using CyteTia.Framework;
using net;
using pelnelix;
using UnityEngine.UI;
using DG.Tweening;

namespace CyteTia
{
    public class FamilyBattleShowPara
    {
        public int subpanel;
        public BattleStage s;
    }

}
