/*
 * Test panel whose ShareMsg sends the text in its description field as an invite through the SNS
 * service fetched from GameKernel.
 */
using UnityEngine;

using UnityEngine.UI;

using CyteTia.Framework;
using CyteTia;

namespace CyteTia
{
    public class ApolloTesterUI: MonoBehaviour
    {
        public Text inputTitleText;
        public Text inputDescText;
        public Text inputURLText;

        const string url = @"http://gamecenter.qq.com/gcjump?plat=qq&pf=invite&appid=YOUR_APP_ID&from=iphoneqq&ADTAG=gameobj.msg_invite&originuin=YOUR_OPEN_ID&gamedata=YOUR_GAME_DATA ";

        public void ShareMsg()
        {
            ISnsSys snsSys = (CyteTia.Framework.GameKernel.Get(EServiceType.SnsSys) as ISnsSys);
            // The title passed is the literal first argument, and only the description is read
            // from the panel.
            snsSys.ShareMsg("NewXGame", inputDescText.text, EShareMsgType.Invite, true, false);
		}
		public void ShareScreenCapture()
		{
			ISnsSys snsSys = (CyteTia.Framework.GameKernel.Get(EServiceType.SnsSys) as ISnsSys);
		}
    }
}
