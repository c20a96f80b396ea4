/*
 * Static helpers for the statuary feature. They build a countdown text for the next free wish from
 * the StatuaryWish timer and read default clothing and weapon values from game config entries.
 * They also pick random navigation targets around a fixed table of statuary points.
 */
using System;
using UnityEngine;
using CyteTia;
using CyteTia.Framework;
using bralevan;
using net;
using DG.Tweening;

namespace CyteTia
{
    public class StatuaryCommdef : MonoBehaviour
    {
        public static float STATUARY_WISH_NAV_RANDOM_OFFSET = 460f;
        public static float STATUARY_RESPECT_NAV_RANDOM_OFFSET = 460f;
        static Vector2[] point = {
                                     new Vector2(16946f,23930),       
                                     new Vector2(16971f,21457f),    
                                     new Vector2(15352f,22004f),    
                                     new Vector2(18649f,22033f),
                                     new Vector2(14440f,23414f),    
                                     new Vector2(19521f,23338f),     
                                 };

        //給塑像界面使用的時候，最大數量為10
        public const int MAX_WISH_ITEM_PAGE_1 = 10;
        //給塑像界面使用的時候，最大數量為10
        public const int MAX_WISH_ITEM_PAGE_2 = 10;

        //返回 非""表示沒時間 "" 表示零
        public static string GetNextFreeWishTimeStr(int nextFreeTime, ref bool free, ref int leftSec)
        {
            // Remaining seconds come from the timer manager. Without it the result is empty and
            // free and leftSec keep the values passed in. At zero or below, free becomes true and
            // the text is empty. Example: 3725 seconds gives 1 hour, 2 minutes, 5 seconds.
            ITimerManager tmr = GameKernel.Get<ITimerManager>(EServiceType.TimerManager);
            if(tmr==null)
            {
                return string.Empty;
            }
            int leftTime = (int)tmr.GetCurrLeftTime(EnmTimerID.StatuaryWish);

            leftSec = leftTime;
            if (leftTime <= 0)//可以免費許願了
            {
                free = true;
                return string.Empty;
            }        
            free = false;

            int s = leftTime % 60;
            int m = (leftTime / 60) % 60;
            int h = ((leftTime / 60) / 60);

            string text = string.Empty;

            
            text = string.Format("{0}小時{1}分{2}秒", h, m, s);
            return text;
        }

        /// <summary>
        /// Female reads config entry 9 and male reads entry 8. Any other gender, or a missing
        /// entry, yields 0.
        /// </summary>
        public static int GetDefaultCloth(ENMGender gender)
        {
            if (gender == ENMGender.ENM_GENDER_FEMALE)
            {
                GameBaseConfData data = SysUtl.GetGameConfData(9);
                if (data != null)
                {
                    return data.value;
                }
            }
            else if (gender == ENMGender.ENM_GENDER_MALE)
            {
                GameBaseConfData data = SysUtl.GetGameConfData(8);
                if (data != null)
                {
                    return data.value;
                }
            }
            return 0;
        }
        public static int GetDefaultWeapon()
        {
            GameBaseConfData data = SysUtl.GetGameConfData(7);

            if (data != null)
            {
                return data.value;
            }
            return 0;
        }

        public static Vector2 GetDefaultStatuaryAutoFindPathPoint()
        {
            // Integer Range excludes the upper bound, so any of the six points can be chosen. The
            // respect offset is used as the radius.
            int index = UnityEngine.Random.Range(0, point.Length);
            return GetRandomPointAroundPosition(point[index], STATUARY_RESPECT_NAV_RANDOM_OFFSET);
        }
        /// <summary>
        /// The result lies exactly radio away from the input, on the circle rather than inside it.
        /// The angle spans (0, π), which covers the upper half. The sign is 1 for Range results
        /// 0..9 and -1 for -10..-1, even odds, and mirrors the point into the lower half.
        /// </summary>
        public static Vector2 GetRandomPointAroundPosition(Vector2 point,float radio)
        {
            float angle = UnityEngine.Random.Range(float.Epsilon, Mathf.PI);
            int sign = UnityEngine.Random.Range(-10, 10) >=0 ? 1:-1;
            float offpointx = point.x + sign * Mathf.Cos(angle) * radio;
            float offpointy = point.y + sign * Mathf.Sin(angle) * radio;
            return (Vector2)new Vector3(offpointx, offpointy);
        }
    }
}
