/*
 * Plain data holders for beauty talk messages and question answers, each with a one-line ToString
 * for logging.
 */
using System;

namespace CyteTia
{
    /// <summary>
    /// 小美消息
    /// </summary>
    public class BeautyMsg
    {
        public DateTime m_MsgTime;          // 消息发布时间
        public string m_RoleName;           // 发布者名称
        public string m_SvrName;            // 大区名称
        public string m_Content;            // 发布内容
        public int m_Result;                // 发布结果
        /// <summary>
        /// Produces the format [HH:mm:ss,role,server,content,result]; a null server name prints as
        /// empty.
        /// </summary>
        public override string ToString()
        {
            return "[" + m_MsgTime.ToString("HH:mm:ss") + "," + 
                m_RoleName + "," + m_SvrName + "," + m_Content + "," + m_Result +
                "]";
        }
    }

    /// <summary>
    /// 小美问题
    /// </summary>
    public class BeautyAnswer
    {
        public DateTime m_AnswerTime;       // 回答时间
        public int m_AnswerId;              // 问题Id
        public int m_AnswerSeqId;           // 回答Id
        public byte[] m_AiSelect;           // 答题内容
        /// <summary>
        /// Prints the first four select bytes with no separators, so bytes 1, 0, 2 and 3 appear as
        /// 1023.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[{0},{1},{2},{3}{4}{5}{6}]", m_AnswerTime.ToString("HH:mm:ss"), 
                m_AnswerId, m_AnswerSeqId,
                m_AiSelect[0], m_AiSelect[1], m_AiSelect[2], m_AiSelect[3]);
        }
    }

}
