/*
 * Plain data for one war command: a map position as X and Z, a command ID, a commander name that
 * starts empty, and a list of family IDs that CmdSys fills in. FamilyList starts null, so any code
 * that appends family IDs must create the list first, as CmdSys does before adding to it.
 */
using System;
using System.Collections.Generic;

namespace CyteTia
{
    public class CmdInfo
    {

        private int iCmdPosX;
        public int CmdPosX
        {
            get
            {
                return iCmdPosX;
            }
            set
            {
                iCmdPosX = value;
            }
        }
        private int iCmdPosZ;
        public int CmdPosZ
        {
            get
            {
                return iCmdPosZ;
            }
            set
            {
                iCmdPosZ = value;
            }
        }

        private int iCmdID;
        public int CmdID
        {
            get
            {
                return iCmdID;
            }
            set
            {
                iCmdID = value;
            }
        }

        public List<UInt64> FamilyList;
        public string strCommanderName = string.Empty;
        public string CommanderName
        {
            get
            {
                return strCommanderName;
            }
            set
            {
                strCommanderName = value;
            }
        }
    };
}
