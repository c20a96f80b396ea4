/*
 * Declares equip-job display control: setup, showing the display, preloading, switching the shown
 * job by ID and clearing state. Getters return the selected job and its display info.
 */
using CyteTia;
using UnityEngine;
using net;
using pelnelix;

namespace CyteTia
{
    public interface IEquipJobDisplaySystem
    {
        void InitEquipJobDisplayInfo();
        void Display(bool bTaskTrigger = false); //宿命系统会直接用位置ID打开, 需要强制默认显示第三个职业
        void PreLoadJobRes();
        void ChangeEquipJobDisplay(int nEquipJobID);
        void ClearState();
        int GetCurrentSelectEquipJobID();

        EquipJobDisplayInfo GetEquipJobDisplayInfo(int nEquipJobID);

        bool IsTaskTrigger();
    }
}
