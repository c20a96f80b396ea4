/*
 * Shows one offline friend message. Setting the text starts the base class's deferred resize
 * sequence, and the time label joins a day prefix relative to server time with the hour and
 * minute.
 */
using System;
using System.Collections.Generic;
using CyteTia.Framework;
using CyteTia;
using UnityEngine.UI;
using UnityEngine;

public class FriendOfflineMsg : ChatBaseContent
{
	[UnityEngine.SerializeField]
	public Text m_MsgText;

	[UnityEngine.SerializeField]
	public Text m_TimeText;

	public void SetMsgText (string strText)
	{
		if (m_MsgText != null)
		{
			m_MsgText.text = strText;
		}

		bDelayUpte = true;
	}

	public void SetTimeText (int iTimeStamp)
	{
		string strNewTimeText = string.Empty;
		string strPreText = string.Empty;
		int iServerSecond = (int)Singleton<NetworkSys>.Instance.GetServerSecond(eYlmConnectorType.GameSvr);
		DateTime serverNow = TimeUtility.GetDateTime(iServerSecond);
		DateTime ChatTimeStampDateTime = TimeUtility.GetDateTime(iTimeStamp);

		// The inherited builder is cleared first, so the result is only the day prefix, possibly
		// empty, followed by 24-hour HH:mm.
		stringBuilder.Remove(0, stringBuilder.Length);
		stringBuilder.Append(GenerateDayPreText(serverNow, ChatTimeStampDateTime));
		stringBuilder.Append(ChatTimeStampDateTime.ToString("HH:mm"));
		strNewTimeText = stringBuilder.ToString();

		if (m_TimeText != null)
		{
			m_TimeText.text = strNewTimeText;
		}
	}
}
