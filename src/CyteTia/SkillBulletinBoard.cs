/*
 * Keeps cast-skill events grouped by the gid of the skill they reference, so hit results that
 * arrive later can be written into the matching event's per-target slot. Add files an event under
 * its gid, the two UpdateHitPoint overloads search that group for the first unfilled slot of a
 * target ID, and Remove drops an event by identity. A gid that was never added makes the update
 * and remove calls return false instead of throwing.
 */
using System.Collections.Generic;
using bralevan;
using UnityEngine;

namespace CyteTia
{
    public class SkillBulletinBoard
    {
        /// <summary>
        /// Maps a skill gid to the events filed under it; a key may hold an empty list.
        /// </summary>
        Dictionary<int, List<CastSkillEvent>> mSkills = new Dictionary<int, List<CastSkillEvent>>();

        public SkillBulletinBoard()
        {
        }

        public void Clear()
        {
            mSkills.Clear();
        }

        public void Add(CastSkillEvent ce)
        {
            List<CastSkillEvent> cesList;
            // The gid's list is created even when the event is then skipped below, so a later
            // lookup can find the key with no events in it.
            if(!mSkills.TryGetValue(ce.m_skillReferenced.gid, out cesList) )
            {
                cesList = new List<CastSkillEvent>();
                mSkills.Add(ce.m_skillReferenced.gid, cesList);
            }

            // An event with no targets has no hit slot to fill, so it is not stored.
            if(ce.m_Targets.Count > 0)
            {
                cesList.Add(ce);
            }
        }

        public bool UpdateHitPoint(int gid, int hp, int mp, byte bSpellType, int targetID)
        {
            List<CastSkillEvent> cesList;
            if (!mSkills.TryGetValue(gid, out cesList))
            {
                return false;
            }

            for (int i = 0; i < cesList.Count; ++i)
            {
                CastSkillEvent ce = cesList[i];
                for (int j = 0; j < ce.m_Targets.Count; ++j)
                {
                    if (ce.m_Targets[j] == targetID)
                    {
                        // Indices of m_Targets and m_hitPoints are used as parallel: slot j holds
                        // the result for target j.
                        HitDescription hp_mp = ce.m_hitPoints[j];
                        // A slot with both points at zero counts as unfilled, so a result of 0 HP
                        // and 0 MP leaves it looking empty and the next call for that target fills
                        // it again. Example: target 7 listed at j=0 and j=2 takes the first call
                        // at j=0 and the second at j=2.
                        if(hp_mp.m_iHpPoint == 0 && hp_mp.m_iMpPoint == 0)
                        {
                            hp_mp.m_iHpPoint = hp;
                            hp_mp.m_iMpPoint = mp;
                            hp_mp.m_bSpellHitType = bSpellType;
                            // The local copy is written back to index j so the change lands in the
                            // stored list.
                            ce.m_hitPoints[j] = hp_mp;

                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Same search and unfilled-slot rule as the overload above, but also records the hit
        /// position.
        /// </summary>
        public bool UpdateHitPoint(int gid, int hp, int mp, byte bSpellType, int targetID, Vector3 pos)
        {
            List<CastSkillEvent> cesList;
            if (!mSkills.TryGetValue(gid, out cesList))
            {
                return false;
            }

            for (int i = 0; i < cesList.Count; ++i)
            {
                CastSkillEvent ce = cesList[i];
                for (int j = 0; j < ce.m_Targets.Count; ++j)
                {
                    if (ce.m_Targets[j] == targetID)
                    {
                        HitDescription hp_mp = ce.m_hitPoints[j];
                        if (hp_mp.m_iHpPoint == 0 && hp_mp.m_iMpPoint == 0)
                        {
                            hp_mp.m_iHpPoint = hp;
                            hp_mp.m_iMpPoint = mp;
                            hp_mp.m_position = pos;
                            hp_mp.m_bSpellHitType = bSpellType;
                            ce.m_hitPoints[j] = hp_mp;
                       
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        public bool Remove(CastSkillEvent ce)
        {
            List<CastSkillEvent> cesList;

            if (mSkills.TryGetValue(ce.m_skillReferenced.gid, out cesList))
            {           
                for (int i = 0; i < cesList.Count; ++i)
                {
                    CastSkillEvent ce_i = cesList[i];
                    // Casting both sides to object compares references, so only this exact event
                    // instance matches even if == is overloaded.
                    if((object)ce == (object)ce_i)
                    {                       
                        // Only the first match is removed, and the list stays in the map, empty if
                        // this was its last event.
                        cesList.RemoveAt(i);
                        return true;
                    }
                }
               
            }

            return false;
        }
    }
}
