/*
 * Holds the per-frame time budget for one connector's receive queue, which depends on how many
 * packets are queued. The constructor works out a slope once, and GetMaxProcessTime uses it to
 * scale the budget linearly between the minimum and maximum package counts.
 */
using UnityEngine;

namespace CyteTia
{
    public class MsgQueueConfig
    {
        public int m_MinPkgPerFrame;
        public int m_MaxPkgPerFrame;
        public float m_MinTimePerFrame;   // 在一帧里面处理当前队列至少需要多长时间
        public float m_MaxTimePerFrame;   // 在一帧里面处理当前队列至多需要多长时间
        private float m_K;

        public MsgQueueConfig( int minPkgPerFrame, int maxPkgPerFrame, float minTimePerFrame, float maxTimePerFrame )
        {
            m_MinPkgPerFrame = minPkgPerFrame;
            m_MaxPkgPerFrame = maxPkgPerFrame;
            m_MinTimePerFrame = minTimePerFrame;
            m_MaxTimePerFrame = maxTimePerFrame;

            // The slope stays 0 when the minimum count is not below the maximum; the interpolation
            // branch can then never be reached.
            if ( m_MinPkgPerFrame < m_MaxPkgPerFrame )
            {
                m_K = ( m_MaxTimePerFrame - m_MinTimePerFrame ) / ( m_MaxPkgPerFrame - m_MinPkgPerFrame );
            }
        }

        public float GetMaxProcessTime( int queueCnt )
        {
            if ( queueCnt <= m_MinPkgPerFrame )
            {
                return m_MinTimePerFrame;
            }

            if ( queueCnt > m_MinPkgPerFrame && queueCnt < m_MaxPkgPerFrame )
            {
                if ( m_MaxPkgPerFrame <= m_MinPkgPerFrame )
                {
                    return m_MinTimePerFrame;
                }

                // For example, with (5, 50, 20, 400) and 10 packets queued, the slope is 380/45 ≈
                // 8.44, so the result is 20 + 8.44*5 ≈ 62.2.
                return m_MinTimePerFrame + m_K * ( queueCnt - m_MinPkgPerFrame );
            }
            else
            {
                // Counts of m_MaxPkgPerFrame or more end up here and get 0.
                return 0;
            }
        }

    }

}
