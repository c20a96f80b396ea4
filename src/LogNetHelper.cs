using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Network log: while its file under persistentDataPath is open, each message sent to or received
/// from the game server is written as one line with its command id and sequence numbers.
/// </summary>
public class LogNetHelper : MonoSingleton<LogNetHelper>
{
    private StreamWriter m_Writer;

    public bool LogNetIsOpen()
    {
        return m_Writer != null;
    }

    public void OpenFile()
    {
        if (m_Writer == null)
        {
            string path = Path.Combine(Application.persistentDataPath, "netlog_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt");
            m_Writer = new StreamWriter(path, true);
            m_Writer.AutoFlush = true;
        }
    }

    public void CloseFile()
    {
        if (m_Writer != null)
        {
            m_Writer.Close();
            m_Writer = null;
        }
    }

    public void LogSendMsg(net.CSPKG msg)
    {
        WriteMsg("Send", msg);
    }

    public void LogRecvMsg(net.CSPKG msg)
    {
        WriteMsg("Recv", msg);
    }

    private void WriteMsg(string direction, net.CSPKG msg)
    {
        if (m_Writer != null && msg != null)
        {
            m_Writer.WriteLine(string.Format("{0} {1} CmdID:{2} CliSeq:{3} SvrSeq:{4}", DateTime.Now.ToString("HH:mm:ss.fff"), direction,
                msg.stHead.dwCmdID, msg.stHead.dwCliSeq, msg.stHead.dwSvrSeq));
        }
    }

    public override void Fini()
    {
        CloseFile();
    }
}
