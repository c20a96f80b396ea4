/*
 * Copies profile data from either the logged-in account record or a friend record of iMSDKAdapter
 * into one flat object whose public fields callers read directly.
 */
using Apollo;
using System.Collections.Generic;

namespace ApolloHelper
{
    /// <summary>
    /// 用户信息
    /// </summary>
    public class ApolloPerson
    {
        public string NickName;							/// 昵称，可能会是空
        public string OpenID;                           /// 用户openId
        public string Gender;                             /// 用户性别
        public string PictureSmall;                     /// 微信头像url
        public List<string> PermissionList;            /// 权限列表
        public string ExtraJson;                         /// 拓展字段
        public string UserBirthday;                    /// 用户生日
        public int ChannelId;                           /// 渠道id

        /// <summary>
        /// OpenID and ChannelId are not read from the account record but set to an empty string and
        /// 0; permissions, extra JSON and birthday are copied only here.
        /// </summary>
        public ApolloPerson(iMSDKAdapter.IMSDKAccountInfo msdkAccInfo)
        {
            OpenID = "";
            ChannelId = 0;
            NickName = msdkAccInfo.UserName;
            Gender = msdkAccInfo.UserSex.ToString();
            PictureSmall = msdkAccInfo.UserPortrait;
            PermissionList = msdkAccInfo.PermissionList;
            ExtraJson = msdkAccInfo.ExtraJson;
            UserBirthday = msdkAccInfo.UserBirthday;
        }

        /// <summary>
        /// PermissionList, ExtraJson and UserBirthday are never set by this constructor, so they
        /// stay null.
        /// </summary>
        public ApolloPerson(iMSDKAdapter.IMSDKRelationInfo msdkRelInfo)
        {
            OpenID = msdkRelInfo.OpenId;
            ChannelId = msdkRelInfo.ChannelId;
            NickName = msdkRelInfo.UserName;
            Gender = msdkRelInfo.Gender.ToString();
            PictureSmall = msdkRelInfo.PictureUrl;
        }
    };
}
