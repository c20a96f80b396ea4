using System;

namespace net
{
    public class MACROS_COMM_MACRO
    {
        /// <summary>
        /// openId 长度
        /// </summary>
        public const int MAX_OPENID_LEN = 128;

        /// <summary>
        /// 登录验证授权码 授权码长度
        /// </summary>
        public const int MAX_TOKEN_LEN = 1024;

        /// <summary>
        /// PF参数 长度
        /// </summary>
        public const int MAX_PF_LEN = 256;

        /// <summary>
        /// zoneID长度
        /// </summary>
        public const int MAX_ZONEID_LEN = 10;

        /// <summary>
        /// 客户端渠道长度
        /// </summary>
        public const int MAX_CLIENT_QUDAO_LEN = 128;

        /// <summary>
        /// 电脑目录最大长度
        /// </summary>
        public const int MAX_TDIR_LEN = 512;

        /// <summary>
        /// 客户端电脑里的版本信息最大长度
        /// </summary>
        public const int MAX_TVERSION_LEN = 1024;
        /// <summary>
        /// 游戏appid
        /// </summary>
        public const int MAX_GAME_APPID_LEN = 32;

        /// <summary>
        /// 手机设备标识 最大长度
        /// </summary>
        public const int MAX_DEVICE_ID_LEN = 512;

        /// <summary>
        /// gsid 最大长度
        /// </summary>
        public const int MAX_GSID_LEN = 32;

        /// <summary>
        /// 每个帐号最多有几个角色
        /// </summary>
        public const int MAX_ROLE_NUM_ONE_ACCOUNT = 6;

        /// <summary>
        /// 国家、家族名称 长度
        /// </summary>
        public const int MAX_NAME_LEN = 48;

        /// <summary>
        /// 角色名长度
        /// </summary>
        public const int MAX_ROLE_NAME_LEN = 48;

        /// <summary>
        /// 同步角色数据，最大同步字段个数
        /// </summary>
        public const int MAX_ROLE_DATA_SYNC_FIELD_NUM = 128;


        /// <summary>
        /// 国家最大上限
        /// </summary>
        public const int MAX_COUNTRY_NUM = 5;

        /// <summary>
        /// 单条国家公告 最大长度
        /// </summary>
        public const int MAX_COUNTRY_ANNOUNCEMENT_LEN = 201;

        /// <summary>
        /// 国家公告 最大上限
        /// </summary>
        public const int MAX_COUNTRY_ANNOUNCEMENT_CNT = 3;


        /// <summary>
        /// 国家联盟标语长度
        /// </summary>
        public const int MAX_COUNTRY_ALLY_LETTER_LEN = 201;


        /// <summary>
        /// 国家官员最大数量
        /// </summary>
        public const int MAX_COUNTRY_OFFICIAL_NUM = 50;

        /// <summary>
        /// 协议头，缓存buff最大长度
        /// </summary>
        public const int MAX_FRAMEHEAD_BUFF_LEN = 1024;

        /// <summary>
        /// 家族名称长度
        /// </summary>
        public const int MAX_FAMILY_NAME_LEN = 48;

        /// <summary>
        /// 家族公告长度
        /// </summary>
        public const int MAX_FAMILY_ANNOUNCEMENT_LEN = 301;

        /// <summary>
        /// 单个家族最大成员数
        /// </summary>
        public const int MAX_FAMILY_MEMBER_NUM = 200;

        /// <summary>
        /// PBFamilyInfo中扩展字段最大个数
        /// </summary>
        public const int MAX_FAMILY_BASE_ATTR_COUNT = 100;

        /// <summary>
        /// 家族列表长度
        /// </summary>
        public const int MAX_FAMILY_LIST_NUM = 22;

        /// <summary>
        /// 合服申请列表 最大记录数
        /// </summary>
        public const int MAX_MERGE_FAMILY_LIST_NUM = 10;

        /// <summary>
        /// 家族招募标语长度
        /// </summary>
        public const int MAX_FAMILY_RECRUIT_SLOGAN_LEN = 100;

        /// <summary>
        /// 招募列表每页长度
        /// </summary>
        public const int MAX_FAMILY_RECRUIT_LIST_LEN = 40;

        /// <summary>
        /// 合服家族gid最大数
        /// </summary>
        public const int MAX_MERGED_FAMILY_GID_NUM = 100;

        /// <summary>
        /// 一周天数
        /// </summary>
        public const int DAYS_PER_WEEK = 7;

        /// <summary>
        /// 家长监控段原因长度
        /// </summary>
        public const int MAX_PARENT_MONITOR_REASON_LEN = 1024;

        /// <summary>
        /// 家族广播数据最大长度
        /// </summary>
        public const int MAX_FAMILY_BC_DATA_LEN = 16384;

        /// <summary>
        /// 结义名称最大长度
        /// </summary>
        public const int MAX_JIEYI_NAME_LEN = 48;

        /// <summary>
        /// 结义内昵称最大长度
        /// </summary>
        public const int MAX_JIEYI_NICK_NAME_LEN = 15;

        /// <summary>
        /// 结义成员数量
        /// </summary>
        public const int MAX_JIEYI_MEMBER_NUM = 40;

        /// <summary>
        /// 数据库中最多同时存在结义成员数量
        /// </summary>
        public const int MAX_JIEYI_DB_MEMBER_NUM = 40;

        /// <summary>
        /// 结义宣言最大长度
        /// </summary>
        public const int MAX_JIEYI_ANNOUNCEMENT_LEN = 100;

        /// <summary>
        /// 数据库中结义宣言最大长度
        /// </summary>
        public const int MAX_JIEYI_DB_ANNOUNCEMENT_LEN = 100;

        /// <summary>
        /// 结义联系方式最大长度
        /// </summary>
        public const int MAX_JIEYI_CONTACT_WAY_LEN = 40;

        /// <summary>
        /// 数据库中结义联系方式最大长度
        /// </summary>
        public const int MAX_JIEYI_DB_CONTACT_WAY_LEN = 40;

        /// <summary>
        /// 头衔记录最多个数
        /// </summary>
        public const int MAX_TITLE_RECORD_NUM = 400;

        /// <summary>
        /// 一次性最大头衔个数
        /// </summary>
        public const int MAX_NEW_TITLE_NUM = 30;

        /// <summary>
        /// 头衔名称最大长度
        /// </summary>
        public const int MAX_TITLE_NAME_LEN = 128;

        /// <summary>
        /// 玩家身上可由GM佩戴最大的头衔数
        /// </summary>
        public const int MAX_PRIVILEDGE_TITLE_NUM = 5;

        /// @defgroup MACROS_COMM_MACRO_ITEM_CONTAINER_BEGIN 物品存储统一最大数量定义，比如 装备背包，坐骑背包
        /// @{
        /// <summary>
        /// 时装格子最大数量
        /// </summary>
        public const int MAX_DRESS_BAG_SLOT_NUM = 40;

        /// <summary>
        /// 装备格子最大数
        /// </summary>
        public const int MAX_EQUIP_BAG_SLOT_NUM = 20;

        /// <summary>
        /// 坐骑格子最大数量
        /// </summary>
        public const int MAX_RIDE_BAG_SLOT_NUM = 10;
        /// @}

        /// @defgroup MAX_INFO_COUNT_BEGIN 信息节点统一管理开始，包括单个信息节点字符串的最大长度和信息节点的最大个数
        /// @{

        /// <summary>
        /// 道具说明，国家，盟主名称等最大的条数
        /// </summary>
        public const int MAX_INFO_NODE_NUM = 10;

        /// <summary>
        /// 信息节点字符串的最大长度
        /// </summary>
        public const int MAX_INFO_NODE_STR_LEN = 128;
        /// @}


        /// <summary>
        /// 世界时间限制物品数量
        /// </summary>
        public const int MAX_WORLD_TIME_LIMIT_ITEM_NUM = 50;

        /// <summary>
        /// 玩家时间限制物品数量
        /// </summary>
        public const int MAX_PLAYER_TIME_LIMIT_ITEM_NUM = 100;

        /// <summary>
        /// 神兵商店时限物品总数
        /// </summary>
        public const int MAX_SGZ_SHOP_LIMIT_ITEM_NUM = 30;

        /// <summary>
        /// 最大世界数
        /// </summary>
        public const int MAX_WORLD_NUM = 4096;

        /// <summary>
        /// 最大AppVer
        /// </summary>
        public const int MAX_VERSION_LEN = 32;

        /// <summary>
        /// Server Url的最大长度
        /// </summary>
        public const int MAX_SERVER_URL_LEN = 64;

        /// <summary>
        /// 世界名称的最大长度
        /// </summary>
        public const int MAX_WORLD_NAME_LEN = 64;

        /// <summary>
        /// 一个Account下角色信息的数据列数量
        /// </summary>
        public const int MAX_ACC_DATA_LIST_COUNT = 10;

        /// <summary>
        /// 登录错误信息的最大长度
        /// </summary>
        public const int MAX_LOGIN_MSG_LEN = 128;

        /// <summary>
        /// 公告内容长度
        /// </summary>
        public const int MAX_NOTICECONTENT_LEN = 1024;

        /// <summary>
        /// qq号长度
        /// </summary>
        public const int MAX_QQ_LEN = 32;

        //角色数据==========================
        /// <summary>
        /// 最大可回购道具数
        /// </summary>
        public const int MAX_BUY_BACK_ITEM_NUM = 16;

        /// <summary>
        /// 时分秒字符串最大长度
        /// </summary>
        public const int MAX_TIME_HMS_STR_NUM = 10;

        /// <summary>
        /// 角色最大等级
        /// </summary>
        public const int MAX_ROLE_LEVEL = 200;

        /// <summary>
        /// 家族最大等级
        /// </summary>
        public const int MAX_FAMILY_LEVEL = 6;

        /// <summary>
        /// 家族活动品质最大个数
        /// </summary>
        public const int MAX_FAMILY_ACT_QUALITY_COUNT = 5;

        /// 支付相关临时变量 begin
        /// <summary>
        /// 10k
        /// </summary>
        public const int MAX_USER_PAY_CALLBACK_DATA_LEN = 10240;

        /// <summary>
        /// 1k
        /// </summary>
        public const int MAX_OFFLINE_UPDATE_GOLD_CALLBACK_LEN = 1024;

        public const int MAX_PAY_BILLNO_LEN = 65;

        public const int MAX_MIDAS_DISCOUNT_ID_LEN = 32;

        public const int MAX_MIDAS_GIFT_ID_LEN = 32;
        /// 支付相关临时变量 end


        /// <summary>
        /// 内存中家族GID列表最大数量
        /// </summary>
        public const int MAX_MEMORY_FAMILY_GID_LIST = 10000;

        /// <summary>
        /// 城池最大数
        /// </summary>
        public const int MAX_OCCUPY_CITY_NUM = 10; // in BASE_FAMILY_MEMORY

        /// <summary>
        /// 专线税率最大档数
        /// </summary>
        public const int MAX_TAX_RATE_NUM = 4; // in BASE_COUNTRY

        /// <summary>
        /// 家族资金支出使用记录
        /// </summary>
        public const int MAX_FAMILY_TREASURY_DETAIL_NUM = 20; // in BASE_FAMILY_MEMORY

        /// <summary>
        /// 可同时发起购买记录数量
        /// </summary>
        public const int MAX_FAMILY_FUND_BUY_RECORD_NUM = 20;

        /// <summary>
        /// 一个角色道具中台服务TSS最多记录数
        /// </summary>
        public const int MAX_MIDAS_TSS_NUM = 128;

        /// 统计数据

        /// <summary>
        /// 统计数据最大条数
        /// </summary>
        public const int MAX_STATISTICS_INFO_NUM = 200;
        /// <summary>
        /// 交易每日限购条目数量
        /// </summary>
        public const int MAX_PLAYER_EXCHANGE_LIMIT_NUM = 100;

        /// <summary>
        /// 国家专线税率数组最大数量
        /// </summary>
        public const int MAX_COUNTRY_TAX_RATE_NUM = 4;



        /// <summary>
        /// 申请家族最大数量
        /// </summary>
        public const int MAX_APPLY_FAMILY_NUM = 10;

        /// <summary>
        /// 单个家族活动最大数量
        /// </summary>
        public const int MAX_FAMILY_ACT_NUM = 10;

        /// <summary>
        /// 货币种类个数
        /// </summary>
        public const int MAX_MONEY_TYPE_NUM = 10;

        /// <summary>
        /// 物品名字最大长度
        /// </summary>
        public const int MAX_ITEM_NAME_LEN = 50;

        /// <summary>
        /// 寄售手续费最大个数
        /// </summary>
        public const int MAX_CONSIGNMENT_FEE_NUM = 4;

        /// <summary>
        /// 逃离答题场景玩家可能抽到的答题奖励倍数
        /// </summary>
        public const int MAX_TAONI_AWARD_ID_NUM = 10;

        // 客户端版本，windows默认高清，android和ios默认标清
        public const int MAX_CLIENT_VERSION_LEN = 20;

        /// <summary>
        /// 玩家求爱宣言最大字节数
        /// </summary>
        public const int MAX_LOVE_DECLARATION_LEN = 100;

        /// <summary>
        /// 玩家鲜花接收记录上限
        /// </summary>
        public const int MAX_RECV_FLOWER_RECORD_NUM = 99;

        /// <summary>
        /// 宝箱祝福语最大长度
        /// </summary>
        public const int MAX_BONUS_DESCRIPTION = 100;

        /// <summary>
        /// 宝箱弹窗每页能显示的个数
        /// </summary>
        public const int MAX_BONUS_NUM_PER_PAGE = 8;

        /// <summary>
        /// 宝箱奖励档位
        /// </summary>
        public const int MAX_BONUS_PORTION_NUM = 100;

        /// <summary>
        /// 玩家可同时开启的宝箱上限
        /// </summary>
        public const int MAX_TO_OPEN_BONUS_NUM = 99;

        /// <summary>
        /// 档位最大人数
        /// </summary>
        public const int MAX_OPENED_BONUS_NUM = 40;

        /// <summary>
        /// 反外挂数据最大长度
        /// </summary>
        public const int MAX_ANTI_DATA_LEN = 32768;


        /// <summary>
        /// 巅峰2V2, 3V3, 5V5战斗数值属性名长度
        /// </summary>
        public const int MAX_EFFECT_NAME_LEN = 30;

        /// <summary>
        /// 模块开关总数
        /// </summary>
        public const int MAX_FUNCTION_CTRL_NUM = 100;

        /// <summary>
        /// 封杀原因最大长度
        /// </summary>
        public const int MAX_BAN_REASON_LEN = 256;

        /// <summary>
        /// 封杀信息最大长度
        /// </summary>
        public const int MAX_DISTANCE_INFO_LEN = 256;

        /// <summary>
        /// 全服活动/个人活动记录数
        /// </summary>
        public const int MAX_OPERATION_ACT_TYPE_NUM = 50;

        /// <summary>
        /// 七天乐活动记录数量
        /// </summary>
        public const int MAX_QI_TIAN_LE_ACT_RECORD_NUM = 100;

        /// <summary>
        /// 七天乐奖励数量
        /// </summary>
        public const int MAX_QI_TIAN_LE_AWARD_RECORD_NUM = 10;

        /// <summary>
        /// 七天乐活动Id 数量
        /// </summary>
        public const int MAX_QI_TIAN_LE_ACT_ID_NUM = 20;

        /// <summary>
        /// 七天乐活动信息最大数量
        /// </summary>
        public const int MAX_QI_TIAN_LE_ACT_INFO_NUM = 200;

        /// <summary>
        /// 七天乐最终奖励品数量
        /// </summary>
        public const int MAX_QI_TIAN_LE_FINAL_AWARD_ITEM_NUM = 5;

        /// <summary>
        /// 外网补偿活动最大数量
        /// </summary>
        public const int MAX_UPDATE_COMPENSATION_ACT_NUM = 50;

        /// <summary>
        /// 配表二次传输中的协议包体最大长度
        /// </summary>
        public const int MAX_CONF_PACK_LEN = 4096;

        /// <summary>
        /// 最大城池标标识个数
        /// </summary>
        public const int MAX_CITY_FLAG_NUM = 4;

        /// <summary>
        /// 最大家族杯淘汰赛家族个数
        /// </summary>
        public const int MAX_FAMILY_CUP_KNOCKOUT_FAMILY_NUM = 8;

        /// <summary>
        /// TPay商品url长度
        /// </summary>
        public const int MAX_TPAY_GOODS_URL_LEN = 1025;

        /// <summary>
        /// TPay商品productId长度
        /// </summary>
        public const int MAX_TPAY_PRODUCTID_LEN = 64;

        /// <summary>
        /// 结婚人数
        /// </summary>
        public const int MAX_MARRIAGE_MEMBER_CNT = 2;

        /// <summary>
        /// 跨服结婚人数
        /// </summary>
        public const int MAX_CS_MARRIAGE_MEMBER_CNT = 2;

        /// <summary>
        /// OPERATION_ACT_NEW_DARENWU 达人挑战任务记录最大数
        /// </summary>
        public const int MAX_GAME_TARGET_ACT_INFO_NUM = 20;

        /// <summary>
        /// 转发给galaxy的内容的最大长度！！！不能轻易修改！！！
        /// </summary>
        public const int MAX_INSTANT_CALLBACK_LEN = 900;

        /// <summary>
        /// ！！！重要！！！ （TPay）发货服务器的最大域名、IP长度
        /// </summary>
        public const int MAX_TPAY_DISTRIBUTE_SVR_URL = 64;

        /// <summary>
        /// 邀请合帮最大上限
        /// </summary>
        public const int MAX_INVITE_MERGE_FAMILY_NUM = 20;

        /// <summary>
        /// 坐骑最大潜能数
        /// </summary>
        public const int MAX_RIDE_POTENTIAL_NUM = 4;

        /// <summary>
        /// 坐骑单个潜能最大属性个数
        /// </summary>
        public const int MAX_POTENTIAL_ATTR_COUNT = 2;

        /// <summary>
        /// 最大庄园美人培养个数
        /// </summary>
        public const int MAX_MANOR_BEAUTY_COUNT = 4;

        /// @defgroup COUNTRY_BASE_ATTR_BEGIN 国家属性原型统一管理开始，包括单个属性

        /// 国家属性类型范围  Byte[1 ~ 20) short[21 ~ 40) int[41 ~ 60) unsigned int[61 ~ 80) unsigned long long[81 ~ 100) string[101 ~ 120)
        /// 国家属性分类范围  Guild[1 ~ 80) Emperor[81 ~ 160]

        public const int COUNTRY_BASE_ATTR_BYTE_START = 1;

        /// <summary>
        /// 皇帝标志
        /// </summary>
        public const int COUNTRY_BASE_ATTR_BYTE_EMPEROR_FLAG = 2;

        /// <summary>
        /// 君主类型（男、女）
        /// </summary>
        public const int COUNTRY_BASE_ATTR_BYTE_KING_GENDER = 3;

        /// <summary>
        /// 宇玺等级
        /// </summary>
        public const int COUNTRY_BASE_ATTR_BYTE_YUXI_LEVEL = 4;

        public const int COUNTRY_BASE_ATTR_BYTE_END = 20; // 开区修改

        public const int COUNTRY_BASE_ATTR_SHORT_START = 21;

        public const int COUNTRY_BASE_ATTR_SHORT_END = 40; // 开区修改

        public const int COUNTRY_BASE_ATTR_INT_START = 41;

        /// <summary>
        /// 银币数
        /// </summary>
        public const int COUNTRY_BASE_ATTR_INT_COUNTRY_SILVER = 42;

        /// <summary>
        /// 已占领城市数
        /// </summary>
        public const int COUNTRY_BASE_ATTR_INT_OCCUPY_CITY_NUM = 43;

        /// <summary>
        /// 国家人口总数
        /// </summary>
        public const int COUNTRY_BASE_ATTR_INT_COUNTRY_PLAYER_NUM = 44;

        /// <summary>
        /// 国家创建时间
        /// </summary>
        public const int COUNTRY_BASE_ATTR_INT_COUNTRY_STARTTIME = 45;

        public const int COUNTRY_BASE_ATTR_INT_LAST_WITHDRAW_CS_TIME = 46;

        /// <summary>
        /// 帝王性格类型 
        /// </summary>
        public const int COUNTRY_BASE_ATTR_INT_KING_CHARACTERTYPE = 47;

        public const int COUNTRY_BASE_ATTR_INT_END = 60; // 开区修改

        public const int COUNTRY_BASE_ATTR_UINT_START = 61;

        /// <summary>
        /// 登基时间
        /// </summary>
        public const int COUNTRY_BASE_ATTR_UINT_KING_GEN_TIME = 62;

        public const int COUNTRY_BASE_ATTR_UINT_COUNTRY_POWER = 63;

        /// <summary>
        /// 首次登基时间：如非登基禅让，则该时间是本次登基时间
        /// </summary>
        public const int COUNTRY_BASE_ATTR_UINT_FIRST_KING_GEN_TIME = 64;

        public const int COUNTRY_BASE_ATTR_UINT_END = 80;

        public const int COUNTRY_BASE_ATTR_ULL_START = 81;

        /// <summary>
        /// 君主RoleID
        /// </summary>
        public const int COUNTRY_BASE_ATTR_ULL_KING_ROLEID = 82;

        /// <summary>
        /// 君主FamilyGID
        /// </summary>
        public const int COUNTRY_BASE_ATTR_ULL_KING_FAMILYGID = 83;

        /// <summary>
        /// 君主的国家状态
        /// </summary>
        public const int COUNTRY_BASE_ATTR_ULL_COUNTRY_STATE = 84;

        public const int COUNTRY_BASE_ATTR_ULL_END = 100;

        public const int COUNTRY_BASE_ATTR_STRING_START = 101;

        /// <summary>
        /// 君主名称
        /// </summary>
        public const int COUNTRY_BASE_ATTR_STRING_KING_ROLENAME = 102;

        public const int COUNTRY_BASE_ATTR_STRING_END = 120;

        public const int COUNTRY_BASE_ATTR_BLOB_START = 121;

        /// <summary>
        /// 联盟邀请
        /// </summary>
        public const int COUNTRY_BASE_ATTR_BLOB_ALLY_INVITATION = 122;

        /// <summary>
        /// 百官任命
        /// </summary>
        public const int COUNTRY_BASE_ATTR_BLOB_OFFICIAL = 123;

        /// <summary>
        /// 擅自开战
        /// </summary>
        public const int COUNTRY_BASE_ATTR_BLOB_NO_RED_KILL = 124;

        /// <summary>
        /// 联盟信息
        /// </summary>
        public const int COUNTRY_BASE_ATTR_BLOB_ALLY = 125;

        /// <summary>
        /// 联盟解散时间信息
        /// </summary>
        public const int COUNTRY_BASE_ATTR_BLOB_ALLY_DISMISS = 126;

        /// <summary>
        /// 战争记录
        /// </summary>
        public const int COUNTRY_BASE_ATTR_BLOB_WAR_RECORD = 127;

        /// <summary>
        /// 国家公告
        /// </summary>
        public const int COUNTRY_BASE_ATTR_BLOB_ANNOUNCEMENT = 128;

        /// <summary>
        /// 国家运输车
        /// </summary>
        public const int COUNTRY_BASE_ATTR_BLOB_CARRY = 129;

        /// <summary>
        /// 平均攻击力
        /// </summary>
        public const int COUNTRY_BASE_ATTR_BLOB_AVG_ATTACK_POINT = 130;

        /// <summary>
        /// 镖车信息
        /// </summary>
        public const int COUNTRY_BASE_ATTR_BLOB_BIAOJU = 131;

        /// <summary>
        /// 国战参与人数信息
        /// </summary>
        public const int COUNTRY_BASE_ATTR_BLOB_ACTIVE_WAR_PLAYER = 132;

        /// <summary>
        /// 投降请求
        /// </summary>
        public const int COUNTRY_BASE_ATTR_BLOB_TOUJING = 133;

        /// <summary>
        /// 夺铜兽
        /// </summary>
        public const int COUNTRY_BASE_ATTR_BLOB_DUOSHU = 134;

        /// <summary>
        /// 官员月俸比例
        /// </summary>
        public const int COUNTRY_BASE_ATTR_BLOB_OFFICIAL_SALARY_RATE = 135;

        /// <summary>
        /// 城池状态信息
        /// </summary>
        public const int COUNTRY_BASE_ATTR_BLOB_OCCUPY_CITY_DATA = 136;

        /// <summary>
        /// 专线税率设置
        /// </summary>
        public const int COUNTRY_BASE_ATTR_BLOB_CITY_DATA = 137;

        /// <summary>
        /// 迁民状态数据
        /// </summary>
        public const int COUNTRY_BASE_ATTR_BLOB_EMIGRATE_DATA = 138;

        /// <summary>
        /// 国家人口数量统计
        /// </summary>
        public const int COUNTRY_BASE_ATTR_BLOB_PLAYER_NUM_STAT = 139;

        /// <summary>
        /// 缉贸数据
        /// </summary>
        public const int COUNTRY_BASE_ATTR_BLOB_JIMAO_DATA = 140;

        /// <summary>
        /// 昨日花神榜首数据
        /// </summary>
        public const int COUNTRY_BASE_ATTR_BLOB_YESTERDAY_FLOWER_RECV_RANK_FIRST_DATA = 141;
        /// <summary>
        /// 主城保卫战
        /// </summary>
        public const int COUNTRY_BASE_ATTR_BLOB_TJBD = 142;

        /// <summary>
        /// 南蛮战记录
        /// </summary>
        public const int COUNTRY_BASE_ATTR_BLOB_NANMAN_RECORD = 143;

        /// <summary>
        /// 南蛮战数据信息
        /// </summary>
        public const int COUNTRY_BASE_ATTR_BLOB_NANMAN_DATA = 144;

        /// <summary>
        /// 国家南蛮累计攻击力属性
        /// </summary>
        public const int COUNTRY_BASE_ATTR_BLOB_NANMAN_ATTACK_POINT = 145;

        /// <summary>
        /// 南蛮战参与人数属性
        /// </summary>
        public const int COUNTRY_BASE_ATTR_BLOB_ACTIVE_NANMAN_PLAYER = 146;

        /// <summary>
        /// 国家运营boss活动属性
        /// </summary>
        public const int COUNTRY_BASE_ATTR_BLOB_OPERATION_BOSS_ACT = 147;

        /// <summary>
        /// 天成婚礼属性
        /// </summary>
        public const int COUNTRY_BASE_ATTR_BLOB_WEDDING = 148;

        /// <summary>
        /// 皇室大鼎属性
        /// </summary>
        public const int COUNTRY_BASE_ATTR_BLOB_TRIPOD = 149;

        /// <summary>
        /// 家族远征属性
        /// </summary>
        public const int COUNTRY_BASE_ATTR_BLOB_FAMILY_YUANZHENG = 150;
        public const int COUNTRY_BASE_ATTR_BLOB_END = 180;


        /// <summary>
        /// BASE_COUNTRY 属性BLOB最大长度，
        /// </summary>
        public const int MAX_COUNTRY_BASE_ATTR_BLOB_LEN = 20000;

        /// <summary>
        ///  PBCountryInfo中扩展字段最大个数
        /// </summary>
        public const int MAX_COUNTRY_BASE_ATTR_COUNT = 10;

        /// <summary>
        /// 账本流水最大数量
        /// </summary>
        public const int MAX_COUNTRY_SILVER_DETAIL_NUM = 50;

        /// <summary>
        /// 官员俸禄比例个数
        /// </summary>
        public const int MAX_COUNTRY_OFFICIAL_SALARAY_RATE_NUM = 8;
        /// <summary>
        /// 家族栏商品个数
        /// </summary>
        public const int MAX_FAMILY_GOODS_CNT = 5;

        /// <summary>
        /// 军衔等级种总数
        /// </summary>
        public const int MAX_MILITARY_RANK_DATA_CNT = 200;

        /// <summary>
        /// 庄园中最多的酒库数量
        /// </summary>
        public const int MAX_FAMILY_DRINK_COUNT = 5;

        /// <summary>
        /// 家族有几个建筑
        /// </summary>
        public const int MAX_FAMILY_BUILDING_NUM = 4;

        /// @defgroup FAMILY_BASE_ATTR_BEGIN 家族属性原型统一管理开始，包括单个属性

        /// 属性类型范围  Byte[1 ~ 20) short[21 ~ 40) int[41 ~ 60) unsigned int[61 ~ 80) unsigned long long[81 ~ 100) string[101 ~ 120)

        public const int FAMILY_BASE_ATTR_BYTE_START = 1;

        /// <summary>
        /// 家族招募状态
        /// </summary>
        public const int FAMILY_BASE_ATTR_BYTE_RECRUIT_STAT = 1;

        public const int FAMILY_BASE_ATTR_BYTE_LEVEL = 2;

        /// <summary>
        /// 庄园状态
        /// </summary>
        public const int FAMILY_BASE_ATTR_BYTE_MANOR = 3;

        /// <summary>
        /// 庄园誓师堂
        /// </summary>
        public const int FAMILY_BASE_ATTR_BYTE_SWORN_HALL = 4;

        /// <summary>
        /// 庄园练兵场
        /// </summary>
        public const int FAMILY_BASE_ATTR_BYTE_ARMY_HALL = 5;

        /// <summary>
        /// 庄园良田
        /// </summary>
        public const int FAMILY_BASE_ATTR_BYTE_FARM = 6;

        /// <summary>
        /// 马厩
        /// </summary>
        public const int FAMILY_BASE_ATTR_BYTE_RANCH = 7;

        /// <summary>
        /// 庄园家族树
        /// </summary>
        public const int FAMILY_BASE_ATTR_BYTE_TREE = 8;

        /// <summary>
        /// 排行榜刷新时发放的奖励
        /// </summary>
        public const int FAMILY_BASE_ATTR_BYTE_RANK_AWARD = 10;

        /// <summary>
        /// 腾蛇奖励分配
        /// </summary>
        public const int FAMILY_BASE_ATTR_BYTE_TENGSHE_AWARD = 11;

        /// <summary>
        /// 年度结算分配设置
        /// </summary>
        public const int FAMILY_BASE_ATTR_BYTE_TREASURY_ASSIGN = 12;

        /// <summary>
        /// 逃妮答题活动的当前答题目标
        /// </summary>
        public const int FAMILY_BASE_ATTR_BYTE_TAONI_TARGET = 13;

        /// <summary>
        /// 家族普通太常职位数，当前职位数
        /// </summary>
        public const int FAMILY_BASE_ATTR_BYTE_TAICHG_OFFICIAL_NORMAL_POS_NUM = 14;

        /// <summary>
        /// 家族高阶太常职位数，当前职位数
        /// </summary>
        public const int FAMILY_BASE_ATTR_BYTE_TAICHG_OFFICIAL_HIGH_POS_NUM = 15;

        /// <summary>
        /// 家族建筑等级下降标志 
        /// </summary>
        public const int FAMILY_BASE_ATTR_BYTE_CAN_DEGRADE_BUILDING = 16;
        public const int FAMILY_BASE_ATTR_BYTE_END = 20; // 开区修改

        public const int FAMILY_BASE_ATTR_SHORT_START = 21;

        /// <summary>
        /// 家族排名
        /// </summary>
        public const int FAMILY_BASE_ATTR_SHORT_RANKING = 21;



        public const int FAMILY_BASE_ATTR_SHORT_END = 40; // 开区修改

        public const int FAMILY_BASE_ATTR_INT_START = 41;

        /// <summary>
        /// 家族资金
        /// </summary>
        public const int FAMILY_BASE_ATTR_INT_FAMILY_FUND = 41;

        /// <summary>
        /// 家族积分
        /// </summary>
        public const int FAMILY_BASE_ATTR_INT_SCORE = 42;

        /// <summary>
        /// 家族领土
        /// </summary>
        public const int FAMILY_BASE_ATTR_INT_OCCUPY_MAP = 43;

        /// <summary>
        /// 家族加入等级限制
        /// </summary>
        public const int FAMILY_BASE_ATTR_INT_JOIN_LEVEL_LIMIT = 44;

        /// <summary>
        /// 公会资金包
        /// </summary>
        public const int FAMILY_BASE_ATTR_INT_TREASURY = 45;

        /// <summary>
        /// 逃妮答题剩余分数
        /// </summary>
        public const int FAMILY_BASE_ATTR_INT_TAONI_SCORE = 46;

        /// <summary>
        /// 家族繁荣度
        /// </summary>
        public const int FAMILY_BASE_ATTR_INT_PROSPERITY = 47;

        /// <summary>
        /// 城池产量
        /// </summary>
        public const int FAMILY_BASE_ATTR_INT_CITY_OUTPUT = 48;

        public const int FAMILY_BASE_ATTR_INT_END = 60; // 开区修改

        public const int FAMILY_BASE_ATTR_UINT_START = 61;

        /// <summary>
        /// 家族维护资金池
        /// </summary>
        public const int FAMILY_BASE_ATTR_UINT_MAINTAIN_FUND = 61;

        public const int FAMILY_BASE_ATTR_UINT_END = 80;

        public const int FAMILY_BASE_ATTR_ULL_START = 81;

        /// <summary>
        /// 家族会长ID定义[81~100]
        /// </summary>
        public const int FAMILY_BASE_ATTR_ULL_MASTER_ROLEID = 81;

        public const int FAMILY_BASE_ATTR_ULL_END = 100;

        public const int FAMILY_BASE_ATTR_STRING_START = 101;

        /// <summary>
        /// 家族公告定义[101~120]
        /// </summary>
        public const int FAMILY_BASE_ATTR_STRING_ANNOUNCEMENT = 101;

        /// <summary>
        /// 会长名称
        /// </summary>
        public const int FAMILY_BASE_ATTR_STRING_MASTER_NAME = 102;

        public const int FAMILY_BASE_ATTR_STRING_END = 120;

        /// <summary>
        /// 小游戏队列条数
        /// </summary>
        public const int MAX_FAMILY_SLY_TRIGGER_MONSTER_REFRESH_INFO_COUNT = 30;

        /// <summary>
        /// 家族小游戏副本有3个boss
        /// </summary>
        public const int MAX_FAMILY_SLY_PWORLD_BOSS_COUNT = 3;

        /// <summary>
        /// 玩家成员最多可以打几次小游戏副本
        /// </summary>
        public const int MAX_FAMILY_SLY_PWORLD_DAILY_OPEN_COUNT = 15;

        /// <summary>
        /// 家族小游戏副本每一关的奖励类型的数目
        /// </summary>
        public const int MAX_FAMILY_SLY_PWORLD_AWARD_NUM = 5;

        /// <summary>
        /// 区分消息是否伪造消息字符串的最大长度
        /// </summary>
        public const int MAX_SPEAK_CONTENT_LENGTH = 261;


        /// <summary>
        /// 一个战报，一方最多4个国家
        /// </summary>
        public const int MAX_COMM_EXP_NUM = 8;

        /// 战斗相关
        /// <summary>
        /// 最大战场总数
        /// </summary>
        public const int MAX_WAR_BATTLE_FIELD_NUM = 20;
        /// <summary>
        /// 杀死关键怪胜利
        /// </summary>
        public const int ENM_BATTLE_WIN_TYPE_KILL_MONSTER = 1;
        /// <summary>
        /// 时间超时胜利
        /// </summary>
        public const int ENM_BATTLE_WIN_TYPE_TIME_OUT = 2;

        /// 国战组织类
        /// <summary>
        /// 一个国家可能进行的场战，国战，皇位争夺战
        /// </summary>
        public const int MAX_WAR_NUM = 2;


        /// <summary>
        /// 世界争霸赛击杀排行榜记录数
        /// </summary>
        public const int MAX_WORLD_WAR_KILL_RANK_NUM = 2000;

        

        /// <summary>
        /// 禁止飞入
        /// </summary>
        public const int ROYAL_BEAST_STATE_FORBID = 0;
        /// <summary>
        /// 允许攻击
        /// </summary>
        public const int ROYAL_BEAST_STATE_ATTACK = 1;

        /// <summary>
        /// 国战指挥最大家族数量
        /// </summary>
        public const int ENM_BATTLE_MAX_COMMAND_FAMILY_NUM = 10;

        /// <summary>
        /// 最大副本复活点
        /// </summary>
        public const int MAX_REVIVE_POINT_NUM = 5;


        /// 战斗相关结束

        /// @defgroup MAX_PWORLD_BEGIN 副本结构体最大信息结构体定义开始，包括单个属性和结构体、

        /// <summary>
        /// 最大的战报记录数
        /// </summary>
        public const int MAX_PWORLD_BATTLE_RECORD_COUNT = 100;

        /// <summary>
        /// 掉落信息分开包发送，每次不超过10个物品
        /// </summary>
        public const int MAX_PWORLD_ITEM_COUNT = 10;

        /// <summary>
        /// 副本参与人数
        /// </summary>
        public const int MAX_PWORLD_PLAYER_NODE_COUNT = 12;

        /// @}MAX_PWORLD_END

        ///邮件
        /// <summary>
        /// 每个玩家最大邮箱数
        /// </summary>
        public const int MAX_MAILBOX_NUM = 60;

        /// <summary>
        /// 每个邮箱最大邮件数
        /// </summary>
        public const int MAX_PLAYER_MAIL_NUM = 100;

        /// <summary>
        /// 每封邮件最大金钱类型数
        /// </summary>
        public const int MAX_MAIL_MONEY_TYPE_NUM = 8;

        /// <summary>
        /// 每封邮件最大附件数
        /// </summary>
        public const int MAX_MAIL_APPENDIX_NUM = 20;

        /// <summary>
        /// 每个附件最大物品数
        /// </summary>
        public const int MAX_MAIL_APPENDIX_ITEM_NUM = 7;

        /// <summary>
        /// 每封邮件最大文本数
        /// </summary>
        public const int MAX_MAIL_TEXT_NUM = 10;

        /// <summary>
        /// 邮件文本字符串的最大长度
        /// </summary>
        public const int MAX_MAIL_TEXT_STR_LEN = 128;

        /// <summary>
        /// 邮件额外信息最大个数
        /// </summary>
        public const int MAX_MAIL_EXTRA_INFO_NUM = 33;

        /// <summary>
        /// 邮件用户buff 的最大长度
        /// </summary>
        public const int MAX_MAIL_USER_BUFF_LEN = 1024;

        /// <summary>
        /// 总技能数量
        /// </summary>
        public const int ALL_SPELL_MAX_NUM = 100;

        /// <summary>
        /// buff最大数量
        /// </summary>
        public const int MAX_ACTOR_BUFF_COUNT = 16;

        /// <summary>
        /// buff属性最大数量
        /// </summary>
        public const int MAX_ACTOR_BUFF_ATTR_NUM = 20;

        /// <summary>
        /// 技能最大镶嵌符文个数
        /// </summary>
        public const int MAX_ONE_SKILL_RUNNE_NUM = 5;

        /// <summary>
        /// 排行榜类型数
        /// </summary>
        public const int MAX_RANK_TYPE_NUM = 100;

        /// <summary>
        /// 全局排行榜类型数
        /// </summary>
        public const int MAX_GLOBAL_RANK_TYPE_NUM = 10;

        /// <summary>
        /// 一次最多刷前100个记录
        /// </summary>
        public const int MAX_RANK_RECORD_ONE_REQ = 100;

        /// <summary>
        /// 奖励类型最大数量
        /// </summary>
        public const int MAX_RANK_AWARD_TYPE_NUM = 100;

        /// <summary>
        /// 报名跳转系列
        /// </summary>
        public const int ENM_ENTER_CITY_WAR_SUCC = 1;
        /// <summary>
        /// 城池战活动不存在
        /// </summary>
        public const int ENM_ENTER_CITY_WAR_NOT_EXIST = 2;
        /// <summary>
        /// 非城池战参加家族
        /// </summary>
        public const int ENM_ENTER_CITY_WAR_FAMILY_INVALID = 3;
        /// <summary>
        /// 城池战不在活动开始时间内
        /// </summary>
        public const int ENM_ENTER_CITY_WAR_STATE_INVALID = 4;

        /// <summary>
        /// 城池战阵营最大人数
        /// </summary>
        public const int MAX_CITY_WAR_CAMP_NUM = 500;

        /// <summary>
        /// 每个镜像一个大区内最多512个角色
        /// </summary>
        public const int MAX_MIRRO_ROLE_ATTR_NUM = 512;

        /// <summary>
        /// 武道会战报信息最大条数
        /// </summary>
        public const int MAX_BUDOKAN_BATTLE_RECORD_NUM = 10;

        /// <summary>
        /// 武道会最大匹配数量
        /// </summary>
        public const int MAX_BUDOKAN_MATCH_TARGET_NUM = 5;

        /// <summary>
        /// 银车离线记录最大条数
        /// </summary>
        public const int MAX_SILVERCAR_OWNER_OFFLINE_NUM = 500;
        /// <summary>
        /// 护送玩家每天最大护送时间
        /// </summary>
        public const int MAX_COUNTRY_CARRY_TIME_NUM_ONE_DAY = 30;

        /// <summary>
        /// 每天镖局开启次数
        /// </summary>
        public const int MAX_KING_BIAOJU_TIME_NUM_ONE_DAY = 3;

        /// <summary>
        /// 坐骑最大个数
        /// </summary>
        public const int MAX_RIDE_COUNT = 6;

        /// <summary>
        /// 最大坐骑技能个数
        /// </summary>
        public const int MAX_OWN_RIDE_SKILL_COUNT = 10;

        /// 坐骑状态
        /// <summary>
        /// 乘坐状态
        /// </summary>
        public const int STATE_MOUNTED_THE_RIDE = 1;
        /// <summary>
        /// 未乘坐状态
        /// </summary>
        public const int STATE_UNMOUNTED_THE_RIDE = 2;

        /// <summary>
        /// 坐骑属性最大个数
        /// </summary>
        public const int MAX_UPDATE_RIDE_ATTR_COUNT = 25;

        /// <summary>
        /// 坐骑服用潜能丹，潜能临时保存属性最大个数
        /// </summary>
        public const int MAX_TMP_RIDE_ATTR_CNT = 5;

        /// <summary>
        /// 坐骑潜能栏第一位序号
        /// </summary>
        public const int RIDE_QIANNENG_SLOT_FIRST_INDEX = 6;

        /// <summary>
        /// 坐骑潜能栏格子数量
        /// </summary>
        public const int RIDE_QIANNENG_SLOT_COUNT = 4;

        /// <summary>
        /// 潜能丹增加属性个数
        /// </summary>
        public const int MAX_QIANNENG_FEED_ATTR_NUM = 2;
        /// 主要用于通讯获取PlayerID和获取昵称
        /// <summary>
        /// 用于一次Tick时获取的最大Player数量
        /// </summary>
        public const int MAX_PLAYER_ONCE_TICK_NUM = 10;

        /// 提交反馈信息
        public const int MAX_PHONE_NO_LEN = 24;

        public const int MAX_FEEDBACK_LEN = 512;

        /// <summary>
        /// 天命真标记下限
        /// </summary>
        public const int MIN_TIANMING_REAL_QUALITY = 1;

        /// <summary>
        /// 天命真标记上限
        /// </summary>
        public const int MAX_TIANMING_REAL_QUALITY = 30;

        /// <summary>
        /// 天命槽位下限
        /// </summary>
        public const int MIN_TIANMING_ORDER_ID = 1;

        /// <summary>
        /// 天命槽位上限
        /// </summary>
        public const int MAX_TIANMING_ORDER_ID = 10;

        /// <summary>
        /// 天命类型个数
        /// </summary>
        public const int MAX_TIANMING_TYPE = 5;




        /// <summary>
        /// 单条离线消息私聊聊天内容最大字节数
        /// </summary>
        public const int MAX_OFFLINE_MSG_P2P_CHAT_CONTENT_LEN = 128;

        /// <summary>
        /// 离线额外数据
        /// </summary>
        public const int ENM_MAX_OFFLINE_EXTRA_DATA_LEN = 512;

        /// <summary>
        /// 玩家战场boss资格雕像概览最大人数
        /// </summary>
        public const int MAX_STATUARY_COUNT = 20;

        /// <summary>
        /// 最大好友数量
        /// </summary>
        public const int MAX_PLAYER_FRIEND_NUM = 50;

        /// <summary>
        /// 最大黑名单总大小
        /// </summary>
        public const int MAX_BLACK_LIST_PLAYER_NUM = 32;

        /// <summary>
        /// 最大邀请好友列表
        /// </summary>
        public const int MAX_INVITE_FRIEND_INFO_NUM = 32;

        /// <summary>
        /// 搜索最多返回玩家数量
        /// </summary>
        public const int MAX_SEARCH_FRIEND_PLAYER_INFO_NUM = 10;

        /// <summary>
        /// 为玩家推荐好友数量
        /// </summary>
        public const int MAX_RECOMMEND_FRIEND_NUM = 10;

        /// <summary>
        /// 语音房间每个ISP类型分流的个数
        /// </summary>
        public const int MAX_VOICE_ROOM_ISP_CNT = 5;

        /// <summary>
        /// 语音房间每个ISP的IP个数
        /// </summary>
        public const int MAX_VOICE_ROOM_ACCESS_IP_CNT = 16;

        /// <summary>
        /// 语音房间最大人数
        /// </summary>
        public const int MAX_VOICE_ROOM_MEMBER_CNT = 1200;

        /// <summary>
        /// 语音文件fileid，语音static接口调用转发用到
        /// </summary>
        public const int MAX_VOIP_FILE_ID_LEN = 240;

        /// <summary>
        /// 语音文件text
        /// </summary>
        public const int MAX_VOIP_FILE_TEXT_LEN = 1024;

        /// <summary>
        /// 允许搜索词长度由输入框限制，为32英文单词数
        /// </summary>
        public const int MAX_QQMUSIC_SEARCH_KEYWORDS_LEN = 128;

        /// <summary>
        /// 歌曲唯一ID
        /// </summary>
        public const int MAX_QQMUSIC_SONG_ID_LEN = 128;

        /// <summary>
        /// 歌曲名
        /// </summary>
        public const int MAX_QQMUSIC_SONG_NAME_LEN = 128;

        /// <summary>
        /// 歌曲艺术家
        /// </summary>
        public const int MAX_QQMUSIC_SINGER_LEN = 72;

        /// <summary>
        /// 歌曲时间
        /// </summary>
        public const int MAX_QQMUSIC_SONG_TIME_LEN = 48;

        /// <summary>
        /// 获取最大音乐条数
        /// </summary>
        public const int MAX_QQMUSIC_SONG_NUM_ONE_PAGE = 100;


        /// <summary>
        /// 歌曲URL地址
        /// </summary>
        public const int MAX_QQMUSIC_SONG_URL_LEN = 512;


        /// <summary>
        /// 歌曲URL地址个数, 同样的音乐有不同的格式和路径被获取
        /// </summary>
        public const int MAX_QQMUSIC_SONG_URL_NUM = 10;


        /// <summary>
        /// 家族技能数量
        /// </summary>
        public const int MAX_FAMILY_SKILL_NUM = 24;

        /// <summary>
        /// 权益活动配表条目数量
        /// </summary>
        public const int MAX_BENEFIT_AWARD_ENTRY_NUM = 50;

        /// <summary>
        /// 限时礼包条目数量
        /// </summary>
        public const int MAX_XSGIFT_AWARD_ENTRY_NUM = 80;

        /// <summary>
        /// 限时礼包充值最大日期
        /// </summary>
        public const int MAX_XSGIFT_RECHARGE_MAX_DAY_NUM = 10;

        /// <summary>
        /// 最大等级直升活动
        /// </summary>
        public const int MAX_LEVEL_LAG_AWARD_CNT = 20;

        /// <summary>
        /// 新手签到最大天数
        /// </summary>
        public const int MAX_BEGINNER_SIGNIN_DAY_NUM = 14;

        /// <summary>
        /// 最大返利记录领取条数
        /// </summary>
        public const int CASH_AWARD_RECORD_NUM = 10;

        /// 见证新变化(个人回流活动)
        /// <summary>
        /// 回流活动发给玩家条目数
        /// </summary>
        public const int MAX_BACKFLOW_ACT_NUM = 6;

        /// <summary>
        /// 见证新变化活跃奖励礼包个数
        /// </summary>
        public const int MAX_BACKFLOW_ACT_ACTIVE_AWARD_ITEM_NUM = 10;

        /// <summary>
        /// 回流活动每日奖励
        /// </summary>
        public const int MAX_BACKFLOW_ACT_DAILY_AWARD_ITEM_NUM = 10;

        /// <summary>
        /// 回流活动充值回馈
        /// </summary>
        public const int MAX_BACKFLOW_ACT_RECHARGE_ITEM_NUM = 10;

        /// <summary>
        /// 回流活动体验新服
        /// </summary>
        public const int MAX_BACKFLOW_ACT_PLAYING_NEW_ITEM_NUM = 3;

        /// <summary>
        /// 回流活动新服礼包数
        /// </summary>
        public const int MAX_BACKFLOW_ACT_NEW_SERVER_ITEM_NUM = 3;

        /// <summary>
        /// 回流活动图片名称长度
        /// </summary>
        public const int MAX_BACKFLOW_PIC_NAME_LEN = 48;

        /// <summary>
        /// 回流活动URL长度
        /// </summary>
        public const int MAX_BACKFLOW_URL_LEN = 512;

        /// <summary>
        /// 回流活动特惠礼包总数
        /// </summary>
        public const int MAX_BACKFLOW_SALE_GIFT_NUM = 3;

        /// <summary>
        /// 兵书最大类型个数
        /// </summary>
        public const int MAX_PLAYER_BING_SHU_TYPE_NUM = 8;

        /// 新手向导
        /// <summary>
        /// 新手向导最大占位
        /// </summary>
        public const int MAX_PLAYER_USER_GUIDE_NUM = 255;

        /// 战报拉取
        /// <summary>
        /// 战报最大记录数
        /// </summary>
        public const int MAX_WAR_HISTORY_REC_NUM = 100;

        /// 南蛮战报
        /// <summary>
        /// 南蛮战报最大记录数
        /// </summary>
        public const int MAX_NANMAN_HISTORY_REC_NUM = 100;

        /// SNS相关
        /// <summary>
        /// SNS相关nickname的最大长度
        /// </summary>
        public const int MAX_SNS_NICK_NAME_LEN = 256;

        /// <summary>
        /// SNS相关图片URL的最大长度
        /// </summary>
        public const int MAX_SNS_PIC_URL_LEN = 256;

        /// <summary>
        /// 好友数量上限
        /// </summary>
        public const int MAX_SNS_FRIEND_NUM = 128;

        public const int MAX_SNS_RANK_ONE_PAGE_NUM = 10;

        /// <summary>
        /// openid的最大长度
        /// </summary>
        public const int MAX_SNS_OPENID_LEN = 256;

        /// <summary>
        /// 流失好友列表
        /// </summary>
        public const int MAX_SNS_LOSS_FRIEND_NUM = 128;

        /// <summary>
        /// 流失好友召回列表
        /// </summary>
        public const int MAX_SNS_LOSS_FRIEND_RECALL_NUM = 15;

        /// 历练系统相关
        /// <summary>
        /// 最大军衔等级(可配，计算APP时使用)
        /// </summary>
        public const int MAX_MILITARY_LEVEL_NUM = 25;

        /// <summary>
        /// 讨伐系统数量
        /// </summary>
        public const int MAX_TAOFA_ITEM_COUNT = 30;

        /// 游戏活动相关
        /// <summary>
        /// 游戏活动最大返利层级
        /// </summary>
        public const int MAX_XGAME_RETURN_BENEFIT_NUM = 50;

        /// <summary>
        /// 最大登录天数
        /// </summary>
        public const int MAX_LOGIN_DAYS = 30;

        /// <summary>
        /// 武将持有最大数量
        /// </summary>
        public const int MAX_PLAYER_ASSISTANT_NUM = 64;

        /// <summary>
        /// 选择玩家武将最大个数
        /// </summary>
        public const int MAX_CHOOSE_ASSISTANT_CARD_NUM = 12;

        /// <summary>
        /// 挑选武将特定类型武将最大数量上限
        /// </summary>
        public const int MAX_CHOOSE_ASSISTANT_CARD_TYPE_COUNT = 6;

        /// <summary>
        /// 武将活动标题名称长度 
        /// </summary>
        public const int MAX_ASSISTANT_ACT_TITLE_NAME_LEN = 64;

        /// <summary>
        /// 最大武将组合节点数量
        /// </summary>
        public const int MAX_ASSISTANT_CONF_COMBINATION_NUM = 6;

        /// <summary>
        /// 武将活动条件最大数量
        /// </summary>
        public const int MAX_ASSISTANT_ACT_CONDITON_NUM = 128;

        /// <summary>
        /// 武将阵容名称长度
        /// </summary>
        public const int MAX_ASSISTANT_ACT_COMBINATION_NAME_LEN = 48;

        /// <summary>
        /// 武将活动奖励物品的最大id个数
        /// </summary>
        public const int MAX_ASSISTANT_ACT_AWARD_ITEM_TYPE_CNT = 5;

        /// <summary>
        /// 婚姻誓言最大长度
        /// </summary>
        public const int MAX_MARRIAGE_MOTTO_LEN = 128;

        /// <summary>
        /// 情侣技能数量 
        /// </summary>
        public const int MAX_COUPLE_SKILL_NUM = 2;

        /// <summary>
        /// 喜宴主持活动个数
        /// </summary>
        public const int MAX_XIYAN_HOST_ACT_NUM = 4;

        /// <summary>
        /// 最近群英会战报前10位详细战报(排除轮空队伍)
        /// </summary>
        public const int MAX_QUN_YING_HISTORY_RECORD_NUM = 10;

        /// <summary>
        /// 群英会报名奖励类型条数
        /// </summary>
        public const int MAX_QUN_YING_AWARD_TYPE_NUM = 6;

        /// <summary>
        /// 最近群英会战报，4队共12场比赛，全部记录下来
        /// </summary>
        public const int MAX_QUN_YING_BATTLE_BRIEF_DATA_NUM = 12;

        /// <summary>
        /// 最近群英会战报，共4队小组赛（胜方记录）
        /// </summary>
        public const int MAX_QUN_YING_BATTLE_WIN_DATA_NUM = 4;

        /// <summary>
        /// 群英会PK阶段队伍成员个数
        /// </summary>
        public const int MAX_QUNYING_TEAM_MEMBER_COUNT = 5;

        /// <summary>
        /// 群英会膜拜最大人数
        /// </summary>
        public const int MAX_QUNYING_CAN_BAI_NUM = 3;

        /// <summary>
        /// 群英会单个玩家奖励最大个数条目
        /// </summary>
        public const int QUNYING_AWARD_MAX_ITEM_NUM = 16;

        /// <summary>
        /// 战报一页记录条数
        /// </summary>
        public const int MAX_REPORT_NUM = 64;

        /// <summary>
        /// 战报一条记录总长度
        /// </summary>
        public const int MAX_REPORT_DATA_LEN = 64;

        /// <summary>
        /// 装备属性个数
        /// </summary>
        public const int MAX_MINGJIANG_BASE_ATTR_NUM = 2;

        public const int MAX_CS_MINGJIANG_BASE_ATTR_NUM = 2;

        /// <summary>
        /// 装备套装种类个数
        /// </summary>
        public const int MAX_MINGJIANG_SUITE_NUM = 2;

        /// <summary>
        /// 免流量域名长度
        /// </summary>
        public const int MAX_FREE_FLOW_DOMAIN_LEN = 40;

        /// <summary>
        /// 这里最多8个战力阶段奖励
        /// </summary>
        public const int MAX_FIGHT_POWER_UPGRADE_AWARD_NUM = 8;

        /// <summary>
        /// 指挥膜拜最大数量
        /// </summary>
        public const int MAX_COMMANDER_LIKE_NUM = 5;

        /// <summary>
        /// 单个country报名家族杯的家族数量上限
        /// </summary>
        public const int MAX_FAMILY_CUP_FAMILY_COUNT = 300;

        /// <summary>
        /// 家族远征每天攻击时段配置上限
        /// </summary>
        public const int MAX_FAMILY_YUANZHENG_TIME_NUM_ONE_DAY = 10;

        /// <summary>
        /// 家族远征每天防守时段配置上限
        /// </summary>
        public const int MAX_FAMILY_YUANZHENG_TIME_NUM_TWO_DAY = 20;

        /// <summary>
        /// 单个国家获取到的buff消息的长度上限
        /// </summary>
        public const int MAX_FAMILY_YUANZHENG_BUFF_INFO_NUM = 4;

        /// <summary>
        /// 南蛮报名时展现全服战力前12
        /// </summary>
        public const int NANMAN_WORLD_LIST_NUM = 12;

        /// <summary>
        /// 最大乐师报名个数上限
        /// </summary>
        public const int MAX_MUSICIAN_NUM = 12;

        /// <summary>
        /// 可以存储的3v3 team name 长度(15个utf-8字)
        /// </summary>
        public const int MAX_BATTLE_3V3_TEAM_NAME_LEN = 48;

        /// <summary>
        /// 3V3.最大团队成员数目
        /// </summary>
        public const int MAX_BATTLE_3V3_TEAM_MEMBER_NUM = 3;

        /// <summary>
        /// 玩家最大队伍申请数量 
        /// </summary>
        public const int MAX_PLAYER_APPLY_3V3_TEAM_NUM = 5;

        /// <summary>
        /// 队伍最大邀请数量
        /// </summary>
        public const int MAX_BATTLE_3V3_TEAM_INVITE_NUM = 30;

        /// <summary>
        /// 玩家最大3v3组队战斗信息数
        /// </summary>
        public const int MAX_BATTLE_3V3_TEAM_BATTLE_INFO_CNT = 3;

        /// <summary>
        /// 最大3v3每日匹配场次
        /// </summary>
        public const int MAX_BATTLE_3V3_DAILY_MATCH_COUNT = 3;

        /// <summary>
        /// 3v3赛季匹配总计数量
        /// </summary>
        public const int MAX_3V3_MATCH_COUNT = 8;

        /// <summary>
        /// 历史赛季队伍数量
        /// </summary>
        public const int MAX_3V3_HISTORY_COUNT = 64;

        /// <summary>
        /// 3v3报名奖励奖励个数
        /// </summary>
        public const int BATTLE_3V3_AWARD_MAX_ITEM_NUM = 10;

        /// <summary>
        /// 省属性区域文本说明
        /// </summary>
        public const int MAX_PROVINCE_BUFF_LEN = 40;

        /// <summary>
        /// 3v3历史赛季数据 8队战报
        /// </summary>
        public const int MAX_BATTLE_3V3_HISTORY_DATA_TEAM_CNT = 8;

        /// <summary>
        /// 春节来访一轮循环支持多个档位的奖励的档位数
        /// </summary>
        public const int MAX_SPRING_GIFT_AWARD_CNT_IN_ONE_CIRCLE = 12;

        /// <summary>
        /// 春节活动礼包个数
        /// </summary>
        public const int MAX_SPRING_GIFT_AWARD_ID = 12;

        /// <summary>
        /// 跨服家族杯报名的家族的最大个数
        /// </summary>
        public const int MAX_KUAFU_GROUP_FAMILY_CUP_FAMILY_NUM = 64;

        /// <summary>
        /// 跨服家族杯最大轮次
        /// </summary>
        public const int MAX_KUAFU_FAMILY_CUP_KNOCK_OUT_ROUND = 5;

        /// <summary>
        /// 跨服家族杯跨服淘汰赛每个单轮参与家族最大数
        /// </summary>
        public const int MAX_KUAFU_FAMILY_CUP_KNOCK_OUT_NUM_PER_ROUND = 32;

        /// <summary>
        /// 每个world跨服家族杯最大参与数的家族数
        /// </summary>
        public const int MAX_JOIN_KUAFU_FAMILY_NUM_PER_WORLD = 4;

        /// <summary>
        /// 跨服家族杯历史记录赛季个数
        /// </summary>
        public const int MAX_KUAFU_FAMILY_CUP_HISTORY_SEASON_NUM = 50;

        /// <summary>
        /// 跨服家族杯单个赛季记录排名个数
        /// </summary>
        public const int MAX_KUAFU_FAMILY_CUP_HISTORY_RANK_NUM = 2;

        /// <summary>
        /// 赛季竞猜每个赛季 竞猜比赛数量
        /// </summary>
        public const int MAX_SEASON_BETTING_COMPAIGN_NUM = 32;

        /// <summary>
        /// SeasonBetting名字最大长度（存储）
        /// </summary>
        public const int MAX_SEASON_BETTING_COMPAIGN_NAME_LEN = 48;

        /// <summary>
        /// 赛季竞猜货币种类数量
        /// </summary>
        public const int MAX_SEASON_BETTING_MONEY_TYPE_COUNT = 2;

        /// <summary>
        /// 赛季竞猜返还记录最大数量
        /// </summary>
        public const int MAX_SEASON_BETTING_RETURN_NUM = 4;

        /// 邀请同游
        /// <summary>
        /// 邀请相关好友列表最大数
        /// </summary>
        public const int MAX_INVITE_TOGETHER_SAP_LIST_NUM = 50;

        /// <summary>
        /// 每个world跨服3V3最大参与数的战队数
        /// </summary>
        public const int MAX_JOIN_KUAFU_BATTLE_3V3_NUM_PER_WORLD = 4;

        /// <summary>
        /// 跨服3V3报名队伍个数
        /// </summary>
        public const int MAX_KUAFU_BATTLE_3V3_APPLY_TEAM_CNT = 800;

        /// <summary>
        /// 跨服年赛的赛季普通阶段最大对局数
        /// </summary>
        public const int MAX_KUAFU_3V3_NORMAL_MATCH_COUNT = 300;

        /// <summary>
        /// 跨服年赛的赛季淘汰阶段最大对局数
        /// </summary>
        public const int MAX_KUAFU_3V3_KNOCKOUT_MATCH_COUNT = 8;

        /// <summary>
        /// 混战房间中最大的玩家数
        /// </summary>
        public const int MAX_PLAYER_CNT_IN_BATTLE_CHAOS_ROOM = 100;

        /// <summary>
        /// 混战排名用于结算并发通知的排名人数
        /// </summary>
        public const int MAX_BATTLE_CHAOS_RESULT_RANK_CNT = 100;

        /// <summary>
        /// 官渡最大活动时间段个数
        /// </summary>
        public const int MAX_GUANDU_ACT_TIME_SECTION = 4;

        /// <summary>
        /// 官渡膜拜人数上限
        /// </summary>
        public const int MAX_GUANDU_CAN_BAI_NUM = 8;

        /// <summary>
        /// 官渡的战队成员数
        /// </summary>
        public const int MAX_GUANDU_TEAM_MEMBER_COUNT = 5;

        /// <summary>
        /// 单方阵营人数上限
        /// </summary>
        public const int MAX_GUANDU_COMPAIGN_MEMBER_COUNT = 15;

        /// <summary>
        /// 单辆车辆的司机数
        /// </summary>
        public const int MAX_GUANDU_DRIVER_COUNT = 3;

        /// <summary>
        /// 官渡胜方奖励获得次数
        /// </summary>
        public const int MAX_GUANDU_BALANCE_AWARD_COUNT = 3;

        /// <summary>
        /// 藏宝图单个战利品最大扩展数量
        /// </summary>
        public const int MAX_TREASURE_MAP_RAND_AWARD_NUM = 10;

        /// 军团系统
        /// <summary>
        /// 军团名称最大长度
        /// </summary>
        public const int MAX_LEGION_NAME_LEN = 32;

        /// <summary>
        /// 军团旗帜名称最大长度
        /// </summary>
        public const int MAX_LEGION_FLAG_NAME_LEN = 8;

        /// <summary>
        /// 军团宣言字符串最大长度
        /// </summary>
        public const int MAX_LEGION_DECLARATION_LEN = 128;

        /// <summary>
        /// 军团列表一页最大数量
        /// </summary>
        public const int MAX_APPLY_LEGION_NUM = 20;

        /// <summary>
        /// 军团申请列表一页最大数量
        /// </summary>
        public const int MAX_LEGION_APPLY_FAMILY_NUM = 99;

        /// <summary>
        /// 军团最大家族数量
        /// </summary>
        public const int MAX_LEGION_FAMILY_NUM = 20;

        /// <summary>
        /// 界面上请求一次给一个家族邀请记录
        /// </summary>
        public const int MAX_LEGION_RECRUIT_FAMILY_NUM_PER_PAGE = 10;

        /// <summary>
        /// 军团招募邀请列表最大数量
        /// </summary>
        public const int MAX_RECRUIT_LEGION_NUM_PER_PAGE = 10;

        /// <summary>
        /// 军团招募势力列表最大数量
        /// </summary>
        public const int MAX_FORCE_LEGION_NUM = 40;

        /// <summary>
        /// 军团资金流水记录最大数量
        /// </summary>
        public const int MAX_LEGION_FUND_FLOW_NUM = 100;

        /// <summary>
        /// 神兵争霸一次刷新的记录数量
        /// </summary>
        public const int MAX_SGZ_BATTLE_REPALCE_RECORD_NUM = 20;

        /// <summary>
        /// 神兵匹配军团数量上限
        /// </summary>
        public const int MAX_SGZ_MANOR_ROB_MATCH_COUNT = 512;

        /// <summary>
        /// 神兵城池旗帜名称最大长度
        /// </summary>
        public const int MAX_SGZ_CITY_FLAG_NAME_LEN = 8;

        /// <summary>
        /// 神兵最大城池个数
        /// </summary>
        public const int MAX_SGZ_CITY_NUM = 64;

        /// <summary>
        /// 神兵占领城池建筑个数
        /// </summary>
        public const int MAX_SGZ_BUILDING_NUM = 6;

        //= = = =神兵本战 start= = = =
        /// <summary>
        /// 神兵自己本方庄园城池ID
        /// </summary>
        public const int MAX_SGZ_SELF_MANOR_CITY_ID = 0;

        /// <summary>
        /// 神兵单个本战赛区最大本战服个数
        /// </summary>
        public const int MAX_SGZ_ONE_BATTLE_REGION_WORLD_NUM = 64;

        /// <summary>
        /// 神兵本战强占军团奖励资金类型列表上限
        /// </summary>
        public const int MAX_SGZ_BATTLE_LEGION_FUND_AWARD_CNT = 3;

        /// <summary>
        /// 神兵本战个人奖励money类型列表上限
        /// </summary>
        public const int MAX_SGZ_BATTLE_PLAYER_MONEY_AWARD_CNT = 3;

        /// <summary>
        /// 就任神兵王历史记录上限
        /// </summary>
        public const int MAX_SGZ_KING_HISTORY_REC_CNT = 50;

        //= = = = 神兵本战end= = = =

        /// @defgroup JIEYI_EXT_INFO_BEGIN 结义接口交互统一管理开始

        /// <summary>
        /// 结义位置:无效
        /// </summary>
        public const int ENM_JIEYI_POS_INVALID = 0;


        /// <summary>
        /// 结义位置:盟主
        /// </summary>
        public const int ENM_JIEYI_POS_MASTER = 1;


        /// <summary>
        /// 结义位置:副盟主
        /// </summary>
        public const int ENM_JIEYI_POS_VICE_MASTER = 2;


        /// <summary>
        /// 结义位置:普通成员
        /// </summary>
        public const int ENM_JIEYI_POS_MEMBER = 3;


        /// <summary>
        /// 结义在线状态:无效
        /// </summary>
        public const int ENM_JIEYI_ONLINE_STATUS_INVALID = 0;


        /// <summary>
        /// 结义在线状态:在线
        /// </summary>
        public const int ENM_JIEYI_ONLINE_STATUS_ONLINE = 1;


        /// <summary>
        /// 结义在线状态:下线不足一天
        /// </summary>
        public const int ENM_JIEYI_ONLINE_STATUS_RECENT = 2;


        /// <summary>
        /// 结义在线状态:下线超过三天
        /// </summary>
        public const int ENM_JIEYI_ONLINE_STATUS_3DAYS = 3;


        /// <summary>
        /// 结义在线状态:下线超过七天
        /// </summary>
        public const int ENM_JIEYI_ONLINE_STATUS_7DAYS = 7;


        /// <summary>
        /// 求助的类型:无效
        /// </summary>
        public const int ENM_JIEYI_HELP_TYPE_INVALID = 0;


        /// <summary>
        /// 求助的类型:镖车被抢
        /// </summary>
        public const int ENM_JIEYI_HELP_TYPE_BIAOCHE_ROBBED = 1;


        /// <summary>
        /// 求助的类型:角色被杀
        /// </summary>
        public const int ENM_JIEYI_HELP_TYPE_PLAYER_KILLED = 2;


        /// <summary>
        /// 结义活动:无效
        /// </summary>
        public const int ENM_JIEYI_ACT_ID_INVALID = 0;


        /// <summary>
        /// 结义活动:皇榜任务集体奖励活动
        /// </summary>
        public const int ENM_JIEYI_ACT_ID_TZGJ_TASK = 1;


        /// <summary>
        /// 结义活动:任务集体奖励活动
        /// </summary>
        public const int ENM_JIEYI_ACT_ID_CUOZAO_TASK = 2;


        /// <summary>
        /// 结义活动:上限
        /// </summary>
        public const int ENM_JIEYI_ACT_ID_MAX = 3;


        /// <summary>
        /// 结义活动状态:未开启
        /// </summary>
        public const int ENM_JIEYI_ACT_STATUS_NOT_OPEN = 0;


        /// <summary>
        /// 结义活动状态:进行中
        /// </summary>
        public const int ENM_JIEYI_ACT_STATUS_OPENNING = 1;


        /// <summary>
        /// 结义活动状态:24小时内
        /// </summary>
        public const int ENM_JIEYI_ACT_STATUS_FINNISH_IN_CIRCLE = 2;


        /// <summary>
        /// 结义活动操作类型:加入
        /// </summary>
        public const int ENM_JIEYI_ACT_OPT_TYPE_JOIN = 0;


        /// <summary>
        /// 结义活动操作类型:开启
        /// </summary>
        public const int ENM_JIEYI_ACT_OPT_TYPE_OPEN = 1;


        /// <summary>
        /// 排序方式：增序
        /// </summary>
        public const int ENM_SORT_TYPE_ASC = 0;


        /// <summary>
        /// 排序方式：降序
        /// </summary>
        public const int ENM_SORT_TYPE_DSC = 1;
 
        
        /// <summary>
        /// 排序列：购买时间
        /// </summary>
        public const int ENM_SORT_COL_CONS_TIME = 0;

        
        /// <summary>
        /// 排序列：角色等级
        /// </summary>
        public const int ENM_SORT_COL_LEVEL = 1;

        
        /// <summary>
        /// 排序列：价格
        /// </summary>
        public const int ENM_SORT_COL_PRICE = 2;

        
        /// <summary>
        /// 排序列：剩余时间
        /// </summary>
        public const int ENM_SORT_COL_REMAIN_TIME = 3;

        
        /// <summary>
        /// 排序列：总价格
        /// </summary>
        public const int ENM_SORT_COL_TOTAL_PRICE = 4;

        /// Account相关

        /// <summary>
        /// 无效
        /// </summary>
        public const int ENM_PID_INVALID = 0;


        /// <summary>
        /// android
        /// </summary>
        public const int ENM_PID_ANDROID = 101;  


        /// <summary>
        /// IOS
        /// </summary>
        public const int ENM_PID_IOS = 102;  

        /// 账号配置类型

        /// <summary>
        /// 常规配置
        /// </summary>
        public const int ACC_CONF_FLAG_ACCOUNT = 0; 
         

        /// <summary>
        /// IOS在审核中，这些账号在平台直接返回同意。
        /// 只有苹果审核人员审核是这个1才配置的
        /// </summary>
        public const int ACC_CONF_FLAG_IOS_CHECK = 1; 
         

        /// <summary>
        /// 研测SDK测试环境账号
        /// </summary>
        public const int ACC_CONF_FLAG_TEST_ENV = 2; 
         

        /// <summary>
        /// 研测stuff环境
        /// </summary>
        public const int ACC_CONF_FLAG_YLM_STUFF_ENV = 3; 
         

        /// <summary>
        /// 灰度账号
        /// </summary>
        public const int ACC_CONF_FLAG_GRAY_CLIENT = 4; 
         

        /// @defgroup STRUCT_SS_HEAD_BEGIN 服务器之间统一的消息系统交互开始

        /// <summary>
        /// 一般的消息
        /// </summary>
        public const int SS_HEAD_FLAG_NORMAL = 0;
        
        /// <summary>
        /// 广播给所有的服
        /// </summary>
        public const int SS_HEAD_FLAG_BROADCAST = 1;
        
        /// <summary>
        /// 转发给指定区号的tgw，但是需下一级转发
        /// </summary>
        public const int SS_HEAD_FLAG_TRANS_BY_ZONEID = 2;
        
        /// <summary>
        /// 根据角色ROLEID，转发给tgw，但需要下一级转发
        /// </summary>
        public const int SS_HEAD_FLAG_TRANS_BY_ROLEID = 3;
        
        /// <summary>
        /// 根据角色ROLEID，直接转发给具体GAMESVR，不需要下一级TGW转发
        /// </summary>
        public const int SS_HEAD_FLAG_TRANS_BY_ROLEID_DIRECT = 4;     
        
        /// <summary>
        /// 转发给tgw，需要下一级使用dest_type_和dest_zone_id进行转发
        /// </summary>
        public const int SS_HEAD_FLAG_TRANS_TO_RELA = 6;   
        
        /// <summary>
        /// 类BROADCAST, 但是优先BROADCAST给对应国家，判断依据：src_country_ = dst_country_
        /// </summary>
        public const int SS_HEAD_FLAG_BROADCAST_TO_COUNTRY = 7;
        
        /// <summary>
        /// 类BROADCAST, 发送给LogicMailSvr
        /// </summary>
        public const int SS_HEAD_FLAG_TRANS_TO_MAIL = 8;
        
        /// <summary>
        /// 类BROADCAST, 发送给平台
        /// </summary>
        public const int SS_HEAD_FLAG_TRANS_TO_PLAT = 9;
        
        /// <summary>
        /// 类BROADCAST, 发送给ChatSvr
        /// </summary>
        public const int SS_HEAD_FLAG_TRANS_TO_CHATSVR = 10;

        /// <summary>
        /// 类BROADCAST, 发送给ApolloProxy
        /// </summary>
        public const int SS_HEAD_FLAG_TRANS_TO_APOLLOPROXY = 11;


        /// <summary>
        /// 类BROADCAST, 发送给所有world
        /// </summary>
        public const int SS_HEAD_FLAG_BROADCAST_TO_WORLDS = 12;

        /// <summary>
        /// 类BROADCAST, 发送给ThirdProxy
        /// </summary>
        public const int SS_HEAD_FLAG_TRANS_TO_THIRDPROXY = 13;

        /// <summary>
        /// 跨服场景的玩家，指定跨服包中的角色，为跨服角色地图进程发送
        /// </summary>
        public const int SS_HEAD_FLAG_TRANS_KUAFU_MODE = 14;
        
        /// <summary>
        /// 类BROADCAST, 发送给globalsvr
        /// </summary>
        public const int SS_HEAD_FLAG_TRANS_TO_GLOBALSVR = 15;

        /// <summary>
        /// 类BROADCAST, 发送给跨服
        /// </summary>
        public const int SS_HEAD_FLAG_BROADCAST_TO_KUAFU = 16;

        /// <summary>
        /// 类BROADCAST, 发送给包括跨服的所有服
        /// </summary>
        public const int SS_HEAD_FLAG_BROADCAST_TO_ALL_INCLUDE_KUAFU = 17;
        /// <summary>
        /// 类BROADCAST, 发送给战队各成员所在服务器
        /// </summary>
        public const int SS_HEAD_FLAG_BROADCAST_TO_BATTLE_3V3_TEAM_MEMBER_ZONE = 18;

        /// <summary>
        /// 类BROADCAST, 发送给战队各成员角色
        /// </summary>
        public const int SS_HEAD_FLAG_BROADCAST_TO_BATTLE_3V3_TEAM_MEMBER_DIRECT = 19;
        /// <summary>
        /// 国家本服
        /// </summary>
        public const int KUAFU_ONLINE_OWN_WORLD = 0;

        /// <summary>
        /// 国家跨服服
        /// </summary>
        public const int KUAFU_ONLINE_OTHER_WORLD = 1;

        /// <summary>
        /// KuafuInfo.trans_proc，跨服属性，标识是否是在跨服中，二进制位，可以组合使用。
        /// </summary>
        public const int KUAFU_TRANS_PROC_OWN_WORLD = 1;

        public const int KUAFU_TRANS_PROC_OTHER_WORLD = 2;

        public const int KUAFU_TRANS_PROC_OTHER_FIGHTPLAT = 4;


        /// Account相关信息
        /// @{

        /// <summary>
        /// 不需要认证
        /// </summary>
        public const int ENM_ACCOUNT_AUTH_TYPE_INVALID = 0;


        /// <summary>
        /// 需要微信认证
        /// </summary>
        public const int ENM_ACCOUNT_AUTH_TYPE_WX = 0x1002; 
         

        /// <summary>
        /// 需要QQ认证
        /// </summary>
        public const int ENM_ACCOUNT_AUTH_TYPE_QQ = 0x1003; 
         

        /// <summary>
        /// 需要游客认证
        /// </summary>
        public const int ENM_ACCOUNT_AUTH_TYPE_GUEST = 0x2001; 
         

        /// <summary>
        /// 需要Facebook认证
        /// </summary>
        public const int ENM_ACCOUNT_AUTH_TYPE_FACEBOOK = 0x8001; 
         

        /// <summary>
        /// 需要乐逗平台认证
        /// </summary>
        public const int ENM_ACCOUNT_AUTH_TYPE_LEDOU = 0x8043; 
         

        /// <summary>
        /// 角色不存在时，不创建
        /// </summary>
        public const int ENM_CREATE_ROLE_FLAG_NO = 0;


        /// <summary>
        /// 角色不存在时，创建新角色
        /// </summary>
        public const int ENM_CREATE_ROLE_FLAG_YES = 1;


        /// <summary>
        /// 账户登录导致角色下线
        /// </summary>
        public const int ENM_ONLINE_FLAG_ACC_LOGIN = 1;


        /// <summary>
        /// 角色登录导致角色下线
        /// </summary>
        public const int ENM_ONLINE_FLAG_ROLE_LOGIN = 2;


        /// <summary>
        /// 账户被顶导致的重登录
        /// </summary>
        public const int ENM_ONLINE_FLAG_ACC_RELOGIN = 3;


        /// <summary>
        /// 使用网游管理工具登录导致角色下线
        /// </summary>
        public const int ENM_ONLINE_FLAG_IDIP = 4;


        /// <summary>
        /// 离线
        /// </summary>
        public const int ENM_ONLINE_STAT_OFFLINE = 0;


        /// <summary>
        /// 在线
        /// </summary>
        public const int ENM_ONLINE_STAT_ONLINE = 1;


        /// <summary>
        /// 正常状态
        /// </summary>
        public const int ENM_ROLE_FLAG_NORMAL = 0;


        /// <summary>
        /// 角色被自己删除
        /// </summary>
        public const int ENM_ROLE_FLAG_PLAYER_DELETE = 1;


        /// <summary>
        /// 被网游管理工具删除
        /// </summary>
        public const int ENM_ROLE_FLAG_IDIP_DELETE = 2;


        /// <summary>
        /// 安全事件--网游管理工具删除
        /// </summary>
        public const int ENM_ROLE_FLAG_AQ_IDIP_DELETE = 3;


        /// <summary>
        /// 下限
        /// </summary>
        public const int ENM_ROLE_DATA_FIELD_MIN = 0;


        /// <summary>
        /// 角色ID
        /// </summary>
        public const int ENM_ROLE_DATA_FIELD_ROLE_ID = 1;


        /// <summary>
        /// 账号ID
        /// </summary>
        public const int ENM_ROLE_DATA_FIELD_ACCOUNT_ID = 2;


        /// <summary>
        /// 角色状态标志
        /// </summary>
        public const int ENM_ROLE_DATA_FIELD_FLAG = 3;


        /// <summary>
        /// 最大同步字段 个数
        /// </summary>
        public const int ENM_ROLE_DATA_FIELD_MAX = 128;


        /// <summary>
        /// 不控制登录
        /// </summary>
        public const int ENM_LOGIN_IS_NOT_CONTROL = 0;


        /// <summary>
        /// 控制登录
        /// </summary>
        public const int ENM_LOGIN_IS_CONTROL = 1;
        /// @} //end Account
        

        /// @brief	不允许拆分
        /// @details	装备中有些是需要随机属性，怕拆分时一次处理不完，所以都有不允许拆分命令
        public const int ENM_FIELD_NOT_SET = 0;


        /// @brief 允许拆分 
        /// @details 一次性用的都开放此命令
        public const int ENM_FIELD_IS_SET = 1;
        /// @}


        /// @defgroup ROLE_ATTR_BEGIN 角色属性结构体统一管理开始，包括单个属性和结构体、单个占用字节数定义，结构体长度为X只是个数X * 属性占用字节数
        /// @{
        /// 属性类型

        /// <summary>
        /// 力量属性
        /// </summary>
        public const int ENM_ITEM_ATTR_STRENGTH = 1; // 力量
        public const int ENM_ITEM_ATTR_AGILITY = 2; // 敏捷
        public const int ENM_ITEM_ATTR_INTELLIGENCE = 3; // 智力
        public const int ENM_ITEM_ATTR_SPIRIT = 4; // 精神
        public const int ENM_ITEM_ATTR_PHYSIQUE = 5; // 体质


        /// <summary>
        /// 重复登录被踢
        /// </summary>
        public const int ENM_STOP_REASON_RELOGIN_KICK = 1001;


        /// <summary>
        /// GM踢人
        /// </summary>
        public const int ENM_STOP_REASON_GM_KICK = 1002;


        /// <summary>
        /// 游戏停机维护
        /// </summary>
        public const int ENM_STOP_REASON_SERVER_QUIT = 1003;


        /// <summary>
        /// 群英会中取不到
        /// </summary>
        public const int ENM_STOP_REASON_QUNYING_NO_HB = 1004;
        /// @}


        /// @defgroup COUNTRY_ID_BEGIN 国家ID宏定义单位
        /// @{

        /// field CountryRelation.dest_country_

        /// <summary>
        /// 无效CountryID
        /// </summary>
        public const int ENM_CID_INVALID = 0;


        /// <summary>
        /// 魏国
        /// </summary>
        public const int ENM_CID_1 = 1;


        /// <summary>
        /// 蜀国
        /// </summary>
        public const int ENM_CID_2 = 2;


        /// <summary>
        /// 吴国
        /// </summary>
        public const int ENM_CID_3 = 3;


        /// <summary>
        /// 孟国
        /// </summary>
        public const int ENM_CID_4 = 4;


        /// <summary>
        /// 蛮国
        /// </summary>
        public const int ENM_CID_5 = 5;


        /// <summary>
        /// 无效
        /// </summary>
        public const int ENM_CID_MAX = 6;


        /// <summary>
        /// 中立国
        /// </summary>
        public const int ENM_CID_ZHONGLIQU = 10;


        /// <summary>
        /// 有效值域的最大值
        /// </summary>
        public const int ENM_CID_BLANK = 11;
        /// @}

        /// @defgroup ROLE_GENDER_BEGIN 角色性别宏定义单位
        /// @{

        /// field account.gender

        /// <summary>
        /// 无效
        /// </summary>
        public const int ENM_GENDER_INVALID = 0; // 无效
        public const int ENM_GENDER_MALE = 1; // 男
        public const int ENM_GENDER_FEMALE = 2; // 女
        public const int ENM_GENDER_MAX = 3; // 边界值
        /// @}

        /// @defgroup PROTO_RESULT_FLAG_BEGIN 交互接口成功失败统一管理开始
        /// @{

        /// <summary>
        /// 成功
        /// </summary>
        public const int ENM_PROTO_RESULT_FLAG_SUCC = 0;


        /// <summary>
        /// 失败
        /// </summary>
        public const int ENM_PROTO_RESULT_FLAG_FAIL = 1;
        /// @}

        /// @defgroup CO_OFFICIAL_POS_BEGIN 君臣体系分为3级
        /// @{

        /// <summary>
        /// 无效值
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_CLASS_INVALID = 0;


        /// <summary>
        /// 皇族，包括王储等
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_CLASS_HUANGZU = 1;


        /// <summary>
        /// 官员
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_CLASS_GUANYUAN = 2;


        /// <summary>
        /// 太常
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_CLASS_TAICHANG = 3;
        /// @}

        /// @defgroup OFFICIAL_POS_BEGIN 官员权位统一管理
        /// @{

        /// <summary>
        /// 无效OFFICIAL_POS
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_ID_INVALID = 0;


        /// <summary>
        /// 君主
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_ID_KING = 1;


        /// <summary>
        /// 王后
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_ID_QUEEN = 2;


        /// <summary>
        /// 大都督
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_ID_DADUDU = 3;


        /// <summary>
        /// 太师
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_ID_TAISHI = 4;


        /// <summary>
        /// 金吾卫
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_ID_JINWUWEI = 5;


        /// <summary>
        /// 御史
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_ID_YUSHI = 6;


        /// <summary>
        /// 禁卫军
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_ID_JINWEIJUN = 7;


        /// <summary>
        /// 开国将军
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_ID_KAIGUOJIANGJUN = 8;


        /// <summary>
        /// 扬威将军
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_ID_YANGWEIJIANGJUN = 9;


        /// <summary>
        /// 镇国将军
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_ID_ZHENGGUOJIANGJUN = 10;


        /// <summary>
        /// 丞相
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_ID_CHENGXIANG = 11;


        /// <summary>
        /// 指挥官
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_ID_COMMANDER = 12;


        /// <summary>
        /// 五虎将
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_ID_WUHUJIANG = 13;


        /// <summary>
        /// 帝王
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_ID_EMPEROR = 14;


        /// <summary>
        /// 太常卧龙城
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_ID_WOLONGCHENGTAICHANG = 15;


        /// <summary>
        /// 太常阳平关城
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_ID_YANGPINGGUANTAICHANG = 16;


        /// <summary>
        /// 太常汴京城
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_ID_BIANJINGTAICHANG = 17;


        /// <summary>
        /// 太常华容道城
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_ID_HUARONGDAOTAICHANG = 18;


        /// <summary>
        /// 太常桃源镇城
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_ID_TAOYUANZHENTAICHANG = 19;


        /// <summary>
        /// 上限
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_ID_MAX = 20;
        /// @}

        /// @defgroup COUNTRY_OFFICIAL_POWER_BEGIN 官员特权位统一管理
        /// @{

        /// <summary>
        /// 无效POS
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_POWER_ID_INVALID = 0;


        /// <summary>
        /// 结盟
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_POWER_ID_ALLY = 1;


        /// <summary>
        /// 国战
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_POWER_ID_WAR = 2;


        /// <summary>
        /// 查看军团成员信息
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_POWER_ID_VIEW_MILITARY = 3;


        /// <summary>
        /// 可以发布国家公告
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_POWER_ID_ANNOUNCE = 4;


        /// <summary>
        /// 可以任命官员
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_POWER_ID_APPOINT = 5;


        /// <summary>
        /// 擅自开战
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_POWER_ID_NO_RED_KILL = 6;


        /// <summary>
        /// 皇帝国战指挥
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_POWER_ID_COMMANDER = 7;


        /// <summary>
        /// 设置国家状态
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_POWER_ID_SET_COUNTRYSTATE = 8;


        /// <summary>
        /// 查看税率管理
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_POWER_ID_FINANCE = 9;


        /// <summary>
        /// 封杀玩家国家发言权限
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_POWER_ID_BAN_TALK = 10;


        /// <summary>
        /// 免费喇叭
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_POWER_ID_FREE_SPEAKER = 11;


        /// <summary>
        /// 允许复活和变身
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_POWER_ID_REVIVE_TRANSFORM = 12;


        /// <summary>
        /// 允许发起镖局
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_POWER_ID_BIAOJU = 13;


        /// <summary>
        /// 允许传送到中立区
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_POWER_ID_TELEPORT_ZHONGLIQU = 14;


        /// <summary>
        /// 边界
        /// </summary>
        public const int ENM_COUNTRY_OFFICIAL_POWER_ID_MAX = 16;
        /// @}

        /// @defgroup COUNTRY_INFO_UPDATE_REASON_BEGIN 国家信息变动原因
        /// @{

        /// <summary>
        /// 无效值
        /// </summary>
        public const int ENM_COUNTRY_INFO_UPDATE_REASON_INVALID = 0;


        /// <summary>
        /// 设置君主
        /// </summary>
        public const int ENM_COUNTRY_INFO_UPDATE_REASON_SET_KING = 1;


        /// <summary>
        /// 取消君主
        /// </summary>
        public const int ENM_COUNTRY_INFO_UPDATE_REASON_REVOKE_KING = 2;


        /// <summary>
        /// 发布公告
        /// </summary>
        public const int ENM_COUNTRY_INFO_UPDATE_REASON_ANNOUNCE = 3;


        /// <summary>
        /// 设置皇帝
        /// </summary>
        public const int ENM_COUNTRY_INFO_UPDATE_REASON_SET_EMPEROR = 4;


        /// <summary>
        /// 国力计算
        /// </summary>
        public const int ENM_COUNTRY_INFO_UPDATE_REASON_CALC_COUNTRY_POWER = 5;


        /// <summary>
        /// 角色名字修改
        /// </summary>
        public const int ENM_COUNTRY_INFO_UPDATE_ROLENAME_CHG = 6;


        /// <summary>
        /// 君主信息更新
        /// </summary>
        public const int ENM_COUNTRY_INFO_UPDATE_KING_INFO_UPDATE = 7;


        /// <summary>
        /// 皇室大鼎信息修改
        /// </summary>
        public const int ENM_COUNTRY_INFO_UPDATE_REASON_TRIPOD_INFO = 8;
        /// @}


        /// <summary>
        /// 设置君主任命
        /// </summary>
        public const int ENM_SET_KING_TYPE_GRANT = 1;


        /// <summary>
        /// 设置君主取消君主
        /// </summary>
        public const int ENM_SET_KING_TYPE_REVOKE = 2;


        /// <summary>
        /// 设置君主夺权成功
        /// </summary>
        public const int ENM_SET_KING_TYPE_WIN_CITY_WAR = 3;


        /// @defgroup COUNTRY_SILVER_CHANGE_REASON 国家银币变动原因
        /// @{

        /// <summary>
        /// 王城进账
        /// </summary>
        public const int ENM_COUNTRY_SILVER_ADD_WANGCHENG = 1;


        /// <summary>
        /// 占领城市领取税收
        /// </summary>
        public const int ENM_COUNTRY_SILVER_ADD_OCCUPY_TAX = 2;


        /// <summary>
        /// 发起国战
        /// </summary>
        public const int ENM_COUNTRY_SILVER_SUB_LAUNCH_WAR = 3;


        /// <summary>
        /// 帝位拍卖
        /// </summary>
        public const int ENM_COUNTRY_SILVER_SUB_EMPEROR = 4;


        /// <summary>
        /// 帝位拍卖失败
        /// </summary>
        public const int ENM_COUNTRY_SILVER_ADD_EMPEROR_BID_FAIL = 5;


        /// <summary>
        /// GM增加国家资金
        /// </summary>
        public const int ENM_COUNTRY_SILVER_ADD_GM = 6;


        /// <summary>
        /// GM减少国家资金
        /// </summary>
        public const int ENM_COUNTRY_SILVER_SUB_GM = 7;


        /// <summary>
        /// 增加国家银币  发起国战进攻时，保底获得赔偿
        /// </summary>
        public const int ENM_COUNTRY_SILVER_ADD_WAR_SUCC = 8;


        public const int ENM_COUNTRY_SILVER_ADD_WAR_FAIL = 9;


        /// <summary>
        /// 存入账本
        /// </summary>
        public const int ENM_COUNTRY_SILVER_ADD_DEPOSIT = 10;


        /// <summary>
        /// 账本取出
        /// </summary>
        public const int ENM_COUNTRY_SILVER_SUB_WITHDRAW = 11;


        /// <summary>
        /// 搬出雕像
        /// </summary>
        public const int ENM_COUNTRY_SILVER_SUB_STATURY_DRAP = 12;


        /// <summary>
        /// 国家动用国库发起国战失败
        /// </summary>
        public const int ENM_COUNTRY_SILVER_ADD_LAUNCH_WAR_FAIL = 13;


        public const int ENM_COUNTRY_SILVER_ADD_OTHER_COUNTRY_TAX = 14;


        public const int ENM_COUNTRY_SILVER_ADD_EMPEROR_OUTPUT = 15;


        public const int ENM_COUNTRY_SILVER_SUB_EMPEROR_COUNTRY_TAX = 16;


        public const int ENM_COUNTRY_SILVER_SUB_KING_CHG_LOST = 17;


        /// <summary>
        /// 君主雕像被击杀
        /// </summary>
        public const int ENM_COUNTRY_SILVER_SUB_KING_STATUARY_KILLED = 18;


        /// <summary>
        /// 国家竞价南蛮战
        /// </summary>
        public const int ENM_COUNTRY_SILVER_SUB_BID_NANMAN = 19;


        /// <summary>
        /// 退钱国家参与人数不够取消南蛮战
        /// </summary>
        public const int ENM_COUNTRY_SILVER_ADD_NANMAN_EMPEROR_BID_BACK = 20;


        /// <summary>
        /// 退钱国家没有拿到南蛮资格退钱
        /// </summary>
        public const int ENM_COUNTRY_SILVER_ADD_NANMAN_BID_BACK = 21;


        /// <summary>
        /// 皇室大鼎申请费用
        /// </summary>
        public const int ENM_COUNTRY_SILVER_SUB_APPLY_TRIPOD = 22;


        /// <summary>
        /// 进入宇玺竞拍
        /// </summary>
        public const int ENM_COUNTRY_SILVER_SUB_UPGRADE_YUXI = 23;


        /// <summary>
        /// 宇玺竞拍退回银币
        /// </summary>
        public const int ENM_COUNTRY_SILVER_ADD_UPGRADE_YUXI = 24;


        /// <summary>
        /// 合服宇玺竞拍增加
        /// </summary>
        public const int ENM_COUNTRY_SILVER_ADD_UNITED_EMPIRE = 25;


        /// <summary>
        /// 宇玺竞拍退回冻结资金
        /// </summary>
        public const int ENM_COUNTRY_SILVER_ADD_RETURN_UNITED_FREEZE = 26;


        /// <summary>
        /// 进入合服宇玺竞拍
        /// </summary>
        public const int ENM_COUNTRY_SILVER_SUB_UNITED_EMPIRE = 27;


        /// <summary>
        /// 从国库冻结中减去合服宇玺竞拍资金
        /// </summary>
        public const int ENM_COUNTRY_SILVER_SUB_UNITED_FREEZE = 28;


        /// <summary>
        /// 合服宇玺竞拍失败退回银币
        /// </summary>
        public const int ENM_COUNTRY_SILVER_ADD_HEFU_YUXI_RETURN = 29;
        /// @}


        /// @defgroup NAME_CHECK_BEGIN 名称检查统一管理
        /// @{

        /// <summary>
        /// 不检查
        /// </summary>
        public const int ENM_NAME_TYPE_INVALID = 0;


        /// <summary>
        /// 检查角色名称
        /// </summary>
        public const int ENM_NAME_TYPE_ROLE = 1;


        /// <summary>
        /// 检查家族名称
        /// </summary>
        public const int ENM_NAME_TYPE_FAMILY = 2;


        /// <summary>
        /// 检查3v3team名字
        /// </summary>
        public const int ENM_NAME_TYPE_BATTLE3V3TEAM = 3;


        /// <summary>
        /// 检查结义名字
        /// </summary>
        public const int ENM_NAME_TYPE_JIEYI = 4;
        /// @}

        /// 国战相关信息
        /// @defgroup COUNTRY_LEVEL_BEGIN 国家等级组织
        /// @{

        /// <summary>
        /// 无效
        /// </summary>
        public const int ENM_COUNTRY_LEVEL_INVALID = 0;


        /// <summary>
        /// 帝王国（皇帝）
        /// </summary>
        public const int ENM_COUNTRY_LEVEL_EMPEROR = 1;


        /// <summary>
        /// 强国
        /// </summary>
        public const int ENM_COUNTRY_LEVEL_STRONG = 2;


        /// <summary>
        /// 弱国
        /// </summary>
        public const int ENM_COUNTRY_LEVEL_WEAK = 3;


        public const int ENM_COUNTRY_LEVEL_MAX = 4;
        /// @}

        /// @defgroup RelationType_BEGIN 国力修正类型
        /// @{

        /// <summary>
        /// 无效
        /// </summary>
        public const int ENM_COUNTRY_POWER_ANT_REPAIR_TYPE_INVALID = 0;


        /// <summary>
        /// 国战胜利修改
        /// </summary>
        public const int ENM_COUNTRY_POWER_ANT_REPAIR_TYPE_WAR_SUCC = 1;


        /// <summary>
        /// 国战失败修改
        /// </summary>
        public const int ENM_COUNTRY_POWER_ANT_REPAIR_TYPE_WAR_FAIL = 2;


        public const int ENM_COUNTRY_POWER_ANT_REPAIR_TYPE_MAX = 3;
        /// @}

        /// @defgroup ENM_MILITARY_RANK_TYPE_BEGIN 获取军团排行的类型
        /// @{

        /// <summary>
        /// 获取玩家所在家族的排名
        /// </summary>
        public const int ENM_MILITARY_RANK_TYPE_FAMILY = 1;


        /// <summary>
        /// 获取玩家的战力排行
        /// </summary>
        public const int ENM_MILITARY_RANK_TYPE_COMBAT_POWER = 2;
        /// @}


        /// @defgroup FAMILY_MANOR_STATE_BEGIN 家族庄园状态
        /// @{

        /// <summary>
        /// 未攻占
        /// </summary>
        public const int FAMILY_MANOR_EMPTY_STATE = 0;


        /// <summary>
        /// 已被占领
        /// </summary>
        public const int FAMILY_MANOR_ACQUIRE_STATE = 1;


        /// <summary>
        /// 庄园冻结状态
        /// </summary>
        public const int FAMILY_MANOR_FREEZE_STATE = 2;
        /// @}

        /// 庄园建筑类型
        /// <summary>
        /// 无建筑
        /// </summary>
        public const int FAMILY_MANOR_BUILD_NO = 0;


        /// <summary>
        /// 誓师堂
        /// </summary>
        public const int FAMILY_MANOR_BUILD_SWORN_HALL = 1;


        /// <summary>
        /// 练兵场
        /// </summary>
        public const int FAMILY_MANOR_BUILD_ARMY_HALL = 2;


        /// <summary>
        /// 良田
        /// </summary>
        public const int FAMILY_MANOR_BUILD_FARM = 3;


        /// <summary>
        /// 马厩
        /// </summary>
        public const int FAMILY_MANOR_BUILD_RANCH = 4;

        /// 进入家族庄园的建筑列表位置
        /// <summary>
        /// 主城默认位置
        /// </summary>
        public const int ENTER_FAMILY_MANOR_SWORN_DEFAULT = 0;


        /// <summary>
        /// 进入誓师堂
        /// </summary>
        public const int ENTER_FAMILY_MANOR_SWORN_HALL = 1;


        /// <summary>
        /// 进入练兵场
        /// </summary>
        public const int ENTER_FAMILY_MANOR_ARMY_HALL = 2;


        /// <summary>
        /// 进入良田
        /// </summary>
        public const int ENTER_FAMILY_MANOR_FARM = 3;


        /// <summary>
        /// 进入马厩
        /// </summary>
        public const int ENTER_FAMILY_MANOR_RANCH = 4;

        /// @defgroup COUNTRY_STATE_BEGIN 国家状态
        /// @{

        /// <summary>
        /// 无效
        /// </summary>
        public const int ENM_COUNTRY_STATE_INVALID = 0;


        /// <summary>
        /// 国运状态（坐镇江山、仁德安民）
        /// </summary>
        public const int ENM_COUNTRY_STATE_GUO_YUN = 1;


        /// <summary>
        /// 国坦状态（御驾亲征）
        /// </summary>
        public const int ENM_COUNTRY_STATE_GUO_TAN = 2;


        /// <summary>
        /// 最大值
        /// </summary>
        public const int ENM_COUNTRY_STATE_MAX = 3;
        /// @}


        /// @defgroup SPEAK_BAN_TYPE_BEGIN 禁言类型，软禁是针对玩家的，硬禁是针对手机或者电脑的
        /// @{

        /// <summary>
        /// 不封杀
        /// </summary>
        public const int ENM_BAN_SPEAK_TYPE_INVALID = 0;


        /// <summary>
        /// （软、硬）禁言，因为国家发言权被收回
        /// </summary>
        public const int ENM_BAN_SPEAK_TYPE_OFFICIAL = 1;


        /// <summary>
        /// 官方（软、硬）禁言，机器人，恶意发言
        /// </summary>
        public const int ENM_BAN_SPEAK_TYPE_GM = 2;


        /// <summary>
        /// 使用网游管理工具封杀
        /// </summary>
        public const int ENM_BAN_SPEAK_TYPE_IDIP = 3;


        /// <summary>
        /// 安全事件封杀
        /// </summary>
        public const int ENM_BAN_SPEAK_TYPE_AQ_IDIP = 4;


        /// <summary>
        /// 边界
        /// </summary>
        public const int ENM_BAN_SPEAK_TYPE_MAX = 5;
        /// @}

        /// 家族开放招募类型
        /// <summary>
        /// 关闭手动申请
        /// </summary>
        public const int ENM_FAMILY_RECRUIT_TYPE_OFF = 1;


        /// <summary>
        /// 手动批准
        /// </summary>
        public const int ENM_FAMILY_RECRUIT_TYPE_MANUAL = 2;


        /// <summary>
        /// 自动批准
        /// </summary>
        public const int ENM_FAMILY_RECRUIT_TYPE_AUTO = 3;


        /// <summary>
        /// 一键申请
        /// </summary>
        public const int ENM_FAMILY_RECRUIT_TYPE_APPLIED = 4;

        /// @defgroup FAMILY_POS_BEGIN 家族职位
        /// @{

        /// <summary>
        /// 无效
        /// </summary>
        public const int ENM_FAMILY_POS_INVALID = 0;


        /// <summary>
        /// 族长
        /// </summary>
        public const int ENM_FAMILY_POS_MASTER = 1;


        /// <summary>
        /// 副族长
        /// </summary>
        public const int ENM_FAMILY_POS_VICE_MASTER = 2;


        /// <summary>
        /// 长老
        /// </summary>
        public const int ENM_FAMILY_POS_ELDER = 3;


        /// <summary>
        /// 精英
        /// </summary>
        public const int ENM_FAMILY_POS_ELITE = 4;


        /// <summary>
        /// 普通成员
        /// </summary>
        public const int ENM_FAMILY_POS_MEMBER = 5;
        /// @}

        /// @defgroup MEMBER_UPDATE_OP_BEGIN 成员变动操作类型
        /// @{

        /// <summary>
        /// 成员加入
        /// </summary>
        public const int ENM_MEMBER_UPDATE_OP_JOIN = 1;


        /// <summary>
        /// 成员离开
        /// </summary>
        public const int ENM_MEMBER_UPDATE_OP_LEAVE = 2;


        /// <summary>
        /// 职位变动
        /// </summary>
        public const int ENM_MEMBER_UPDATE_OP_UPDATE = 3;
        /// @}


        /// @defgroup RECRUIT_LIST_TYPE_BEGIN 请求列表类型
        /// @{

        /// <summary>
        /// 请求申请者列表
        /// </summary>
        public const int ENM_RECRUIT_LIST_TYPE_APPLY = 1;


        /// <summary>
        /// 请求附近招募列表
        /// </summary>
        public const int ENM_RECRUIT_LIST_TYPE_NEAR = 2;


        /// <summary>
        /// 请求在线招募列表
        /// </summary>
        public const int ENM_RECRUIT_LIST_TYPE_ONLINE = 3;

        /// 创建家族
        /// <summary>
        /// 族长非创建者
        /// </summary>
        public const int ENM_FAMILY_CREATOR_FLAG_NO = 0;


        /// <summary>
        /// 族长是创建者
        /// </summary>
        public const int ENM_FAMILY_CREATOR_FLAG_YES = 1;

        /// 离开家族
        /// <summary>
        /// 手动离开
        /// </summary>
        public const int ENM_LEAVE_FAMILY_REASON_MANUAL = 1;


        /// <summary>
        /// 成员被族长踢了
        /// </summary>
        public const int ENM_LEAVE_FAMILY_REASON_KICK = 2;


        /// <summary>
        /// 家族解散
        /// </summary>
        public const int ENM_LEAVE_FAMILY_REASON_DISMISS = 3;

        /// 回复加入家族
        /// <summary>
        /// 同意
        /// </summary>
        public const int ENM_ANSWER_JOIN_FAMILY_ACCEPT = 0;


        /// <summary>
        /// 拒绝
        /// </summary>
        public const int ENM_ANSWER_JOIN_FAMILY_REFUSE = 1;

        /// 回复招募邀请
        /// <summary>
        /// 同意
        /// </summary>
        public const int ENM_ANSWER_RECRUIT_ACCEPT = 0;


        /// <summary>
        /// 拒绝
        /// </summary>
        public const int ENM_ANSWER_RECRUIT_REFUSE = 1;

        /// 家族合帮
        /// <summary>
        /// 同意
        /// </summary>
        public const int ENM_ANSWER_MERGE_FAMILY_ACCEPT = 0;


        /// <summary>
        /// 拒绝
        /// </summary>
        public const int ENM_ANSWER_MERGE_FAMILY_REFUSE = 1;


        /// <summary>
        /// 主动邀请别人合帮
        /// </summary>
        public const int ENM_FAMILY_MERGE_FLAG_INVITE = 1;


        /// <summary>
        /// 被合帮
        /// </summary>
        public const int ENM_FAMILY_MERGE_FLAG_BE_MERGED = 2;
        /// @defgroup GET_FAMILY_MEMBER_OP_BEGIN 对成员列表进行何种操作
        /// @{

        /// <summary>
        /// 获取家族成员发起国战可参与人员
        /// </summary>
        public const int ENM_GET_FAMILY_MEMBER_OP_TYPE_WAR = 1;
        /// @}

        
        /// <summary>
        /// 活动已开始
        /// </summary>
        public const int ENM_PERSON_WATER_INIT = 1;


        /// <summary>
        /// 活动已经结束
        /// </summary>
        public const int ENM_PERSON_WATER_FINISH = 2;


        /// <summary>
        /// 活动未开始
        /// </summary>
        public const int ENM_PERSON_WATER_CLOSE = 3;

        /// @defgroup TAONI_ACT_STAT_BEGIN 逃妮答题活动开关状态
        /// @{

        /// <summary>
        /// 打开
        /// </summary>
        public const int ENM_TAONI_ACT_STAT_OPEN = 1;


        /// <summary>
        /// 关闭
        /// </summary>
        public const int ENM_TAONI_ACT_STAT_CLOSE = 2;
        /// @}

        /// @defgroup FAMILY_ACT_STAT_BEGIN 家族活动开关状态
        /// @{

        /// <summary>
        /// 打开
        /// </summary>
        public const int ENM_FAMILY_ACT_STAT_OPEN = 1;


        /// <summary>
        /// 关闭
        /// </summary>
        public const int ENM_FAMILY_ACT_STAT_CLOSE = 2;
        /// @}

        /// @defgroup FAMILY_ACT_REFRESH_TYPE_BEGIN 逃妮答题活动刷新类型
        /// @{

        /// <summary>
        /// 正常刷新
        /// </summary>
        public const int ENM_TAONI_ACT_REFRESH_TYPE_NORMAL = 1;


        /// <summary>
        /// 强制刷新
        /// </summary>
        public const int ENM_TAONI_ACT_REFRESH_TYPE_STRONG = 2;
        /// @}

        /// @defgroup FAMILY_RESULT_BEGIN 家族成员操作的各种结果
        /// @{

        /// <summary>
        /// 成功
        /// </summary>
        public const int FAMILY_RESULT_SUCCESS = 0;


        /// <summary>
        /// 资金达到限制额度
        /// </summary>
        public const int ADD_FAMILY_FUND_LIMIT_ERROR = 1;


        /// <summary>
        /// 当日捐献资金达到限制额度
        /// </summary>
        public const int ADD_FAMILY_FUND_DAY_LIMIT_ERROR = 2;


        /// <summary>
        /// 家族不存在
        /// </summary>
        public const int ADD_FAMILY_FUND_NOT_EXIST = 3;


        /// <summary>
        /// 购买次数过多
        /// </summary>
        public const int ADD_FAMILY_FUND_BUY_LIMIT_ERROR = 4;
        /// @}

        /// @defgroup FAMILY_ACT_STATE_BEGIN 活动状态
        /// @{

        /// <summary>
        /// 无奖励
        /// </summary>
        public const int ENM_FAMILY_ACT_NO_AWARD = 0;


        /// <summary>
        /// 可领取
        /// </summary>
        public const int ENM_FAMILY_ACT_HAS_AWARD = 1;


        /// <summary>
        /// 已领取
        /// </summary>
        public const int ENM_FAMILY_ACT_GET_AWARD = 2;
        /// @}

        /// @defgroup THIEFBOSS_STATE_BEGIN 统一管理家族防盗boss死亡以后的state
        /// @{

        /// <summary>
        /// 未被杀死
        /// </summary>
        public const int ENM_THIEF_BOSS_NOT_KILLED = 0;


        /// <summary>
        /// 被杀死了
        /// </summary>
        public const int ENM_THIEF_BOSS_KILLED = 1;
        /// @}


        /// @defgroup TAICHG_FAMILY_POS_BEGIN 家族岗位信息
        /// @{

        /// <summary>
        /// 无效位置
        /// </summary>
        public const int ENM_TAICHG_FAMILY_POS_NONE = 0;


        /// <summary>
        /// 普通太常位置
        /// </summary>
        public const int ENM_TAICHG_FAMILY_POS_NORMAL = 1;


        /// <summary>
        /// 高阶太常位置
        /// </summary>
        public const int ENM_TAICHG_FAMILY_POS_HIGH = 2;
        /// @}


        /// @defgroup DEPOSE_TAICHG_POS_REASON_BEGIN 罢免家族太常原因
        /// @{

        /// <summary>
        /// 无特殊原因
        /// </summary>
        public const int ENM_DEPOSE_TAICHG_POS_REASON_NONE = 0;


        /// <summary>
        /// 族长发起
        /// </summary>
        public const int ENM_DEPOSE_TAICHG_POS_REASON_BY_MASTER = 1;

        /// <summary>
        /// 家族城池被攻掉
        /// </summary>
        public const int ENM_DEPOSE_TAICHG_POS_REASON_LOST_CITY = 2;

        /// <summary>
        /// 家族活动排名不在前10名
        /// </summary>
        public const int ENM_DEPOSE_TAICHG_POS_REASON_OUT_OF_10RANK = 3;

        /// <summary>
        /// 家族等级变更
        /// </summary>
        public const int ENM_DEPOSE_TAICHG_POS_REASON_FAMILY_LEVEL_CHG = 4;
        /// @}

        /// @defgroup FAMILY_SLY_PWORLD_STATE_BEGIN 统一管理家族小游戏副本的状态
        /// @{

        /// <summary>
        /// Boss未召唤
        /// </summary>
        public const int ENM_FAMILY_SLY_PWORLD_BOSS_NOT_SUMMONED = 0;


        /// <summary>
        /// Boss已召唤
        /// </summary>
        public const int ENM_FAMILY_SLY_PWORLD_BOSS_SUMMONED = 1;


        /// <summary>
        /// Boss已被击杀
        /// </summary>
        public const int ENM_FAMILY_SLY_PWORLD_BOSS_KILLED = 2;
        /// @}

        /// @defgroup COLOR_STATE_BEGIN 玩家颜色状态
        /// @{

        /// <summary>
        /// 最小值
        /// </summary>
        public const int ENM_COLOR_STATE_MIN = 0;


        /// <summary>
        /// 白色
        /// </summary>
        public const int ENM_COLOR_STATE_WHITE = 1;


        /// <summary>
        /// 黄色
        /// </summary>
        public const int ENM_COLOR_STATE_YELLOW = 2;


        /// <summary>
        /// 红色
        /// </summary>
        public const int ENM_COLOR_STATE_RED = 3;

        /// <summary>
        /// 紫色
        /// </summary>
        public const int ENM_COLOR_STATE_PURPLE = 4;

        /// <summary>
        /// 最大值
        /// </summary>
        public const int ENM_COLOR_STATE_MAX = 5;
        /// @}

        /// @defgroup ENM_PK_MODEL_BEGIN PK模式定义
        /// @{

        public const int ENM_PK_MODEL_MIN = 0;


        /// <summary>
        /// 和平模式
        /// </summary>
        public const int ENM_PK_MODEL_PEACE = 1;


        /// <summary>
        /// 国家模式
        /// </summary>
        public const int ENM_PK_MODEL_COUNTRY = 2;


        /// <summary>
        /// 盟友模式
        /// </summary>
        public const int ENM_PK_MODEL_ALLY = 3;


        /// <summary>
        /// 家族模式
        /// </summary>
        public const int ENM_PK_MODEL_FAMILY = 4;


        /// <summary>
        /// 组队模式
        /// </summary>
        public const int ENM_PK_MODEL_TEAM = 5;


        /// <summary>
        /// 全体模式
        /// </summary>
        public const int ENM_PK_MODEL_ALL = 6;


        /// <summary>
        /// 杀戮模式
        /// </summary>
        public const int ENM_PK_MODEL_EVIL = 7;


        /// <summary>
        /// 南蛮模式
        /// </summary>
        public const int ENM_PK_MODEL_NANMAN = 8;


        /// <summary>
        /// 外部挂载脚本预留
        /// </summary>
        public const int ENM_PK_MODEL_LUA_SPLITTER = 20;


        /// <summary>
        /// 国战
        /// </summary>
        public const int ENM_PK_MODEL_SPLITTER = 30;


        /// <summary>
        /// 战场pk模式
        /// </summary>
        public const int ENM_PK_MODEL_BATTLE = 31;


        public const int ENM_PK_MODEL_MAX = 32;
        /// @}

        /// 同GroupChannelID对应
        /// <summary>
        /// 未知频道
        /// </summary>
        public const int ENM_CHATCHANNEL_INVALID = 0;


        /// <summary>
        /// 当前频道
        /// </summary>
        public const int ENM_CHATCHANNEL_ROUND = 1;


        /// <summary>
        /// 区域频道
        /// </summary>
        public const int ENM_CHATCHANNEL_REGION = 2;


        /// <summary>
        /// 组队频道
        /// </summary>
        public const int ENM_CHATCHANNEL_TEAM = 3;


        public const int ENM_CHATCHANNEL_ICIBA = 4;


        /// <summary>
        /// 家族频道
        /// </summary>
        public const int ENM_CHATCHANNEL_FAMILY = 5;


        /// <summary>
        /// 公告频道
        /// </summary>
        public const int ENM_CHATCHANNEL_NOTICE = 6;


        /// <summary>
        /// 国家频道
        /// </summary>
        public const int ENM_CHATCHANNEL_EPARCHY = 7;


        /// <summary>
        /// 世界频道
        /// </summary>
        public const int ENM_CHATCHANNEL_WORLD = 8;


        /// <summary>
        /// 庄园美人
        /// </summary>
        public const int ENM_CHATCHANNEL_BEAUTY = 9;


        /// <summary>
        /// 家族面板
        /// </summary>
        public const int ENM_CHATCHANNEL_FAMILY_PANEL = 10;


        /// <summary>
        /// 玩家密语
        /// </summary>
        public const int ENM_CHATCHANNEL_P2P = 15;


        /// <summary>
        /// 联盟频道
        /// </summary>
        public const int ENM_CHATCHANNEL_ALLY = 16;


        /// <summary>
        /// 南蛮频道
        /// </summary>
        public const int ENM_CHATCHANNEL_NANMAN = 17;


        /// <summary>
        /// 战场本方频道
        /// </summary>
        public const int ENM_CHATCHANNEL_BATTLE_OUR = 18;


        /// <summary>
        /// 战场公共频道
        /// </summary>
        public const int ENM_CHATCHANNEL_BATTLE_ALL = 19;


        /// <summary>
        /// 战场系统频道
        /// </summary>
        public const int ENM_CHATCHANNEL_BATTLE_SYS = 20;


        /// <summary>
        /// 喜宴频道
        /// </summary>
        public const int ENM_CHATCHANNEL_XIYAN = 21;


        /// <summary>
        /// 神兵争霸战-军团内部频道
        /// </summary>
        public const int ENM_CHATCHANNEL_SGZ_LEGION = 22;


        /// <summary>
        /// 系统频道
        /// </summary>
        public const int ENM_CHATCHANNEL_SYS = 100;


        /// <summary>
        /// GM指令专用频道，接收后台下发的GM指令
        /// </summary>
        public const int ENM_CHATCHANNEL_GM = 200;


        public const int ENM_CHATCHANNEL_MAX = 201;


        /// @defgroup CountryWarType_BEGIN 国战类型
        /// @{

        /// <summary>
        /// 无效
        /// </summary>
        public const int ENM_COUNTRY_WAR_TYPE_INVALID = 0;


        /// <summary>
        /// 普通国战
        /// </summary>
        public const int ENM_COUNTRY_WAR_TYPE_NORMAL = 1;


        public const int ENM_COUNTRY_WAR_TYPE_MAX = 2;
        /// @}

        /// 国战战场自定义相关
        /// @defgroup BattleModel_BEGIN 战场相关区域
        /// @{

        /// <summary>
        /// 无效
        /// </summary>
        public const int ENM_BATTLE_MODEL_INVALID = 0;
        // 攻击区:表现为以城池四块边缘为攻击区
        public const int ENM_BATTLE_MODEL_ATTACK = 1;
        // 防御区:表现为以城池为中心的核心区，包括箭塔区和壁垒区。
        public const int ENM_BATTLE_MODEL_DEFENCE = 2;
        // 屯带区：在箭塔区和壁垒区，会将地图分割为几块，每一块都是屯带区（类似中立区，但不是中立区
        public const int ENM_BATTLE_MODEL_NEUTRAL = 3;
        // 和平区:以城池复活点为中心的几块区域，所有玩家出生（复活）的地方
        public const int ENM_BATTLE_MODEL_PEACE = 4;
        // 指挥战场移动目标时用到
        public const int ENM_BATTLE_MODEL_MAX = 5;
        /// @}

        /// 国战地图指挥
        /// @defgroup WAR_COMMAND_BEGIN 
        /// @{

        /// <summary>
        /// 无
        /// </summary>
        public const int ENM_WAR_COMMAND_NONE = 0;
        // 攻坚
        public const int ENM_WAR_COMMAND_ATTACK = 1;
        // 聚拢
        public const int ENM_WAR_COMMAND_GATHER = 2;
        // 防守
        public const int ENM_WAR_COMMAND_DEFENCE = 3;
        /// @}


        /// @defgroup ENM_DIALOG_TYPE 定义各种客户端对话框的类型
        /// 定义各种对话框类型
        /// @{

        /// <summary>
        /// 0
        /// </summary>
        public const int ENM_DIALOG_TYPE_INVALID = 0;


        /// <summary>
        /// 国战发起成功
        /// </summary>
        public const int ENM_DIALOG_TYPE_COUNTRY_WAR_LAUNCHED = 1;


        /// <summary>
        /// 国战开始
        /// </summary>
        public const int ENM_DIALOG_TYPE_COUNTRY_WAR_START = 2;


        /// <summary>
        /// 国战结束
        /// </summary>
        public const int ENM_DIALOG_TYPE_COUNTRY_WAR_END = 3;


        /// <summary>
        /// 城战开始
        /// </summary>
        public const int ENM_DIALOG_TYPE_CITY_WAR_START = 4;


        /// <summary>
        /// 偷猪活动提示需要在世界频道发送提示消息
        /// </summary>
        public const int ENM_DIALOG_TYPE_STEALPIG_AWARD_TIPS = 5;


        /// <summary>
        /// 使用道具召唤怪物
        /// </summary>
        public const int ENM_DIALOG_TYPE_SUMMON = 6;


        /// <summary>
        /// 国战杀死NPC弹框提示，比如国王雕像
        /// </summary>
        public const int ENM_DIALOG_TYPE_WAR_KILL_NPC = 7;


        /// <summary>
        /// 进入温泉跳出弹窗
        /// </summary>
        public const int ENM_DIALOG_TYPE_ENTER_SPA = 9;


        /// <summary>
        /// 副本类型的弹窗：比如购买体力等
        /// </summary>
        public const int ENM_DIALOG_TYPE_BUY_PWORLD_POWER = 10;


        /// <summary>
        /// 快速爬塔
        /// </summary>
        public const int ENM_DIALOG_TYPE_FAST_CLIMB_TOWER = 11;


        /// <summary>
        /// 偷猪成功自动复活
        /// </summary>
        public const int ENM_DIALOG_TYPE_STEALPIG_REVIVE = 12;


        /// <summary>
        /// 城战结束
        /// </summary>
        public const int ENM_DIALOG_TYPE_CITYWAR_END = 13;


        /// <summary>
        /// 语音房间语音召唤
        /// </summary>
        public const int ENM_DIALOG_TYPE_SUMMON_VOICE_ROOM = 14;


        public const int ENM_DIALOG_TYPE_SUMMON_SILVERCAR_HURT = 15;


        /// <summary>
        /// 家族活动等级不足 
        /// </summary>
        public const int ENM_DIALOG_TYPE_FAMILY_ACT_LEVEL_NOT_REACH = 16;


        /// <summary>
        /// 群英会开始活动提示
        /// </summary>
        public const int ENM_DIALOG_TYPE_QUNYING_START = 17;


        /// <summary>
        /// 离开温泉弹框
        /// </summary>
        public const int ENM_DIALOG_TYPE_LEAVE_SPA = 18;


        /// <summary>
        /// 跳出培育对话框
        /// </summary>
        public const int ENM_DIALOG_TYPE_BREED = 19;


        /// <summary>
        /// 送花发起者花费的代价
        /// </summary>
        public const int ENM_DIALOG_TYPE_SEND_FLOWER_COST = 20;


        /// <summary>
        /// 请求群英会确认弹窗
        /// </summary>
        public const int ENM_DIALOG_TYPE_QUNYING_CONFIRM = 21;


        /// <summary>
        /// 玩家发红包 
        /// </summary>
        public const int ENM_DIALOG_TYPE_SEND_BONUS = 22;


        /// <summary>
        /// 送花弹窗代价已经通过发起人支付
        /// </summary>
        public const int ENM_DIALOG_TYPE_SEND_FLOWER_PAY = 23;


        /// <summary>
        /// 通知客户端邮件附件自动领取成功
        /// </summary>
        public const int ENM_DIALOG_TYPE_AUTO_GET_MAIL_APPENDIX = 24;


        /// <summary>
        /// 购买成长基金消耗
        /// </summary>
        public const int ENM_DIALOG_TYPE_BUY_GROWTH_FUND_COST = 25;


        /// <summary>
        /// 城战竞拍NPC转移
        /// </summary>
        public const int ENM_DIALOG_TYPE_CITY_WAR_BID_NPC_TRANSFER = 26;


        /// <summary>
        /// 送礼时候检查体力、银币不足的弹框
        /// </summary>
        public const int ENM_DIALOG_TYPE_BEAUTY_SEND_GIFT_NOT_ENOUGH = 27;


        /// <summary>
        /// 通知家族拔除对方旗帜弹框
        /// </summary>
        public const int ENM_DIALOG_TYPE_CUT_FLAG_APPLY = 28;


        /// <summary>
        /// 通知结婚对象婚礼邀请, 需要结婚双方都答应
        /// </summary>
        public const int ENM_DIALOG_TYPE_ANSWER_ENGAGE_INVITE = 29;


        /// <summary>
        /// 重复邀请婚礼弹窗提示
        /// </summary>
        public const int ENM_DIALOG_TYPE_REPEAT_INVITE_ENGAGE = 30;


        /// <summary>
        /// 客户端无法显示具体来源时候，走此多语言
        /// </summary>
        public const int ENM_DIALOG_TYPE_DISSOLVE_ENGAGE_SINGLE_TYPE = 31;


        /// <summary>
        /// 客户端可以显示具体来源时候走此多语言
        /// </summary>
        public const int ENM_DIALOG_TYPE_DISSOLVE_ENGAGE_DOUBLE_TYPE = 32;


        /// <summary>
        /// 伴侣召唤请求,service到客户端
        /// </summary>
        public const int ENM_DIALOG_TYPE_ASK_SUMMON_MATE = 33;


        /// <summary>
        /// 伴侣召唤answer,客户端到service
        /// </summary>
        public const int ENM_DIALOG_TYPE_ANSWER_MATE_SUMMON = 34;


        /// <summary>
        /// 家族杯预赛结束
        /// </summary>
        public const int ENM_DIALOG_TYPE_FAMILY_CUP_GROUP_COMPLETE = 35;


        /// <summary>
        /// 家族杯淘汰赛结束
        /// </summary>
        public const int ENM_DIALOG_TYPE_FAMILY_CUP_KNOCKOUT_COMPLETE = 36;


        /// <summary>
        /// 通知3v3队长有人同意入队 
        /// </summary>
        public const int ENM_DIALOG_TYPE_BATTLE_3V3_TEAM_NOTIFY_LEADER_JOIN = 37;


        /// <summary>
        /// 通知3v3玩家有人邀请入队
        /// </summary>
        public const int ENM_DIALOG_TYPE_BATTLE_3V3_TEAM_NOTIFY_PLAYER_INVITE = 38;


        /// <summary>
        /// 玩家离开3v3队伍
        /// </summary>
        public const int ENM_DIALOG_TYPE_BATTLE_3V3_LEAVE = 39;


        /// <summary>
        /// 喜宴邀请拜堂
        /// </summary>
        public const int ENM_DIALOG_TYPE_XIYAN_INVITE_BAITANG = 40;


        /// <summary>
        /// 喜宴邀请饮酒
        /// </summary>
        public const int ENM_DIALOG_TYPE_XIYAN_INVITE_YINJIU = 41;


        /// <summary>
        /// 喜宴邀请洞房
        /// </summary>
        public const int ENM_DIALOG_TYPE_XIYAN_INVITE_DONGFANG = 42;


        /// <summary>
        /// 喜宴邀请宾客
        /// </summary>
        public const int ENM_DIALOG_TYPE_XIYAN_INVITE_GUEST = 43;


        /// <summary>
        /// 喜宴开启邀请
        /// </summary>
        public const int ENM_DIALOG_TYPE_XIYAN_INVITE_OPEN = 44;


        /// <summary>
        /// 巡游开启邀请
        /// </summary>
        public const int ENM_DIALOG_TYPE_XUNYOU_INVITE_OPEN = 45;


        /// <summary>
        /// 召唤大象伤害
        /// </summary>
        public const int ENM_DIALOG_TYPE_SUMMON_ELEPHANT_HURT = 46;


        /// <summary>
        /// 取消婚礼
        /// </summary>
        public const int ENM_DIALOG_TYPE_CANCEL_WEDDING = 47;


        /// <summary>
        /// 巡游撒喜糖
        /// </summary>
        public const int ENM_DIALOG_TYPE_XUNYOU_SPRINKLE_CANDY = 48;


        /// <summary>
        /// 家族解绑微信群弹窗二次确认
        /// </summary>
        public const int ENM_DIALOG_TYPE_FAMILY_UNBIND_WX_GROUP = 49;


        /// <summary>
        /// 购买新年基金
        /// </summary>
        public const int ENM_DIALOG_TYPE_BUY_NEW_YEAR_FUND_COST = 50;


        /// <summary>
        /// 无法显示发起者的离婚对话框
        /// </summary>
        public const int ENM_DIALOG_TYPE_DIVORCE_SINGLE_TYPE = 51;


        /// <summary>
        /// 可以显示发起者的离婚对话框
        /// </summary>
        public const int ENM_DIALOG_TYPE_DIVORCE_DOUBLE_TYPE = 52;


        /// <summary>
        /// 喜宴再来一次弹对话框
        /// </summary>
        public const int ENM_DIALOG_TYPE_XIYAN_RERUN = 53;


        /// <summary>
        /// 预订巡游发起方
        /// </summary>
        public const int ENM_DIALOG_TYPE_BOOK_XUNYOU_SRC = 54;


        /// <summary>
        /// 预订巡游目标方
        /// </summary>
        public const int ENM_DIALOG_TYPE_BOOK_XUNYOU_DST = 55;


        /// <summary>
        /// 提前终止巡游弹窗提示
        /// </summary>
        public const int ENM_DIALOG_TYPE_END_XUNYOU = 56;


        /// <summary>
        /// 跨服家族杯
        /// </summary>
        public const int ENM_DIALOG_TYPE_KUAFU_FAMILY_CUP_COMPLETE = 57;


        /// <summary>
        /// 夫妻迁民发起方
        /// </summary>
        public const int ENM_DIALOG_TYPE_COUPLE_EMIGRATE_SRC = 58;


        /// <summary>
        /// 夫妻迁民目标方
        /// </summary>
        public const int ENM_DIALOG_TYPE_COUPLE_EMIGRATE_DST = 59;


        /// <summary>
        /// 申请升级宇玺，二次确认弹窗
        /// </summary>
        public const int ENM_DIALOG_TYPE_UPGRADE_YUXI = 60;


        /// <summary>
        /// 申请移除宇玺保护，二次确认弹窗
        /// </summary>
        public const int ENM_DIALOG_TYPE_REMOVE_YUXI_PROTECT = 61;


        /// <summary>
        /// 宇玺升级时银币不足，二次弹窗
        /// </summary>
        public const int ENM_DIALOG_TYPE_UPDRADE_YUXI_COUNTRY_SILVER_NOT_ENOUGH = 62;


        /// <summary>
        /// 通知对方邀请同游
        /// </summary>
        public const int ENM_DIALOG_TYPE_NOTIFY_INVITE_TOGETHER_SPA = 63;


        /// <summary>
        /// 家族远征开始弹出
        /// </summary>
        public const int ENM_DIALOG_TYPE_NOTIFY_FAMILY_YUANZHENG_START = 64;


        /// <summary>
        /// 家族远征结束弹出
        /// </summary>
        public const int ENM_DIALOG_TYPE_NOTIFY_FAMILY_YUANZHENG_END = 65;


        /// <summary>
        /// 官渡匹配确认弹窗 
        /// </summary>
        public const int ENM_DIALOG_TYPE_GUANDU_CONFIRM = 66;


        /// <summary>
        /// 官渡正式开始倒计时弹窗
        /// </summary>
        public const int ENM_DIALOG_TYPE_GUANDU_START = 67;


        /// <summary>
        /// 混战离开地图二次确认弹窗
        /// </summary>
        public const int ENM_DIALOG_TYPE_BATTLE_CHAO_LEAVE_CONFIRM = 68;


        /// <summary>
        /// 活动召唤御花园
        /// </summary>
        public const int ENM_DIALOG_TYPE_ACTIVITY_SUMMON_IMPERIAL_GARDEN = 69;


        public const int ENM_DIALOG_TYPE_MAX = 70;
        /// @}

        /// <summary>
        /// 金钱类型：无效
        /// </summary>
        public const int ENM_MONEY_TYPE_INVALID = 0;


        /// <summary>
        /// 元宝
        /// </summary>
        public const int ENM_MONEY_TYPE_GOLD = 1;


        /// <summary>
        /// 绑定元宝
        /// </summary>
        public const int ENM_MONEY_TYPE_BIND_GOLD = 2;


        /// <summary>
        /// 银币
        /// </summary>
        public const int ENM_MONEY_TYPE_SILVER = 3;


        /// <summary>
        /// 绑定银币
        /// </summary>
        public const int ENM_MONEY_TYPE_BIND_SILVER = 4;


        /// <summary>
        /// 军衔值
        /// </summary>
        public const int ENM_MONEY_TYPE_ARM_MERIT = 5;


        /// <summary>
        /// 家族功勋
        /// </summary>
        public const int ENM_MONEY_TYPE_FAMILY_SALARY = 6;


        /// <summary>
        /// QB点券
        /// </summary>
        public const int ENM_MONEY_TYPE_QB_TICKET = 7;


        /// <summary>
        /// 跨服军衔勋章
        /// </summary>
        public const int ENM_MONEY_TYPE_KUAFU_ARMMERIT = 8;


        /// <summary>
        /// 神兵：功勋值
        /// </summary>
        public const int ENM_MONEY_TYPE_SGZ_BADGE = 9;

        /// <summary>
        /// 金钱类型：最大
        /// </summary>
        public const int ENM_MONEY_TYPE_MAX = 11;


        /// <summary>
        /// 货币更新类型：增加
        /// </summary>
        public const int ENM_MONEY_UPDATE_TYPE_ADD = 1;


        /// <summary>
        /// 货币更新类型：减少
        /// </summary>
        public const int ENM_MONEY_UPDATE_TYPE_SUB = 2;

        /// 邮件
        /// @defgroup MAIL_APPENDIX_TYPE_BEGIN 邮件附件类型   
        /// <summary>
        /// 附件类型：金钱
        /// </summary>
        public const int MAIL_APPENDIX_TYPE_MONEY = 1;


        /// <summary>
        /// 附件类型：物品
        /// </summary>
        public const int MAIL_APPENDIX_TYPE_ITEM = 2;


        /// <summary>
        /// 附件类型：经验
        /// </summary>
        public const int MAIL_APPENDIX_TYPE_EXP = 3;

        /// @}
        /// @defgroup MAIL_MAIL_TYPE_BEGIN 邮件类型   
        /// <summary>
        /// 非功能性邮件
        /// </summary>
        public const int NOT_FUNCTION_MAIL_VALUE = 0;


        /// <summary>
        /// 家族系统邮件
        /// </summary>
        public const int FAMILY_FUNCTION_MAIL_VALUE = 1;


        /// <summary>
        /// 国家系统邮件
        /// </summary>
        public const int COUNTRY_FUNCTION_MAIL_VALUE = 2;


        /// <summary>
        /// 用户账户邮件惩罚等使用此类型
        /// </summary>
        public const int USER_FUNCTION_MAIL_VALUE = 3;

        /// @}
        /// @defgroup AUTO_GET_APPENDIX_BEGIN 邮件附件自动领取类型   
        /// <summary>
        /// 不自动领取
        /// </summary>
        public const int AUTO_GET_APPENDIX_TYPE_NO = 0;


        /// <summary>
        /// 自动领取经验
        /// </summary>
        public const int AUTO_GET_APPENDIX_TYPE_EXP = 1;


        /// <summary>
        /// 自动领取金钱
        /// </summary>
        public const int AUTO_GET_APPENDIX_TYPE_MONEY = 2;


        /// <summary>
        /// 自动领取物品
        /// </summary>
        public const int AUTO_GET_APPENDIX_TYPE_ITEM = 3;


        /// <summary>
        /// 全部
        /// </summary>
        public const int AUTO_GET_APPENDIX_TYPE_ALL = 4;


        /// <summary>
        /// 未知类型
        /// </summary>
        public const int ENM_ACTOR_JOB_TYPE_NONE = 1;


        /// <summary>
        /// 大刀
        /// </summary>
        public const int ENM_ACTOR_JOB_TYPE_DADAO = 2;


        /// <summary>
        /// 扇子
        /// </summary>
        public const int ENM_ACTOR_JOB_TYPE_SHANZI = 3;


        /// <summary>
        /// 重剑
        /// </summary>
        public const int ENM_ACTOR_JOB_TYPE_ZHONGJIAN = 4;


        /// <summary>
        /// 弓箭
        /// </summary>
        public const int ENM_ACTOR_JOB_TYPE_GONGJIAN = 5;


        /// <summary>
        /// 银枪
        /// </summary>
        public const int ENM_ACTOR_JOB_TYPE_YINQIANG = 6;


        /// <summary>
        /// 职业类型最大
        /// </summary>
        public const int ENM_ACTOR_JOB_TYPE_MAX = 7;


        /// <summary>
        /// 排行榜值类型为数字
        /// </summary>
        public const int ENM_RANK_VALUE_TYPE_NUM = 0;


        /// <summary>
        /// 排行榜值类型为字符串
        /// </summary>
        public const int ENM_RANK_VALUE_TYPE_STRING = 1;


        /// <summary>
        /// 排行榜值类型为国家ID
        /// </summary>
        public const int ENM_RANK_VALUE_TYPE_COUNTRYID = 2;


        /// <summary>
        /// 排行榜值类型为简要角色
        /// </summary>
        public const int ENM_RANK_VALUE_TYPE_BRIEFROLE = 3;


        /// <summary>
        /// 排行榜值类型为趋势类
        /// </summary>
        public const int ENM_RANK_VALUE_TYPE_TREND = 4;


        /// <summary>
        /// 排行榜值类型为世界ID
        /// </summary>
        public const int ENM_RANK_VALUE_TYPE_WORLDID = 5;


        /// <summary>
        /// 实时角色战力榜
        /// </summary>
        public const int ENM_RANK_TYPE_REAL_TIME_ROLE_FIGHTING_POWER = 1;


        /// <summary>
        /// 实时角色等级榜
        /// </summary>
        public const int ENM_RANK_TYPE_REAL_TIME_ROLE_LEVEL = 2;


        /// <summary>
        /// 实时家族排行
        /// </summary>
        public const int ENM_RANK_TYPE_REAL_TIME_FAMILY = 3;


        /// <summary>
        /// 每日军衔排行
        /// </summary>
        public const int ENM_RANK_TYPE_DAY_ARMMERIT = 4;


        /// <summary>
        /// 实时武道会排行
        /// </summary>
        public const int ENM_RANK_TYPE_REAL_TIME_BUDOKAN = 5;


        /// <summary>
        /// 昨日武道会排行（昨日刷新时记录）
        /// </summary>
        public const int ENM_RANK_TYPE_YESTODAY_BUDOKAN = 6;


        /// <summary>
        /// 每日攻击力排行
        /// </summary>
        public const int ENM_RANK_TYPE_DAY_ATTACK_POINT = 7;


        /// <summary>
        /// 每日国家讨伐值排行
        /// </summary>
        public const int ENM_RANK_TYPE_DAY_COUNTRY_SUTRA = 8;


        /// <summary>
        /// 每日国家君主参拜排行
        /// </summary>
        public const int ENM_RANK_TYPE_DAY_COUNTRY_KING_CANBAI_MIELI = 9;


        /// <summary>
        /// 每日家族繁荣度排行
        /// </summary>
        public const int ENM_RANK_TYPE_FAMILY_DAY_PROSPERITY = 10;


        /// <summary>
        /// 每日家族活动点排行
        /// </summary>
        public const int ENM_RANK_TYPE_DAY_ACTIVITY_POINT = 11;


        /// <summary>
        /// 每日国力排行
        /// </summary>
        public const int ENM_RANK_TYPE_COUNTRY_POWER = 12;


        /// <summary>
        /// 每日护国排行
        /// </summary>
        public const int ENM_RANK_TYPE_DAY_HUGUO = 13;


        /// <summary>
        /// 国战击杀数每周排行
        /// </summary>
        public const int ENM_RANK_TYPE_WEEK_COUNTRY_WAR_KILL = 14;


        /// <summary>
        /// 历练排行
        /// </summary>
        public const int ENM_RANK_TYPE_MILITARY_LEVEL = 15;


        /// <summary>
        /// 鲜花今日收花榜
        /// </summary>
        public const int ENM_RANK_TYPE_TODAY_RECV_FLOWER = 16;


        /// <summary>
        /// 鲜花今日送花榜
        /// </summary>
        public const int ENM_RANK_TYPE_TODAY_SEND_FLOWER = 17;


        /// <summary>
        /// 鲜花昨日收花榜
        /// </summary>
        public const int ENM_RANK_TYPE_YESTERDAY_RECV_FLOWER = 18;


        /// <summary>
        /// 鲜花昨日送花榜
        /// </summary>
        public const int ENM_RANK_TYPE_YESTERDAY_SEND_FLOWER = 19;


        /// <summary>
        /// 鲜花历史收花榜
        /// </summary>
        public const int ENM_RANK_TYPE_HISTORY_RECV_FLOWER = 20;


        /// <summary>
        /// 鲜花历史送花榜
        /// </summary>
        public const int ENM_RANK_TYPE_HISTORY_SEND_FLOWER = 21;


        /// <summary>
        /// 周群英会积分排行（上周结算）
        /// </summary>
        public const int ENM_RANK_TYPE_WEEK_QUNYING_SCORE = 22;


        /// <summary>
        /// 周群英会积分排行（实时）
        /// </summary>
        public const int ENM_RANK_TYPE_REALTIME_WEEK_QUNYING_SCORE = 23;


        /// <summary>
        /// 实时限时鲜花榜
        /// </summary>
        public const int ENM_RANK_TYPE_REALTIME_LIMIT_FLOWER = 24;


        /// <summary>
        /// 南蛮国家积分
        /// </summary>
        public const int ENM_RANK_TYPE_NANMAN_COUNTRY_SCORE = 25;


        /// <summary>
        /// 南蛮防守方玩家击杀数
        /// </summary>
        public const int ENM_RANK_TYPE_NANMAN_KILL_DEFENDER = 26;


        /// <summary>
        /// 每日跨服军衔排行
        /// </summary>
        public const int ENM_RANK_TYPE_NANMAN_KUAFU_ARMMERIT = 27;


        /// <summary>
        /// 侵略方玩家击杀次数
        /// </summary>
        public const int ENM_RANK_TYPE_NANMAN_KILL_INTRUDER = 28;


        /// <summary>
        /// 当天赠送礼物美人排行榜-本服
        /// </summary>
        public const int ENM_RANK_TYPE_DAY_BEAUTY_GIFT_WORLD = 29;


        /// <summary>
        /// 昨天赠送礼物美人排行榜 -本服
        /// </summary>
        public const int ENM_RANK_TYPE_YESTERDAY_BEAUTY_GIFT_WORLD = 30;


        /// <summary>
        /// 历史赠送礼物美人排行榜 -本服
        /// </summary>
        public const int ENM_RANK_TYPE_HISTORY_BEAUTY_GIFT_WORLD = 31;


        /// <summary>
        /// 当天赠送礼物美人排行榜 - 全服
        /// </summary>
        public const int ENM_RANK_TYPE_DAY_BEAUTY_GIF_ALLWORLD = 32;


        /// <summary>
        /// 昨天赠送礼物美人排行榜 - 全服
        /// </summary>
        public const int ENM_RANK_TYPE_YESTERDAY_BEAUTY_GIFT_ALLWORLD = 33;


        /// <summary>
        /// 历史赠送礼物美人排行榜 - 全服
        /// </summary>
        public const int ENM_RANK_TYPE_HISTORY_BEAUTY_GIFT_ALLWORLD = 34;


        /// <summary>
        /// 幸运女神活动积分榜
        /// </summary>
        public const int ENM_RANK_TYPE_LUCKY_LADY_ACT_SCORE = 35;


        /// <summary>
        /// 战队积分排名
        /// </summary>
        public const int ENM_RANK_TYPE_BATTLE_TEAM = 36;

        /// <summary>
        /// 神兵培育活动
        /// </summary>
        public const int ENM_RANK_TYPE_SHENBING_BREED_ACT = 39;


        /// <summary>
        /// 跨服3v3个人排行榜，该值来源于global_svr从数据库周期性取出，然后在跨服包中拉取
        /// </summary>
        public const int ENM_RANK_TYPE_KUAFU_BATTLE_TEAM = 40;


        /// <summary>
        /// 家族BOSS积分排行
        /// </summary>
        public const int ENM_RANK_TYPE_FAMILY_BOSS_SCORE_WEEK_RANK = 41;


        /// <summary>
        /// 宝物祈愿活动排行榜
        /// </summary>
        public const int ENM_RANK_TYPE_KING_TREASURE_ACT_PRAY = 42;


        /// <summary>
        /// 家族远征积分排行榜
        /// </summary>
        public const int ENM_RANK_TYPE_FAMILY_YUANZHENG_DEFENCER = 43;


        /// <summary>
        /// 新服争夺活动国家积分排行榜
        /// </summary>
        public const int ENM_RANK_TYPE_NEW_SVR_WAR_COUNTRY_SCORE = 44;


        /// <summary>
        /// 新服争夺活动个人积分排行榜
        /// </summary>
        public const int ENM_RANK_TYPE_NEW_SVR_WAR_PLAYER_SCORE = 45;


        /// <summary>
        /// 新服争夺活动积分排名第一的玩家排名
        /// </summary>
        public const int ENM_RANK_TYPE_NEW_SVR_WAR_FIRST_AWARD = 46;


        /// <summary>
        /// 新服争夺活动积分排名第二的玩家排名
        /// </summary>
        public const int ENM_RANK_TYPE_NEW_SVR_WAR_SECOND_AWARD = 47;


        /// <summary>
        /// 新服争夺活动积分排名第三的玩家排名
        /// </summary>
        public const int ENM_RANK_TYPE_NEW_SVR_WAR_THIRD_AWARD = 48;


        /// <summary>
        /// 新服争夺活动混战玩家积分排名
        /// </summary>
        public const int ENM_RANK_TYPE_NEW_SVR_WAR_BATTLE_CHAOS_RES = 49;


        /// <summary>
        /// 官渡活动玩家荣誉排名
        /// </summary>
        public const int ENM_RANK_TYPE_GUANDU_HONOR = 50;


        /// <summary>
        /// 官渡活动玩家荣誉排名瞬时值
        /// </summary>
        public const int ENM_RANK_TYPE_GUANDU_HONOR_INSTANT = 51;


        /// <summary>
        /// 神兵争霸战军团积分（跨服）
        /// </summary>
        public const int ENM_RANK_TYPE_SGZ_LEGION = 52;


        /// <summary>
        /// 神兵争霸战城池积分（跨服）
        /// </summary>
        public const int ENM_RANK_TYPE_SGZ_CITY = 53;


        /// <summary>
        /// 匹配军团积分排行（本服的）
        /// </summary>
        public const int ENM_RANK_TYPE_SGZ_MATCHBATTLE_LEGION = 54;


        /// <summary>
        /// 最大边界值，RankType请定义在此值以下
        /// </summary>
        public const int ENM_RANK_TYPE_MAX = 55;

        /// @}

        // 系统奖励相关

        /// <summary>
        /// 获取榜单的原因：任命官员
        /// </summary>
        public const int ENM_GET_RANK_REASON_APPOINT_OFFICIAL = 1;


        /// <summary>
        /// 竞价城战
        /// </summary>
        public const int ENM_GET_RANK_REASON_BID_CITY_WAR = 2;


        /// <summary>
        /// 取排行榜中玩家最高等级信息
        /// </summary>
        public const int ENM_GET_RANK_REASON_MAX_ROLE_LEVEL = 3;


        /// <summary>
        /// 取本周群英会积分排行榜
        /// </summary>
        public const int ENM_GET_RANK_REASON_QUNYING_SCORE_RANK = 4;


        /// <summary>
        /// 发送个人群英会膜拜榜
        /// </summary>
        public const int ENM_GET_RANK_REASON_QUNYING_CAN_BAI = 5;


        /// <summary>
        /// 上报数据
        /// </summary>
        public const int ENM_GET_RANK_REASON_REPORT_DATA = 6;


        /// <summary>
        /// 3V3 KO赛季取参赛队伍
        /// </summary>
        public const int ENM_GET_RANK_REASON_3V3_KNOCKOUT = 7;


        /// <summary>
        /// 本周家族排行榜
        /// </summary>
        public const int ENM_GET_RANK_REASON_FAMILY_WEEK_RANK_DATA = 8;

        /// <summary>
        /// 跨服3V3 KO赛季取参赛队伍
        /// </summary>
        public const int ENM_GET_RANK_REASON_KUAFU_3V3_KNOCKOUT = 9;


        /// <summary>
        /// 神兵匹配军团结算取排行榜
        /// </summary>
        public const int ENM_GET_RANK_REASON_SGZ_MATCH_WAR_ON_CLEARCHECK = 10;
        /// 排行榜范围
        /// <summary>
        /// 国家排行榜
        /// </summary>
        public const int ENM_RANK_SCOPE_COUNTRY = 1;


        /// <summary>
        /// 全服排行榜
        /// </summary>
        public const int ENM_RANK_SCOPE_WORLD = 2;


        /// <summary>
        /// 集成国家和全服排行榜
        /// </summary>
        public const int ENM_RANK_SCOPE_COUNTRY_AND_WORLD = 3;


        /// @defgroup ENM_WORLD_ATTR_ID 世界属性
        /// @{

        /// <summary>
        /// ServerStartTime 系统开服时间
        /// </summary>
        public const int ENM_WORLD_ATTR_ID_SERVER_START_TIME = 1;


        /// <summary>
        /// RankRefreshTime 排行榜上次刷新时间
        /// </summary>
        public const int ENM_WORLD_ATTR_ID_RANK_REFRESH_TIME = 2;


        /// <summary>
        /// TimeLimitRecord 服务器周期计时器
        /// </summary>
        public const int ENM_WORLD_ATTR_ID_TIME_LIMIT_RECORD = 3;


        /// <summary>
        /// ActivePlayerNum 每天活跃人数
        /// </summary>
        public const int ENM_WORLD_ATTR_ID_ACTIVE_PLAYER_NUM = 4;


        /// <summary>
        /// LevelSealData 等级封印数据
        /// </summary>
        public const int ENM_WORLD_ATTR_ID_LEVEL_SEAL_DATA = 5;


        /// <summary>
        /// FamilyGIDList 记录随机刷新的家族
        /// </summary>
        public const int ENM_WORLD_ATTR_ID_FAMILY_GID_LIST = 6;


        /// <summary>
        /// EmperorData 帝王信息
        /// </summary>
        public const int ENM_WORLD_ATTR_ID_EMPEROR_DATA = 7;


        /// <summary>
        /// BettingData 竞猜
        /// </summary>
        public const int ENM_WORLD_ATTR_ID_BETTING_DATA = 8;


        /// <summary>
        /// SilverOutput 银币产量
        /// </summary>
        public const int ENM_WORLD_ATTR_ID_SILVER_OUTPUT = 9;


        /// <summary>
        /// WarHistory 战争历史
        /// </summary>
        public const int ENM_WORLD_ATTR_ID_WAR_HISTORY = 10;


        /// <summary>
        /// RoleNumRecord 世界角色数记录
        /// </summary>
        public const int ENM_WORLD_ATTR_ID_ROLE_NUM_RECORD = 11;


        /// <summary>
        /// DropOutLevel 当前世界对应50%玩家等级信息
        /// </summary>
        public const int ENM_WORLD_ATTR_ID_DROP_OUT_LEVEL = 12;


        /// <summary>
        /// YesterdayHistoryRecvFlowerRank1 昨日历史鲜花排行第一
        /// </summary>
        public const int ENM_WORLD_ATTR_ID_YESTERDAY_HISTORY_RECV_FLOWER_RANK_FIRST = 13;


        /// <summary>
        /// FamilyCup 家族杯
        /// </summary>
        public const int ENM_WORLD_ATTR_ID_FAMILY_CUP_BASE_DATA = 14;


        /// <summary>
        /// FamilyCupMemberData 家族杯报名成员数据
        /// </summary>
        public const int ENM_WORLD_ATTR_ID_FAMILY_CUP_MEMBER_DATA = 15;


        /// <summary>
        /// FamilyCupHistoryData 家族杯历史排名数据
        /// </summary>
        public const int ENM_WORLD_ATTR_ID_FAMILY_CUP_HISTORY_DATA = 16;


        /// <summary>
        /// NanmanBattle 南蛮
        /// </summary>
        public const int ENM_WORLD_ATTR_ID_NANMAN_BATTLE_DATA = 17;


        /// <summary>
        /// QiangWangActivity 抢王活动
        /// </summary>
        public const int ENM_WORLD_ATTR_ID_QIANGWANG_ACTIVITY = 18;


        /// <summary>
        /// LoverTaskData 情人节计数活动
        /// </summary>
        public const int ENM_WORLD_ATTR_ID_LOVER_TASK_DATA = 19;


        /// <summary>
        /// 3v3天梯赛
        /// </summary>
        public const int ENM_WORLD_ATTR_ID_3V3_SEASON_DATA = 20;


        /// <summary>
        /// 3v3汇总TOP64战报
        /// </summary>
        public const int ENM_WORLD_ATTR_ID_3V3_HISTORY_DATA = 21;


        /// <summary>
        /// 结婚任务数据
        /// </summary>
        public const int ENM_WORLD_ATTR_ID_MARRIAGE_TASK_DATA = 22;


        /// <summary>
        /// 跨服家族杯赛季历史数据
        /// </summary>
        public const int ENM_WORLD_ATTR_ID_KUAFU_FAMILY_CUP_HISTORY_SEASON_DATA = 23;


        /// <summary>
        /// 本服家族排行榜数据
        /// </summary>
        public const int ENM_WORLD_ATTR_ID_FAMILY_WEEK_RANK_DATA = 24;


        /// <summary>
        /// 开服战力奖励
        /// </summary>
        public const int ENM_WORLD_ATTR_ID_START_FIGHT_POWER_AWARD = 25;


        /// <summary>
        /// 宝物活动数据
        /// </summary>
        public const int ENM_WORLD_ATTR_ID_KING_TREASURE_ACT_DATA = 26;


        /// <summary>
        /// 新服争夺活动国家积分排行结算列表
        /// </summary>
        public const int ENM_WORLD_ATTR_ID_NEW_SVR_WAR_ACT_COUNTRY_SCORE_DATA = 27;


        /// <summary>
        /// 神兵争霸战军团匹配记录
        /// </summary>
        public const int ENM_WORLD_ATTR_ID_SGZ_MANOR_ROB_MATCH_DATA = 28;


        /// <summary>
        /// 神兵就任王者历史记录
        /// </summary>
        public const int ENM_WORLD_ATTR_ID_SGZ_KING_HISTORY = 29;


        public const int ENM_WORLD_ATTR_ID_TIME_LIMIT_DRESS_RECORD = 30;
        /// @}

        public const int ENM_WORLD_ATTR_NOT_EXIST = 0;
        public const int ENM_WORLD_ATTR_EXIST = 1;

        public const int ENM_CITY_WAR_INTRO_TYPE_1 = 1;
        public const int ENM_CITY_WAR_INTRO_TYPE_2 = 2;

        public const int ENM_PIG_TYPE_INVALID = 0;
        public const int ENM_PIG_TYPE_WHITE = 1;
        public const int ENM_PIG_TYPE_BLACK = 2;
        public const int ENM_PIG_TYPE_COLOR = 3;
        public const int ENM_PIG_TYPE_GOLDEN = 4;
        public const int ENM_PIG_TYPE_MAX = 5;

        public const int ENM_BOOK_TYPE_INVALID = 0;
        public const int ENM_BOOK_TYPE_WHITE = 1;
        public const int ENM_BOOK_TYPE_BLUE = 2;
        public const int ENM_BOOK_TYPE_YELLOW = 3;
        public const int ENM_BOOK_TYPE_GREEN = 4;
        public const int ENM_BOOK_TYPE_PURPLE = 5;
        public const int ENM_BOOK_TYPE_MAX = 6;

        public const int ENM_TOUJING_STATUS_INVALID = 0;
        public const int ENM_TOUJING_STATUS_RUINED = 1;
        public const int ENM_TOUJING_STATUS_NORMAL = 2;
        public const int ENM_TOUJING_STATUS_FULL = 3;

        public const int ENM_DS_FUWENSHU_LEVEL_INVALID = 0;
        public const int ENM_DS_FUWENSHU_LEVEL_1 = 1;
        public const int ENM_DS_FUWENSHU_LEVEL_2 = 2;
        public const int ENM_DS_FUWENSHU_LEVEL_3 = 3;
        public const int ENM_DS_FUWENSHU_LEVEL_MAX = 4;

        public const int ENM_SILVER_CAR_STATUS_WRONG = -1;
        public const int ENM_SILVER_CAR_STATUS_INIT = 0;
        public const int ENM_SILVER_CAR_STATUS_UNKNOW = 1;
        public const int ENM_SILVER_CAR_STATUS_ARRIVE_NO_HURT = 2;
        public const int ENM_SILVER_CAR_STATUS_ARRIVE_TOTAL_HURT = 4;
        public const int ENM_SILVER_CAR_STATUS_DIE = 5;
        public const int ENM_SILVER_CAR_STATUS_DEL = 6;

        public const int REFINE_RIDE_STATE_EMPTY = 1;
        public const int REFINE_RIDE_STATE_REFINE = 2;
        public const int REFINE_RIDE_STATE_BREED = 3;

        public const int ENM_SYNC_RIDE_COVER_TYPE = 1;
        public const int ENM_SYNC_RIDE_ADD_TYPE = 2;

        public const int ENM_RIDE_GENDER_MALE_TYPE = 1;
        public const int ENM_RIDE_GENDER_FEMALE_TYPE = 2;

        public const int ENM_RIDE_ATTR_STRENGTH = 1;
        public const int ENM_RIDE_ATTR_AGILITY = 2;
        public const int ENM_RIDE_ATTR_INTELLIGENCE = 3;
        public const int ENM_RIDE_ATTR_SPIRIT = 4;
        public const int ENM_RIDE_ATTR_PHYSIQUE = 5;
        public const int ENM_RIDE_ATTR_REFINE_STRENGTH = 6;
        public const int ENM_RIDE_ATTR_REFINE_AGILITY = 7;
        public const int ENM_RIDE_ATTR_REFINE_INTELLIGENCE = 8;
        public const int ENM_RIDE_ATTR_REFINE_SPIRIT = 9;
        public const int ENM_RIDE_ATTR_REFINE_PHYSIQUE = 10;
        public const int ENM_RIDE_ATTR_TMP_REFINE_STRENGTH = 11;
        public const int ENM_RIDE_ATTR_TMP_REFINE_AGILITY = 12;
        public const int ENM_RIDE_ATTR_TMP_REFINE_INTELLIGENCE = 13;
        public const int ENM_RIDE_ATTR_TMP_REFINE_SPIRIT = 14;
        public const int ENM_RIDE_ATTR_TMP_REFINE_PHYSIQUE = 15;
        public const int ENM_RIDE_ATTR_TOTAL_REFINE_STRENGTH = 16;
        public const int ENM_RIDE_ATTR_TOTAL_REFINE_AGILITY = 17;
        public const int ENM_RIDE_ATTR_TOTAL_REFINE_INTELLIGENCE = 18;
        public const int ENM_RIDE_ATTR_TOTAL_REFINE_SPIRIT = 19;
        public const int ENM_RIDE_ATTR_TOTAL_REFINE_PHYSIQUE = 20;
        public const int ENM_RIDE_ATTR_FIGHT = 21;
        public const int ENM_RIDE_ATTR_SPEED = 22;
        public const int ENM_RIDE_ATTR_NAKED_FIGHT = 23;

        public const int ITEM_BIND_ATTR_AFTER_GET = 0;
        public const int ITEM_BIND_ATTR_NONE = 1;
        public const int ITEM_BIND_ATTR_AFTER_USE = 2;

        public const int ENM_COLOR_QUALITY_INVALID = 0;
        public const int ENM_COLOR_QUALITY_WHITE = 1;
        public const int ENM_COLOR_QUALITY_BLUE = 2;
        public const int ENM_COLOR_QUALITY_YELLOW = 3;
        public const int ENM_COLOR_QUALITY_GREEN = 4;
        public const int ENM_COLOR_QUALITY_PURPLE = 5;
        public const int ENM_COLOR_QUALITY_ORANGE = 6;

        public const int ENM_ITEM_PREFIX_NORMAL = 1;
        public const int ENM_ITEM_PREFIX_STRENGTHEN = 2;
        public const int ENM_ITEM_PREFIX_EXCELLENT = 3;
        public const int ENM_ITEM_PREFIX_HIGHEST = 4;

        public const int ENM_FUNCTION_ID_INVALID = 0;
        public const int ENM_FUNCTION_ID_GOLDEN_PIG = 1;
        public const int ENM_FUNCTION_ID_BETTING = 2;
        public const int ENM_FUNCTION_ID_MALL = 3;
        public const int ENM_FUNCTION_ID_CONSIGNMENT = 4;
        public const int ENM_FUNCTION_ID_SHEQU_BUTTON_HIDE = 5;
        public const int ENM_FUNCTION_ID_MAIN_WINDOW_TEQUAN_HIDE = 6;
        public const int ENM_FUNCTION_ID_TEQUAN_BUTTON_HIDE = 7;
        public const int ENM_FUNCTION_ID_RANK_WINDOW_TEQUAN_HIDE = 8;
        public const int ENM_FUNCTION_ID_PROPERTY_WINDOW_TEQUAN_HIDE = 9;
        public const int ENM_FUNCTION_ID_BENEFIT_WINDOW_TEQUAN_HIDE = 10;
        public const int ENM_FUNCTION_ID_PWORLD_TEQUAN_HIDE = 11;
        public const int ENM_FUNCTION_ID_CDKEY_PAGE_HIDE = 12;
        public const int ENM_FUNCTION_ID_CHANGE_ACCOUNT = 13;
        public const int ENM_FUNCTION_ID_TRAFFIC_BUTTION_HIDE = 14;
        public const int ENM_FUNCTION_ID_WAR_BETTING_BUTTON_HIDE = 15;
        public const int ENM_FUNCTION_ID_CASH_AWARD = 16;
        public const int ENM_FUNCTION_ID_IOS_REVIEW = 17;
        public const int ENM_FUNCTION_ID_COMMANDER_LIKE = 18;
        public const int ENM_FUNCTION_ID_XSGIFT_SEAL_CONSUME = 19;
        public const int ENM_FUNCTION_ID_BEAUTY_SEND_GIFT = 20;
        public const int ENM_FUNCTION_ID_CUT_FLAG = 21;
        public const int ENM_FUNCTION_ID_TPAY_GOODS = 22;
        public const int ENM_FUNCTION_ID_FAMILY_CUP = 23;
        public const int ENM_FUNCTION_ID_NANMAN = 24;
        public const int ENM_FUNCTION_ID_ENGAGE = 25;
        public const int ENM_FUNCTION_ID_MULTI_AWARD_ACT = 26;
        public const int ENM_FUNCTION_ID_XUEWEN = 27;
        public const int ENM_FUNCTION_ID_QIANG_WANG_DUO_JIN = 28;
        public const int ENM_FUNCTION_ID_WAR_BONUS = 29;
        public const int ENM_FUNCTION_ID_GAME_TARGET_ACT = 30;
        public const int ENM_FUNCTION_ID_FREE_FLOW_VOICE = 31;
        public const int ENM_FUNCTION_ID_SHENBING = 32;
        public const int ENM_FUNCTION_ID_ASSISTANT_ACT = 33;
        public const int ENM_FUNCTION_ID_BATTLE_3V3 = 34;
        public const int ENM_FUNCTION_ID_IP_ADDR = 35;
        public const int ENM_FUNCTION_ID_MARRY = 36;
        public const int ENM_FUNCTION_ID_ZHIBO = 37;
        public const int ENM_FUNCTION_ID_ITEM_GID_CONV = 38;
        public const int ENM_FUNCTION_ID_THANKS_BACK = 39;
        public const int ENM_FUNCTION_ID_SNH48SHAREID = 40;
        public const int ENM_FUNCTION_ID_FAMILY_CUP_SHAREID = 41;
        public const int ENM_FUNCTION_ID_KUAFU_FAMILY_CUP = 42;
        public const int ENM_FUNCTION_ID_MAX = 99;

        public const int ENM_FOLLOW_ARMY_STATE_NONE = 0;
        public const int ENM_FOLLOW_ARMY_STATE_FOLLOW_TEAM = 1;

        public const int ENM_LIMIT_ITEM_EXPIRE_TYPE_TIME = 1;
        public const int ENM_LIMIT_ITEM_EXPIRE_TYPE_LEVEL_SEAL = 2;
        public const int ENM_LIMIT_ITEM_EXPIRE_TYPE_FOREVER = 3;

        public const int ENM_INSTANT_BUY_TYPE_WORLD_TRANSFER = 1;
        public const int ENM_INSTANT_BUY_TYPE_CLIENT_REQ = 2;
        public const int ENM_INSTANT_BUY_TYPE_HUICHENG = 3;

        public const int TIMER_WAR_AWARD_ID = 1;
        public const int TIMER_TIMEROUT_REVIVE_ID = 2;

        public const int HP_LOW_BOUND_FUNC_ID = 1;
        public const int AUTO_BUY_BLOOD_BOTTLE_FUNC_ID = 2;
        public const int AUTO_PICK_FUNC_ID = 3;
        public const int AUTO_PICK_MIN_FUNC_ID = 4;
        public const int AUTO_PICK_MEDICINE_FUNC_ID = 7;
        public const int AUTO_PICK_MATERIAL_FUNC_ID = 8;
        public const int AUTO_PICK_STONE_FUNC_ID = 9;
        public const int AUTO_PICK_BOOK_FUNC_ID = 10;
        public const int AUTO_KILL_MONSTER_FUNC_ID = 11;
        public const int AUTO_KILL_HOSTILE_FIRST_FUNC_ID = 12;
        public const int AUTO_ATTACK_RANGE_FUNC_ID = 13;
        public const int AUTO_REVIVE_FUNC_ID = 14;
        public const int AUTO_REVIVE_TIME_GAP_FUNC_ID = 15;
        public const int AUTO_STAND_REVIVE_CNT_FUNC_ID = 16;
        public const int AUTO_SAVE_SKILL_COMB_FUNC_ID = 17;
        public const int AUTO_STOP_FOLLOW_ARMY_DEAD_CNT_FUNC_ID = 18;
        public const int FUNC_FASHION_SHOW_FUNC_ID = 19;
        public const int FUNC_SHOW_FAMILSY_NAME_FUNC_ID = 20;
        public const int FUNC_SHOW_TITLE_FUNC_ID = 21;
        public const int FUNC_AUTO_TEAM_FUNC_ID = 22;
        public const int FUNC_HIDE_OTHERS_SPECIAL_EFFECT_FUNC_ID = 23;
        public const int SCREEN_STYLE_FUNC_ID = 24;
        public const int SCREEN_OPTIMIZED_MODEL_FUNC_ID = 25;
        public const int VOICE_BACKGROUND_MUSIC_FUNC_ID = 26;
        public const int VOICE_GAME_SOUND_FUNC_ID = 27;
        public const int AUTO_DRINK_DRUG_FUNC_ID = 28;
        public const int AUTO_PICK_WHITE_EQUIP_FUNC_ID = 29;
        public const int AUTO_PICK_BLUE_EQUIP_FUNC_ID = 30;
        public const int AUTO_PICK_YELLOW_EQUIP_FUNC_ID = 31;
        public const int VOICE_ADJUST_GAME_SOUND_SIZE_FUNC_ID = 32;
        public const int VOICE_ADJUST_BACKGROUND_MUSIC_SIZE_FUNC_ID = 33;
        public const int ANSWER_HELP_TIMES_FUNC_ID = 34;
        public const int CHANNEL_WORLD_FUNC_ID = 35;
        public const int CHANNEL_COUNTRY_FUNC_ID = 36;
        public const int CHANNEL_TEAM_FUNC_ID = 37;
        public const int CHANNEL_FAMILY_FUNC_ID = 38;
        public const int CHANNEL_NEAR_FUNC_ID = 39;
        public const int ANSWER_BINDSILVER_NUM_FUNC_ID = 40;
        public const int ANSWER_EXP_NUM_FUNC_ID = 41;
        public const int VOICE_SPEAK_VOLUME_FUNC_ID = 42;
        public const int VOICE_SPEAK_SWITCH_FUNC_ID = 43;
        public const int SCREEN_SKILL_SHAKE_FUNC_ID = 44;
        public const int BING_SHU_CLICK_TIME_FUNC_ID = 45;
        public const int BATTLE_3V3_LEVEL_CLICK_FLAG_FUNC_ID = 46;
        public const int PLAYER_SET_ADDRESS_FUNC_ID = 47;
        public const int PLAYER_SET_ADDRESS_IS_DISPLAY = 48;

        public const int ENM_FEEDBACK_TYPE_ACCOUNT = 1;
        public const int ENM_FEEDBACK_TYPE_ITEM = 2;
        public const int ENM_FEEDBACK_TYPE_LOGIN_AND_SYS = 3;
        public const int ENM_FEEDBACK_TYPE_OTHERS = 9;

        public const int COUNT_DOWN_TYPE_SPA = 1;
        public const int COUNT_DOWN_TYPE_DRINK = 2;
        public const int COUNT_DOWN_TYPE_QUNYING = 3;
        public const int COUNT_DOWN_TYPE_TENGSHE = 4;
        public const int COUNT_DOWN_TYPE_STAR_DREAM_LAND = 5;
        public const int COUNT_DOWN_TYPE_QUNYING_MATCH = 6;
        public const int COUNT_DOWN_TYPE_INVISIBLE = 7;
        public const int COUNT_DOWN_TYPE_QUNYING_BATTLE = 8;
        public const int COUNT_DOWN_TYPE_FAMILY_CUP = 9;
        public const int COUNT_DOWN_TYPE_FAMILY_CUP_PREPARE = 10;
        public const int COUNT_DOWN_TYPE_3V3_APPLY = 11;
        public const int COUNT_DOWN_TYPE_XIYAN_DRINK = 12;
        public const int COUNT_DOWN_TYPE_JUNGONG_CHANGE_TASK = 15;
        public const int COUNT_DOWN_TYPE_GUANDU_PREPARE = 1002;
        public const int COUNT_DOWN_TYPE_GUANDU = 1003;
        public const int COUNT_DOWN_TYPE_SGZ_BATTLE_PREPARE = 1006;
        public const int COUNT_DOWN_TYPE_SGZ_BATTLE = 1007;
        public const int COUNT_DOWN_TYPE_TREASURE_MAP = 1008;

        public const int ENM_SEAL_STATUS_INACTIVATE = 0;
        public const int ENM_SEAL_STATUS_ACTIVATE = 1;
        public const int ENM_SEAL_STATUS_BREAK = 2;

        public const int ENM_TIANMING_TYPE_QL = 1;
        public const int ENM_TIANMING_TYPE_BH = 2;
        public const int ENM_TIANMING_TYPE_ZQ = 3;
        public const int ENM_TIANMING_TYPE_XW = 4;

        public const int ORG_INVALID_ID = 0;
        public const int ORG_COUNTRY_ID = 1;
        public const int ORG_FAMILY_ID = 2;
        public const int ORG_MAX_ID = 3;

        public const int ENM_OFFLINE_MSG_TYPE_P2P_CHAT_MSG = 1;
        public const int ENM_OFFLINE_MSG_TYPE_FRIEND_OPER_CMD = 2;
        public const int ENM_OFFLINE_MSG_TYPE_P2P_CHAT_VOICE_MSG = 3;
        public const int ENM_OFFLINE_MSG_TYPE_SEND_FLOWER_MSG = 4;
        public const int ENM_OFFLINE_MSG_TYPE_QUN_YING_BATTLE_MSG = 5;
        public const int ENM_OFFLINE_MSG_TYPE_NOTICE_MSG = 6;
        public const int ENM_OFFLINE_MSG_TYPE_UPDATE_GOLD = 7;
        public const int ENM_OFFLINE_MSG_TYPE_MARRIAGE_CHANGE = 8;
        public const int ENM_OFFLINE_MSG_TYPE_DELIVERY_TPAY_GOODS = 9;
        public const int ENM_OFFLINE_MSG_TYPE_NOTIFY_PAY_AMOUNT_MSG = 10;
        public const int ENM_OFFLIEN_MSG_TYPE_SET_BET_AWARD_TIME = 11;
        public const int ENM_OFFLINE_MSG_TYPE_YUANZHENG_AWARD = 12;
        public const int ENM_OFFLINE_MSG_TYPE_SGZ_KING_ID_CHG = 13;
        public const int ENM_OFFLINE_MSG_TYPE_SGZ_KING_AWARD = 14;

        public const int ENM_OFFLIEN_MSG_TRANSFER_DIRECT_DB = 1;
        public const int ENM_OFFLINE_MSG_TRANSFER_SEND_ONLINE_FIRST = 2;

        public const int ENM_OFFLINE_DEL_STOP_PROC = 1;
        public const int ENM_OFFLINE_DEL_CONTINUE_PROC = 2;

        public const int ENM_OFFLINE_ADD_DATA_TYPE_REPLACE_OLD = 1;
        public const int ENM_OFFLINE_ADD_DATA_TYPE_FULL_STOP = 2;

        public const int ENM_OFFLINE_FRIEND_OPER_TYPE_INVITE_FRIEND = 1;

        public const int ENM_WC_KING_STAUTUARY_STATUS_CAN_ATTACK = 0;
        public const int ENM_WC_KING_STAUTUARY_STATUS_HURTED = 1;
        public const int ENM_WC_KING_STAUTUARY_STATUS_CANNOT_ATTACK = 2;
        public const int ENM_WC_KING_STAUTUARY_STATUS_NANMAN = 3;
        public const int ENM_WC_KING_STAUTUARY_STATUS_NANMAN_HURTED = 4;

        public const int ENM_CITY_CHANGE_REASON_INVALID = 0;
        public const int ENM_CITY_CHANGE_REASON_KING_APPOINT = 1;
        public const int ENM_CITY_CHANGE_REASON_KING_RECALL = 2;
        public const int ENM_CITY_CHANGE_REASON_CITY_WAR_VICTORY = 3;
        public const int ENM_CITY_CHANGE_REASON_CITY_WAR_FAILURE = 4;
        public const int ENM_CITY_CHANGE_REASON_GM_SET = 5;
        public const int ENM_CITY_CHANGE_REASON_TO_BE_REPLACED = 6;
        public const int ENM_CITY_CHANGE_REASON_FAMILY_MASTER_GIVE_UP = 7;
        public const int ENM_CITY_CHANGE_REASON_APPLY_OTHER_CITY = 8;

        public const int ENM_CITY_TYPE_ATTRIBUTABLE_TAICHANG = 1;
        public const int ENM_CITY_TYPE_FREE_TAICHANG = 2;

        public const int ENM_BETTING_STATE_INVALID = 0;
        public const int ENM_BETTING_STATE_START = 1;
        public const int ENM_BETTING_STATE_OVER = 2;

        public const int ENM_PLAYER_BETTING_STATE_INVALID = 0;
        public const int ENM_PLAYER_BETTING_STATE_OPEN = 1;
        public const int ENM_PLAYER_BETTING_STATE_CLOSE = 2;

        public const int ENM_BETTING_TYPE_INVALID = 0;
        public const int ENM_BETTING_TYPE_CITY_WAR = 1;
        public const int ENM_BETTING_TYPE_COUNTRY_WAR = 2;
        public const int ENM_BETTING_TYPE_EMPEROR_WAR = 3;
        public const int ENM_BETTING_TYPE_FAMILY_CUP_WAR = 4;
        public const int ENM_BETTING_TYPE_BATTLE_3V3 = 5;

        public const int ENM_VOICE_ROOM_TYPE_INVALID = 0;
        public const int ENM_VOICE_ROOM_TYPE_COUNTRY = 1;
        public const int ENM_VOICE_ROOM_TYPE_FAMILY = 2;
        public const int ENM_VOICE_ROOM_TYPE_TEAM = 3;
        public const int ENM_VOICE_ROOM_TYPE_BEAUTY = 4;
        public const int ENM_VOICE_ROOM_TYPE_QUNYING = 5;
        public const int ENM_VOICE_ROOM_TYPE_SILENCE = 6;
        public const int ENM_VOICE_ROOM_TYPE_NANMAN = 7;
        public const int ENM_VOICE_ROOM_TYPE_BIG_BATTLE = 8;
        public const int ENM_VOICE_ROOM_TYPE_XIYAN = 9;
        public const int ENM_VOICE_ROOM_TYPE_MAX = 10;

        public const int ENM_VOICE_ROOM_ISP_TYPE_LIANTONG = 0;
        public const int ENM_VOICE_ROOM_ISP_TYPE_DIANXIN = 1;
        public const int ENM_VOICE_ROOM_ISP_TYPE_YIDONG = 2;

        public const int ENM_VOICE_ROLE_ANCHOR = 1;
        public const int ENM_VOICE_ROLE_AUDIENCE = 2;

        public const int ENM_VOICE_ROOM_MODEL_FREE = 0;
        public const int ENM_VOICE_ROOM_MODEL_COMMANDER = 1;

        public const int ENM_VOICE_ROOM_MIC_STATUS_OPEN = 0;
        public const int ENM_VOICE_ROOM_MIC_STATUS_CLOSE = 1;

        public const int ENM_SPEC_ROOM_ID_BEAUTY = 1;
        public const int ENM_SPEC_ROOM_ID_COUNTRY = 2;
        public const int ENM_SPEC_ROOM_ID_NANMAN = 3;

        public const int ENM_MIDAS_OPER_TYPE_GOLD = 1;
        public const int ENM_MIDAS_OPER_TYPE_TSS = 2;
        public const int ENM_MIDAS_OPER_TYPE_GET_BALANCE = 3;

        public const int ENM_FIRST_SAVE_NO = 0;
        public const int ENM_FIRST_SAVE_YES = 1;

        public const int ENM_STAT_FUNC_MONSTER_LEVEL = 1;
        public const int ENM_STAT_FUNC_MONSTER_ID = 2;
        public const int ENM_STAT_FUNC_ENEMY_LEVEL = 3;

        public const int ENM_BENEFIT_TYPE_DAILY_SIGNIN = 1;
        public const int ENM_BENEFIT_TYPE_ONLINE_TIME = 2;
        public const int ENM_BENEFIT_TYPE_REACH_LEVEL = 3;
        public const int ENM_BENEFIT_TYPE_FAMILY_GAME = 4;
        public const int ENM_BENEFIT_TYPE_JOIN_WAR = 5;
        public const int ENM_BENEFIT_TYPE_LEVEL_SEAL = 6;
        public const int ENM_BENEFIT_TYPE_WEB_SURVEY = 7;

        public const int ENM_XSGIFT_TYPE_ACTIVE = 65;
        public const int ENM_XSGIFT_TYPE_FESTIVAL = 66;
        public const int ENM_XSGIFT_TYPE_RECHARGE = 67;
        public const int ENM_XSGIFT_TYPE_CONSUME = 68;
        public const int ENM_XSGIFT_TYPE_GROWTH_FUND = 69;
        public const int ENM_XSGIFT_TYPE_NEW_RECHARGE = 70;
        public const int ENM_XSGIFT_TYPE_TPAY_BUY_GOODS = 71;
        public const int ENM_XSGIFT_TYPE_NORMAL_RECHARGE = 72;
        public const int ENM_XSGIFT_TYPE_NORMAL_CONSUME = 73;
        public const int ENM_XSGIFT_TYPE_REAL_NAME_CHECK = 74;
        public const int ENM_XSGIFT_TYPE_NEW_YEAR_FUND = 75;
        public const int ENM_XSGIFT_TYPE_THANKS_BACK = 76;

        public const int ENM_BENEFIT_AWARD_STATUS_NONE = 0;
        public const int ENM_BENEFIT_AWARD_STATUS_REACH = 1;
        public const int ENM_BENEFIT_AWARD_STATUS_RECEIVED = 2;

        public const int ENM_AWARD_STATUS_NONE = 0;
        public const int ENM_AWARD_STATUS_REACH = 1;
        public const int ENM_AWARD_STATUS_RECEIVED = 2;
        public const int ENM_AWARD_STATUS_CANNOT_GET_ANYMORE = 3;

        public const int ENM_SIGNIN_AWARD_STATUS_NONE = 0;
        public const int ENM_SIGNIN_AWARD_STATUS_RECEIVED = 1;

        public const int SIMPLE_ACT_ATTR_REAL_NAME_CHECK = 1;

        public const int ENM_CASH_AWARD_STAT_NO = 0;
        public const int ENM_CASH_AWARD_STAT_QB = 1;
        public const int ENM_CASH_AWARD_STAT_QB_TICKET = 2;

        public const int ENM_CASH_AWARD_TYPE_QB = 1;
        public const int ENM_CASH_AWARD_TYPE_QB_TICKET = 2;

        public const int ENM_BACKFLOW_ACT_NONE = 0;
        public const int ENM_BACKFLOW_ACT_LEVEL = 1;
        public const int ENM_BACKFLOW_ACT_ACTIVE_AWARD = 2;
        public const int ENM_BACKFLOW_ACT_DAILY_AWARD = 3;
        public const int ENM_BACKFLOW_ACT_RECHARGE_AWARD = 4;
        public const int ENM_BACKFLOW_ACT_PLAYING_NEW = 5;
        public const int ENM_BACKFLOW_ACT_NEW_SERVER = 6;

        public const int ENM_BACKFLOW_ACT_STATUS_NONE = 0;
        public const int ENM_BACKFLOW_ACT_STATUS_OPEN = 1;

        public const int ENM_BACKFLOW_GIFT_TYPE_EQUIP = 1;
        public const int ENM_BACKFLOW_GIFT_TYPE_STONE = 2;
        public const int ENM_BACKFLOW_GIFT_TYPE_LEVEL = 3;

        public const int ENM_ACTIVITY_POINT_TYPE_INVALID = 0;
        public const int ENM_ACTIVITY_POINT_TYPE_BIANJINGJUNXU = 1;
        public const int ENM_ACTIVITY_POINT_TYPE_HUANGBANG = 2;
        public const int ENM_ACTIVITY_POINT_TYPE_ZHOUYOULIEGUO = 3;
        public const int ENM_ACTIVITY_POINT_TYPE_WENQUAN = 4;
        public const int ENM_ACTIVITY_POINT_TYPE_WENDA = 5;
        public const int ENM_ACTIVITY_POINT_TYPE_JIAOFEI = 6;
        public const int ENM_ACTIVITY_POINT_TYPE_BOSS = 7;
        public const int ENM_ACTIVITY_POINT_TYPE_STEALPIG = 8;
        public const int ENM_ACTIVITY_POINT_TYPE_ZHANLONGMAI = 9;
        public const int ENM_ACTIVITY_POINT_TYPE_JIMAO = 10;
        public const int ENM_ACTIVITY_POINT_TYPE_GUOTAN = 11;
        public const int ENM_ACTIVITY_POINT_TYPE_TOUJING = 12;
        public const int ENM_ACTIVITY_POINT_TYPE_DUOSHU = 13;
        public const int ENM_ACTIVITY_POINT_TYPE_GUOZHAN = 14;
        public const int ENM_ACTIVITY_POINT_TYPE_YINGXIONGSHIHUA = 15;
        public const int ENM_ACTIVITY_POINT_TYPE_DONGZHUO = 16;
        public const int ENM_ACTIVITY_POINT_TYPE_XINGSU = 17;
        public const int ENM_ACTIVITY_POINT_TYPE_MINGJIANG = 18;
        public const int ENM_ACTIVITY_POINT_TYPE_JIAREN = 19;
        public const int ENM_ACTIVITY_POINT_TYPE_CLIMB_TOWER = 20;
        public const int ENM_ACTIVITY_POINT_TYPE_ZHONGZHI = 21;
        public const int ENM_ACTIVITY_POINT_TYPE_YANGMA = 22;
        public const int ENM_ACTIVITY_POINT_TYPE_QUNYING = 23;
        public const int ENM_ACTIVITY_POINT_TYPE_TENGSHE = 24;
        public const int ENM_ACTIVITY_POINT_TYPE_TAONI = 25;
        public const int ENM_ACTIVITY_POINT_TYPE_CANBAI = 26;
        public const int ENM_ACTIVITY_POINT_TYPE_WISH = 27;
        public const int ENM_ACTIVITY_POINT_TYPE_HULAO = 28;
        public const int ENM_ACTIVITY_POINT_TYPE_MA_ZHUANG = 29;
        public const int ENM_ACTIVITY_POINT_TYPE_BEAUTYTASK = 30;
        public const int ENM_ACTIVITY_POINT_TYPE_TAOFA = 31;
        public const int ENM_ACTIVITY_POINT_TYPE_WEXIN_GC_LOGIN = 35;
        public const int ENM_ACTIVITY_POINT_TYPE_ELEPHANT = 40;
        public const int ENM_ACTIVITY_POINT_TYPE_QQ_GC_LOGIN = 42;
        public const int ENM_ACTIVITY_POINT_TYPE_JUNGONG_TASK = 46;
        public const int ENM_ACTIVITY_POINT_TYPE_MAX = 47;

        public const int ENM_LOOK_OTHER_PALYER_TYPE_ALL = 1;
        public const int ENM_LOOK_OTHER_PALYER_TYPE_PART_INFO = 2;

        public const int ENM_LOOK_OTHER_PLAYER_TEXT_TYPE_NONE = 0;
        public const int ENM_LOOK_OTHER_PLAYRE_TEXT_TYPE_ANONYMOUS = 1;
        public const int ENM_LOOK_OTHER_PLAYER_TEXT_TYPE_NAME = 2;

        public const int ENM_BAN_USR_TYPE_FOREVER = 3;
        public const int ENM_BAN_USR_TYPE_CUSTOM_TIME = 4;

        public const int ENM_FUNC_GUIDE_STATUS_NONE = 0;
        public const int ENM_FUNC_GUIDE_STATUS_REACHED = 1;
        public const int ENM_FUNC_GUIDE_STATUS_CONFIRMED = 2;

        public const int ENM_WAR_TYPE_INVALID = 0;
        public const int ENM_WAR_TYPE_COUNTRY_WAR = 1;
        public const int ENM_WAR_TYPE_EMPEROR_WAR = 2;
        public const int ENM_WAR_TYPE_MAX = 3;

        public const int ENM_SNS_VIP_TYPE_NORMAL = 1;
        public const int ENM_SNS_VIP_TYPE_BLUE = 4;
        public const int ENM_SNS_VIP_TYPE_SUPER = 16;
        public const int ENM_SNS_VIP_TYPE_XINYUE = 64;

        public const int ENM_SNS_GAME_CENTER_NONE = 0;
        public const int ENM_SNS_GAME_CENTER_NOW_START = 1;
        public const int ENM_SNS_GAME_CENTER_USED_START = 2;

        public const int ENM_SNS_RECALL_STATUS_NONE = 0;
        public const int ENM_SNS_RECALL_STATUS_SEND = 1;
        public const int ENM_SNS_RECALL_STATUS_AWARD = 2;

        public const int ENM_FLY_STATE_INVALID = 0;
        public const int ENM_FLY_STATE_START = 1;
        public const int ENM_FLY_STATE_STOP = 2;

        public const int ENM_OP_FAMILY_ACT_FAIL = 0;
        public const int ENM_OP_FAMILY_ACT_SUCC = 1;

        public const int ENM_FAMILY_ACT_NO_START = 0;
        public const int ENM_FAMILY_ACT_START = 1;
        public const int ENM_FAMILY_ACT_END = 2;

        public const int ENM_PLAY_STORY_INVALID = 0;
        public const int ENM_PLAY_STORY_START = 1;
        public const int ENM_PLAY_STORY_STOP = 2;

        public const int ENM_XGAME_ACCOUNT_BIND_NON = 0;
        public const int ENM_XGAME_ACCOUNT_BIND_CURR = 1;
        public const int ENM_XGAME_ACCOUNT_BIND_OTHER = 2;

        public const int ENM_XGAME_BENEFIT_NOT_GET = 0;
        public const int ENM_XGAME_BENEFIT_GET = 1;
        public const int ENM_XGAME_BENEFIT_EXPIRE = 2;
        public const int ENM_XGAME_BENEFIT_END = 3;
        public const int ENM_XGAME_BENEFIT_NOT_START = 4;
        public const int ENM_XGAME_BENEFIT_NOT_OPEN = 5;
        public const int ENM_XGAME_BENEFIT_NOT_MEET_LEVEL = 6;
        public const int ENM_XGAME_BENEFIT_GET_TIMES_REACH_LIMIT = 7;
        public const int ENM_XGAME_BENEFIT_NOT_FIT_CONDITION = 8;

        public const int XGAME_ACT_TYPE_XGAME_RETURN = 1;
        public const int XGAME_ACT_TYPE_LEVEL = 2;
        public const int XGAME_ACT_TYPE_LOGIN = 3;
        public const int XGAME_ACT_TYPE_CHARGE = 4;

        public const int XGAME_ID_TYPE_ALL = 0;
        public const int XGAME_ID_TYPE_QQ_MEMBER = 1;

        public const int ENM_RECV_FLOWER_ONE_BY_ONE = 0;
        public const int ENM_RECV_FLOWER_ALL = 1;

        public const int ENM_ASSISTANT_FLAG_DISABLE = 0;
        public const int ENM_ASSISTANT_FLAG_ACTIVE = 1;

        public const int ENM_ASSISTANT_ACT_TYPE_EVERY_DAY = 1;
        public const int ENM_ASSISTANT_ACT_TYPE_TOTAL = 2;
        public const int ENM_ASSISTANT_ACT_TYPE_SPECIAL_COMBINATION = 3;

        public const int ENM_BONUS_RANGE_FAMILY = 1;
        public const int ENM_BONUS_RANGE_CUR_COUNTRY = 2;
        public const int ENM_BONUS_RANGE_ALLY_COUNTRY = 3;

        public const int ENM_BONUS_EQUIP_NO_LIMIT = 0;
        public const int ENM_BONUS_EQUIP_STAR3 = 1;
        public const int ENM_BONUS_EQUIP_STAR6 = 2;
        public const int ENM_BONUS_EQUIP_STAR9 = 3;
        public const int ENM_BONUS_EQUIP_STAR12 = 4;

        public const int ENM_BONUS_STAT_NOT_OPEN = 1;
        public const int ENM_BONUS_STAT_OPENED = 2;
        public const int ENM_BONUS_STAT_FINISH = 3;
        public const int ENM_BONUS_STAT_EXPIRE = 4;
        public const int ENM_BONUS_STAT_MINE = 5;

        public const int ENM_MARITAL_STATUS_NONE = 0;
        public const int ENM_MARITAL_STATUS_ENGAGED = 1;
        public const int ENM_MARITAL_STATUS_MARRIED = 2;

        public const int ENM_WEDDING_TYPE_PUTONG = 0;
        public const int ENM_WEDDING_TYPE_XIQING = 1;
        public const int ENM_WEDDING_TYPE_SHEHUA = 2;

        public const int ENM_COUPLE_SKILL_NO_1 = 1;
        public const int ENM_COUPLE_SKILL_NO_2 = 2;

        public const int ENM_WEDDING_ACT_XUNYOU = 1;
        public const int ENM_WEDDING_ACT_XIYAN = 2;

        public const int ENM_WEDDING_ACT_STATE_NONE = 0;
        public const int ENM_WEDDING_ACT_STATE_OPENED = 1;
        public const int ENM_WEDDING_ACT_STATE_FINISHED = 2;

        public const int ENM_XIYAN_HOST_ACT_INVITE = 1;
        public const int ENM_XIYAN_HOST_ACT_BAITANG = 2;
        public const int ENM_XIYAN_HOST_ACT_YINJIU = 3;
        public const int ENM_XIYAN_HOST_ACT_DONGFANG = 4;

        public const int ENM_XIYAN_GUEST_ACT_SUILI = 1;
        public const int ENM_XIYAN_GUEST_ACT_YINJIU = 2;
        public const int ENM_XIYAN_GUEST_ACT_ZHUFU = 3;

        public const int ENM_INVITE_XIYAN_GUEST_FRIEND = 1;
        public const int ENM_INVITE_XIYAN_GUEST_FAMILY = 2;
        public const int ENM_INVITE_XIYAN_GUEST_COUNTRY_CHANNEL = 3;
        public const int ENM_INVITE_XIYAN_GUEST_FAMILY_CHANNEL = 4;
        public const int ENM_INVITE_XIYAN_GUEST_WORLD_CHANNEL = 5;
        public const int ENM_INVITE_XIYAN_GUEST_ALLY = 6;
        public const int ENM_INVITE_XIYAN_MAX = 7;

        public const int ENM_WISH_TARGET_TYPE_BOTH = 1;
        public const int ENM_WISH_TARGET_TYPE_GROOM = 2;
        public const int ENM_WISH_TARGET_TYPE_BRIDE = 3;

        public const int ENM_DONGFANG_LEVEL_LOW = 1;
        public const int ENM_DONGFANG_LEVEL_MIDDLE = 2;
        public const int ENM_DONGFANG_LEVEL_HIGH = 3;

        public const int ENM_MEMBER_STATUS_NOT_CONFIRM = 0;
        public const int ENM_MEMBER_STATUS_ACCEPT = 1;
        public const int ENM_MEMBER_STATUS_NOT_ACCEPT = 2;

        public const int ENM_QUNYING_TEAM_STATUS_DEFAULT = 0;
        public const int ENM_QUNYING_TEAM_STATUS_CONFIRM = 1;
        public const int ENM_QUNYING_TEAM_STATUS_TIME_OUT = 2;
        public const int ENM_QUNYING_TEAM_STATUS_SIGN_UP = 3;

        public const int ENM_QUNYING_AWARD_STATUS_NONE_AWARD = 0;
        public const int ENM_QUNYING_AWARD_STATUS_HAVE_AWARD_NOT_GET = 1;
        public const int ENM_QUNYING_AWARD_STATUS_HAVE_GETED_AWARD = 2;

        public const int ENM_QUNYING_JUDGE_TYPE_D = 1;
        public const int ENM_QUNYING_JUDGE_TYPE_C = 2;
        public const int ENM_QUNYING_JUDGE_TYPE_B = 3;
        public const int ENM_QUNYING_JUDGE_TYPE_A = 4;
        public const int ENM_QUNYING_JUDGE_TYPE_S = 5;

        public const int ENM_AREA_ANDROID_QQ = 1;
        public const int ENM_AREA_ANDROID_WX = 2;
        public const int ENM_AREA_IOS_QQ = 3;
        public const int ENM_AREA_IOS_WX = 4;

        public const int MING_JIANG_SUITE_TYPE_INVALID = 0;
        public const int MING_JIANG_SUITE_TYPE_4 = 4;
        public const int MING_JIANG_SUITE_TYPE_8 = 8;
        public const int MING_JIANG_SUITE_TYPE_10 = 10;

        public const int ENM_OPERATION_ACT_NEW_TYPE_DA_GUO_ZHAN_LING_XIAN_JIN = 10001;
        public const int ENM_OPERATION_ACT_NEW_TYPE_DA_GUO_ZHAN_LING_Q_BI = 10002;
        public const int ENM_OPERATION_ACT_NEW_TYPE_CHENG_ZHANG_LI = 10003;
        public const int ENM_OPERATION_ACT_NEW_TYPE_QI_TIAN_LE = 10004;
        public const int ENM_OPERATION_ACT_NEW_TYPE_SHENG_JI_LING_XIAN_JIN = 10005;
        public const int ENM_OPERATION_ACT_NEW_TYPE_SHENG_JI_LING_Q_BI = 10006;
        public const int ENM_OPERATION_ACT_NEW_TYPE_QIANG_WANG_DUO_JIN = 10007;
        public const int ENM_OPERATION_ACT_NEW_TYPE_XIAO_FEI_BANG = 10008;
        public const int ENM_OPERATION_ACT_NEW_TYPE_XIAN_HUA_BANG = 10009;
        public const int ENM_OPERATION_ACT_NEW_TYPE_HUI_GUI_LI = 10010;
        public const int ENM_OPERATION_ACT_NEW_TYPE_QUN_YING_SAI = 10011;
        public const int ENM_OPERATION_ACT_NEW_TYPE_YU_HUA_YUAN = 10012;
        public const int ENM_OPERATION_ACT_NEW_TYPE_HE_FU_QING_DIAN = 10013;
        public const int ENM_OPERATION_ACT_NEW_TYPE_WX_TE_QUAN_HAO_LI = 10014;
        public const int ENM_OPERATION_ACT_NEW_TYPE_HUO_YUE_JI_FEN = 10015;
        public const int ENM_OPERATION_ACT_NEW_TYPE_HUAN_QING_LI_BAO = 10016;
        public const int ENM_OPERATION_ACT_NEW_TYPE_MEI_RI_CHONG_ZHI = 10017;
        public const int ENM_OPERATION_ACT_NEW_TYPE_XIAO_FEI_KUANG_HUAN = 10018;
        public const int ENM_OPERATION_ACT_NEW_TYPE_CHENG_ZHANG_JI_JIN = 10019;
        public const int ENM_OPERATION_ACT_NEW_TYPE_XIN_FU_CHONG_ZHI = 10020;
        public const int ENM_OPERATION_ACT_NEW_TYPE_ZHI_CHONG_LI_BAO = 10021;
        public const int ENM_OPERATION_ACT_NEW_TYPE_FAMILY_BEAST_ACT = 10022;
        public const int ENM_OPERATION_ACT_NEW_TYPE_SPRING_GIFT = 10023;
        public const int ENM_OPERATION_ACT_NEW_TYPE_CHONG_ZHI_HUI_KUI = 10026;
        public const int ENM_OPERATION_ACT_NEW_TYPE_XIAO_FEI_HUI_KUI = 10027;
        public const int ENM_OPERATION_ACT_NEW_TYPE_LUCKY_LADY_ACT = 10029;
        public const int ENM_OPERATION_ACT_NEW_TYPE_KING_TREASURE_ACT = 10033;
        public const int ENM_OPERATION_ACT_NEW_TYPE_OPERATION_BOSS_ACT = 10035;
        public const int ENM_OPERATION_ACT_NEW_TYPE_ASSISTANT_ACT = 10037;
        public const int ENM_OPERATION_ACT_NEW_TYPE_NEW_YEAR_FUND = 10038;
        public const int ENM_OPERATION_ACT_NEW_TYPE_TAHNKS_BACK = 10039;
        public const int ENM_OPERATION_ACT_NEW_TYPE_FIGHT_POWER_UPGRADE = 10041;
        public const int ENM_OPERATION_ACT_NEW_TYPE_SHENBING_BREED = 10042;
        public const int ENM_OPERATION_ACT_NEW_TYPE_NEW_SVR_WAR_ACT = 10044;

        public const int ENM_OPERATION_ACT_PAGE_TYPE_NEW_ACT = 1;
        public const int ENM_OPERATION_ACT_PAGE_TYPE_LIMIT_TIME_ACT = 2;
        public const int ENM_OPERATION_ACT_PAGE_TYPE_ANNIVERSARY_ACT = 3;

        public const int ENM_QI_TIAN_LE_ACT_STEAL_PIG = 1;
        public const int ENM_QI_TIAN_LE_ACT_SILVER_CAR = 2;
        public const int ENM_QI_TIAN_LE_ACT_FAMILY = 3;
        public const int ENM_QI_TIAN_LE_ACT_PWORLD = 4;
        public const int ENM_QI_TIAN_LE_ACT_EQUIP_COMPOSE = 5;
        public const int ENM_QI_TIAN_LE_ACT_JIMAO = 6;
        public const int ENM_QI_TIAN_LE_ACT_WAR = 7;
        public const int ENM_QI_TIAN_LE_ACT_EQUIP_ADD_STAR = 8;
        public const int ENM_QI_TIAN_LE_ACT_EQUIP_STONE = 9;
        public const int ENM_QI_TIAN_LE_ACT_TOUJING = 10;
        public const int ENM_QI_TIAN_LE_ACT_HORSE_GROW = 11;
        public const int ENM_QI_TIAN_LE_ACT_HORSE_EQUIP_QUALITY = 12;
        public const int ENM_QI_TIAN_LE_ACT_HORSE_EQUIP_ADD_STAR = 13;
        public const int ENM_QI_TIAN_LE_ACT_KILL_PLAYER = 14;
        public const int ENM_QI_TIAN_LE_ACT_ASSISTANT_NUM = 15;
        public const int ENM_QI_TIAN_LE_ACT_EQUIP_REFINE = 16;
        public const int ENM_QI_TIAN_LE_ACT_QUNYING_WAR = 17;
        public const int ENM_QI_TIAN_LE_ACT_ASSISTANT_GROW = 18;
        public const int ENM_QI_TIAN_LE_ACT_EQUIP_MINGJIANG = 19;
        public const int ENM_QI_TIAN_LE_ACT_LEVEL_UP = 20;

        public const int ENM_QI_TIAN_LE_FAMILY_ACT_JOIN = 1;
        public const int ENM_QI_TIAN_LE_FAMILY_ACT_QUNYING = 2;
        public const int ENM_QI_TIAN_LE_FAMILY_ACT_TAONI = 3;
        public const int ENM_QI_TIAN_LE_FAMILY_ACT_ADD_STAR = 4;

        public const int ENM_QI_TIAN_LE_PWORLD_ACT_DONGZHUO = 1;
        public const int ENM_QI_TIAN_LE_PWORLD_ACT_HULAO = 2;
        public const int ENM_QI_TIAN_LE_PWORLD_ACT_DANQIJIUZHU = 3;
        public const int ENM_QI_TIAN_LE_PWORLD_ACT_XINGXIU = 4;
        public const int ENM_QI_TIAN_LE_PWORLD_ACT_JIAREN = 5;

        public const int ENM_GROWTH_FUND_CANNOT_BUY = 0;
        public const int ENM_GROWTH_FUND_CAN_BUY = 1;
        public const int ENM_GROWTH_FUND_ALREADY_BUY = 2;

        public const int ENM_COMMANDER_LIKE_SUCC = 0;
        public const int ENM_COMMANDER_LIKE_NOT_ON_MIC = 1;
        public const int ENM_COMMANDER_LIKE_FUNC_NOT_OPEN = 2;
        public const int ENM_COMMANDER_LIKE_COUNT_REACH_MAX = 3;
        public const int ENM_COMMANDER_LIKE_ZERO_PROCESS = 4;
        public const int ENM_COMMANDER_LIKE_FAIL = 9;

        public const int ENM_FAMILY_CUP_STATUS_INIT = 0;
        public const int ENM_FAMILY_CUP_STATUS_APPLYING = 1;
        public const int ENM_FAMILY_CUP_STATUS_GROUP_FREE = 2;
        public const int ENM_FAMILY_CUP_STATUS_GROUP_FREE_MATCHED = 3;
        public const int ENM_FAMILY_CUP_STATUS_GROUP_IN_MATCH = 4;
        public const int ENM_FAMILY_CUP_STATUS_GROUP_COMPLETE = 5;
        public const int ENM_FAMILY_CUP_STATUS_KNOCKOUT_FREE = 6;
        public const int ENM_FAMILY_CUP_STATUS_KNOCKOUT_IN_MATCH = 7;
        public const int ENM_FAMILY_CUP_STATUS_KNOCKOUT_COMPLETE = 8;
        public const int ENM_FAMILY_CUP_STATUS_CANCEL = 9;

        public const int ENM_FAMILY_CUP_ONE_MATCH_STATUS_INIT = 0;
        public const int ENM_FAMILY_CUP_ONE_MATCH_STATUS_PREPARE = 1;
        public const int ENM_FAMILY_CUP_ONE_MATCH_STATUS_IN_MATCH = 2;
        public const int ENM_FAMILY_CUP_ONE_MATCH_STATUS_COMPLETE = 3;

        public const int ENM_FAMILY_CUP_ONE_MATCH_RESULT_INIT = 0;
        public const int ENM_FAMILY_CUP_ONE_MATCH_RESULT_WIN = 1;
        public const int ENM_FAMILY_CUP_ONE_MATCH_RESULT_LOSE = 2;
        public const int ENM_FAMILY_CUP_ONE_MATCH_RESULT_BYE = 3;

        public const int ENM_FAMILY_CUP_CLIENT_STATUS_INIT = 0;
        public const int ENM_FAMILY_CUP_CLIENT_STATUS_APPLYING = 1;
        public const int ENM_FAMILY_CUP_CLIENT_STATUS_GROUP_FREE = 2;
        public const int ENM_FAMILY_CUP_CLIENT_STATUS_GROUP_IN_MATCH = 3;
        public const int ENM_FAMILY_CUP_CLIENT_STATUS_GROUP_COMPLETE = 4;
        public const int ENM_FAMILY_CUP_CLIENT_STATUS_KNOCKOUT_FREE = 5;
        public const int ENM_FAMILY_CUP_CLIENT_STATUS_KNOCKOUT_IN_MATCH = 6;
        public const int ENM_FAMILY_CUP_CLIENT_STATUS_KNOCKOUT_COMPLETE = 7;
        public const int ENM_FAMILY_CUP_CLIENT_STATUS_CANCEL = 8;

        public const int ENM_FAMILY_CUP_AWARD_STATUS_NO_AWARD = 0;
        public const int ENM_FAMILY_CUP_AWARD_STATUS_HAS_AWARD = 1;
        public const int ENM_FAMILY_CUP_AWARD_STATUS_GET_AWARD = 2;
        public const int ENM_FAMILY_CUP_AWARD_STATUS_HAS_AWARD_BUT_CANNOT_GET = 3;

        public const int ENM_FAMILY_YUANZHENG_STATUS_INIT = 0;
        public const int ENM_FAMILY_YUANZHENG_STATUS_APPLY = 1;
        public const int ENM_FAMILY_YUANZHENG_STATUS_FIGHT = 2;
        public const int ENM_FAMILY_YUANZHENG_STATUS_NO_RIGHT = 3;

        public const int ENM_NO_KUAFU = 0;
        public const int ENM_KUAFU_NANMAN = 1;
        public const int ENM_KUAFU_NANMAN_BACK = 2;
        public const int ENM_KUAFU_3V3 = 3;
        public const int ENM_KUAFU_3V3_BACK = 4;
        public const int ENM_KUAFU_5V5 = 5;
        public const int ENM_KUAFU_5V5_BACK = 6;
        public const int ENM_KUAFU_FAMILYCUP = 7;
        public const int ENM_KUAFU_FAMILYCUP_BACK = 8;
        public const int ENM_KUAFU_FAMILY_YUAN_ZHENG = 9;
        public const int ENM_KUAFU_FAMILY_YUAN_ZHENG_BACK = 10;
        public const int ENM_KUAFU_GUANDU = 11;
        public const int ENM_KUAFU_GUANDU_BACK = 12;
        public const int ENM_KUAFU_SGZ = 13;
        public const int ENM_KUAFU_SGZ_BACK = 14;
        public const int ENM_KUAFU_SGZLAND = 15;
        public const int ENM_KUAFU_SGZLAND_BACK = 16;

        public const int ENM_KUAFU_BATTLE_FLAG_NONE = 0;
        public const int ENM_KUAFU_BATTLE_FLAG_PWORLD = 1;
        public const int ENM_KUAFU_BATTLE_FLAG_OPEN_WORLD = 2;

        /// @defgroup NANMAN_DATA_BEGIN 南蛮数据定义统一管理开始
        /// @{
        // 南蛮状态定义

        /// <summary>
        /// 南蛮战闲置期
        /// </summary>
        public const int ENM_NANMAN_STAT_CLOSE = 0;
        // 竞价南蛮期
        public const int ENM_NANMAN_STAT_KING_BID = 1;
        // 报名时间
        public const int ENM_NANMAN_STAT_SIGN_UP = 2;
        // 南蛮战布阵期
        public const int ENM_NANMAN_STAT_PRE_FIGHT = 3;
        // 战斗时间
        public const int ENM_NANMAN_STAT_FIGHT = 4;
        // 结算时间
        public const int ENM_NANMAN_STAT_STOP = 5;
        // 战斗结束
        public const int ENM_NANMAN_STAT_OFF = 6;
        /// @}

        /// <summary>
        /// 未被选中
        /// </summary>
        public const int ENM_NANMAN_SELECTED_TYPE_NO = 0;
        // 报名选中
        public const int ENM_NANMAN_SELECTED_TYPE_SIGNUP = 1;
        // 对战选中
        public const int ENM_NANMAN_SELECTED_TYPE_FIGHT = 2;
        // 随机选中
        public const int ENM_NANMAN_SELECTED_TYPE_RAND = 3;
        // 君主选中
        public const int ENM_NANMAN_SELECTED_TYPE_LEADER_KING = 4;

        
        /// <summary>
        /// 世界分组
        /// </summary>
        public const int ENM_NANMAN_GROUP_TYPE_WORLD = 1;


        /// <summary>
        /// 采集乐师
        /// </summary>
        public const int ENM_NANMAN_COUNT_ID_GATHER_MUSICIAN = 1;


        /// <summary>
        /// 采集藏宝图
        /// </summary>
        public const int ENM_NANMAN_COUNT_ID_GATHER_TREASURE = 2;


        /// <summary>
        /// 交付乐师
        /// </summary>
        public const int ENM_NANMAN_COUNT_ID_COMMIT_MUSICIAN = 3;


        /// <summary>
        /// 交付藏宝图
        /// </summary>
        public const int ENM_NANMAN_COUNT_ID_COMMIT_TREASURE = 4;


        /// <summary>
        /// 己方玩家击杀数
        /// </summary>
        public const int ENM_NANMAN_COUNT_ID_SRC_KILLPLAYER = 5;


        /// <summary>
        /// 总分
        /// </summary>
        public const int ENM_NANMAN_COUNT_ID_SCORE = 6;


        /// <summary>
        /// 对方玩家击杀数
        /// </summary>
        public const int ENM_NANMAN_COUNT_ID_DST_KILLPLAYER = 7;


        /// <summary>
        /// 掉落银币数
        /// </summary>
        public const int ENM_NANMAN_COUNT_ID_DROP_SILVERNUM = 8;


        /// <summary>
        /// 交付宝图玩家参与数
        /// </summary>
        public const int ENM_NANMAN_COUNT_ID_COMMIT_TREASURE_PLAYER_NUM = 9;


        /// <summary>
        /// 交付乐师玩家参与数
        /// </summary>
        public const int ENM_NANMAN_COUNT_ID_COMMIT_MUSICIAN_PLAYER_NUM = 10;

        /// @defgroup FUNC_NANMAN_SETTLEMENT_LEVEL_BEGIN 南蛮结算等级
        /// @{

        /// <summary>
        /// SS
        /// </summary>
        public const int ENM_FUNC_NANMAN_SETTLEMENT_LEVEL_SS = 1;


        /// <summary>
        /// S
        /// </summary>
        public const int ENM_FUNC_NANMAN_SETTLEMENT_LEVEL_S = 2;


        /// <summary>
        /// A
        /// </summary>
        public const int ENM_FUNC_NANMAN_SETTLEMENT_LEVEL_A = 3;


        /// <summary>
        /// B
        /// </summary>
        public const int ENM_FUNC_NANMAN_SETTLEMENT_LEVEL_B = 4;


        /// <summary>
        /// C
        /// </summary>
        public const int ENM_FUNC_NANMAN_SETTLEMENT_LEVEL_C = 5;
        /// @}

        /// @defgroup NANMAN_GM_CRTL_BEGIN 南蛮GM控制统一管理开始
        /// @{

        /// <summary>
        /// 开始报名流程
        /// </summary>
        public const int ENM_NANMAN_GM_FLAG_START = 1;


        /// <summary>
        /// 重置状态
        /// </summary>
        public const int ENM_NANMAN_GM_FLAG_RESET = 2;


        /// <summary>
        /// 状态切换到下个状态
        /// </summary>
        public const int ENM_NANMAN_GM_FLAG_NEXT = 3;
        /// @}

        /// @defgroup NANMAN_SETTLEMENT_SOURCE_BEGIN 南蛮的结算元数据
        /// @{

        /// <summary>
        /// 侵略方玩家击杀数
        /// </summary>
        public const int ENM_NANMAN_SETTLEMENT_SOURCE_TYPE_INVADER_PERSON_KILL = 1;


        /// <summary>
        /// 侵略方国家击杀数
        /// </summary>
        public const int ENM_NANMAN_SETTLEMENT_SOURCE_TYPE_INVADER_COUNTRY = 2;


        /// <summary>
        /// 防守方玩家击杀数
        /// </summary>
        public const int ENM_NANMAN_SETTLEMENT_SOURCE_TYPE_DEFENDER_PERSON_KILL = 3;


        /// <summary>
        /// 防守方国家击杀数
        /// </summary>
        public const int ENM_NANMAN_SETTLEMENT_SOURCE_TYPE_DEFENDER_COUNTRY = 4;
        /// @}


        /// <summary>
        /// SS
        /// </summary>
        public const int ENM_NANMAN_SETTLEMENT_TYPE_SS = 1;


        /// <summary>
        /// S
        /// </summary>
        public const int ENM_NANMAN_SETTLEMENT_TYPE_S = 2;


        /// <summary>
        /// A
        /// </summary>
        public const int ENM_NANMAN_SETTLEMENT_TYPE_A = 3;


        /// <summary>
        /// B
        /// </summary>
        public const int ENM_NANMAN_SETTLEMENT_TYPE_B = 4;


        /// <summary>
        /// C
        /// </summary>
        public const int ENM_NANMAN_SETTLEMENT_TYPE_C = 5;

        /// <summary>
        /// 关闭活动
        /// </summary>
        public const int ENM_HEFU_ACT_TYPE_NONE = 0;


        /// <summary>
        /// 合服前活动
        /// </summary>
        public const int ENM_HEFU_ACT_TYPE_BEFORE_HEFU = 1;


        /// <summary>
        /// 合服后活动
        /// </summary>
        public const int ENM_HEFU_ACT_TYPE_AFTER_HEFU = 2;

        /// @brief 城池状态
        /// @defgroup CUSTOM_INFO_CITY_BEGIN 
        /// @{

        /// <summary>
        /// 可以申请
        /// </summary>
        public const int ENM_CUT_FLAG_CITY_CAN_APPLY = 1;


        /// <summary>
        /// 已申请
        /// </summary>
        public const int ENM_CUT_FLAG_CITY_APPLIED = 2;


        /// <summary>
        /// 拔旗活动开始
        /// </summary>
        public const int ENM_CUT_FLAG_CITY_START = 3;


        /// <summary>
        /// 已结束(再次点击就能跳转)
        /// </summary>
        public const int ENM_CUT_FLAG_CITY_END = 4;
        /// @}

        /// <summary>
        /// gm命令
        /// </summary>
        public const int ENM_PLAYER_FOLLOWED_NPC_TYPE_GM = 0;


        /// <summary>
        /// 大象
        /// </summary>
        public const int ENM_PLAYER_FOLLOWED_NPC_TYPE_ELEPHANT = 1;


        /// <summary>
        /// 婚礼随行
        /// </summary>
        public const int ENM_PLAYER_FOLLOWED_NPC_TYPE_MARRAY = 2;

        /// <summary>
        /// 乐师
        /// </summary>
        public const int ENM_ACT_ID_MUSICIAN = 37;

        
        /// <summary>
        /// 藏宝图
        /// </summary>
        public const int ENM_ACT_ID_TREASURE = 38;

        /// <summary>
        /// 3v3赛季休赛期，周赛结束到下个赛季开始
        /// </summary>
        public const int ENM_3V3_PERIOD_OFFSEASON = 1;


        /// <summary>
        /// 3v3赛季普通赛期
        /// </summary>
        public const int ENM_3V3_PERIOD_NORMAL = 2;


        /// <summary>
        /// 3v3赛季淘汰赛期
        /// </summary>
        public const int ENM_3V3_PERIOD_KNOCKOUT = 3;


        /// <summary>
        /// 3v3跨服年赛普通赛期
        /// </summary>
        public const int ENM_KUAFU_3V3_PERIOD_NORMAL = 4;


        /// <summary>
        /// 3v3跨服年赛淘汰赛期
        /// </summary>
        public const int ENM_KUAFU_3V3_PERIOD_KNOCKOUT = 5;


        /// <summary>
        /// 3v3跨服年赛赛前期
        /// </summary>
        public const int ENM_KUAFU_3V3_PERIOD_PREPARE = 6;

        /// 战队状态
        /// <summary>
        /// 未匹配
        /// </summary>
        public const int ENM_3V3_TEAM_STATUS_NO_MATCH = 1;


        /// <summary>
        /// 申请匹配中
        /// </summary>
        public const int ENM_3V3_TEAM_STATUS_APPLY = 2;


        /// <summary>
        /// 匹配成功，开打
        /// </summary>
        public const int ENM_3V3_TEAM_STATUS_STARTED = 3;

        /// 战斗结果
        /// <summary>
        /// 无效
        /// </summary>
        public const int ENM_3V3_MATCH_RESULT_INVALID = 0;


        /// <summary>
        /// 未完成
        /// </summary>
        public const int ENM_3V3_MATCH_RESULT_NOT_FINISH = 1;


        /// <summary>
        /// 主方胜利
        /// </summary>
        public const int ENM_3V3_MATCH_RESULT_HOST_WIN = 2;


        /// <summary>
        /// 客方胜利
        /// </summary>
        public const int ENM_3V3_MATCH_RESULT_GUEST_WIN = 3;


        /// <summary>
        /// 未开始
        /// </summary>
        public const int ENM_3V3_MATCH_RESULT_NOT_BEGIN = 4;

        /// <summary>
        /// 队友加入队伍
        /// </summary>
        public const int ENM_BATTLE_3V3_OPT_TEAM_MEMBER_JOIN = 1;


        /// <summary>
        /// 队友离开队伍
        /// </summary>
        public const int ENM_BATTLE_3V3_OPT_TEAM_MEMBER_LEAVE = 2;


        /// <summary>
        /// 队伍信息变更
        /// </summary>
        public const int ENM_BATTLE_3V3_OPT_TEAM_UPDATE = 3;

        /// 玩家离开战队原因
        /// <summary>
        /// 主动离开战队
        /// </summary>
        public const int ENM_LEAVE_BATTLE_3V3_TEAM_REASON_SELF = 1;


        /// <summary>
        /// 被踢
        /// </summary>
        public const int ENM_LEAVE_BATTLE_3V3_TEAM_REASON_KICK = 2;


        /// <summary>
        /// 队伍解散
        /// </summary>
        public const int ENM_LEAVE_BATTLE_3V3_TEAM_REASON_DISMISS = 3;

        /// <summary>
        /// 无匹配
        /// </summary>
        public const int ENM_BATTLE_3V3_STATUS_INIT = 0;


        /// <summary>
        /// 准备
        /// </summary>
        public const int ENM_BATTLE_3V3_STATUS_PREPARE = 1;


        /// <summary>
        /// 运行中
        /// </summary>
        public const int ENM_BATTLE_3V3_STATUS_START = 2;


        /// <summary>
        /// 结束
        /// </summary>
        public const int ENM_BATTLE_3V3_STATUS_END = 3;

        /// <summary>
        /// 无
        /// </summary>
        public const int ENM_BATTLE_3V3_SCORE_JUDGE_INIT = 0;


        /// <summary>
        /// 战绩评价D
        /// </summary>
        public const int ENM_BATTLE_3V3_SCORE_JUDGE_D = 1;


        /// <summary>
        /// 战绩评价C
        /// </summary>
        public const int ENM_BATTLE_3V3_SCORE_JUDGE_C = 2;


        /// <summary>
        /// 战绩评价B
        /// </summary>
        public const int ENM_BATTLE_3V3_SCORE_JUDGE_B = 3;


        /// <summary>
        /// 战绩评价A
        /// </summary>
        public const int ENM_BATTLE_3V3_SCORE_JUDGE_A = 4;


        /// <summary>
        /// 战绩评价S
        /// </summary>
        public const int ENM_BATTLE_3V3_SCORE_JUDGE_S = 5;

        /// <summary>
        /// 低级
        /// </summary>
        public const int ENM_SPRING_GIFT_ACT_AWARD_TYPE_LOW = 1;


        /// <summary>
        /// 高级
        /// </summary>
        public const int ENM_SPRING_GIFT_ACT_AWARD_TYPE_HIGH = 2;

        /// <summary>
        /// SeasonBetting竞猜用于跨服家族杯竞猜
        /// </summary>
        public const int ENM_SEASON_BETTING_KUAFU_FAMILY_CUP = 1;


        /// <summary>
        /// 初始态，尚未开始
        /// </summary>
        public const int ENM_KUAFU_FAMILY_CUP_GROUP_SEASON_STATUS_NONE = 0;
        // 分组数据确定
        public const int ENM_KUAFU_FAMILY_CUP_GROUP_SEASON_STATUS_FIN_GROUP_DATA = 1;
        // 分组取消
        public const int ENM_KUAFU_FAMILY_CUP_GROUP_SEASON_STATUS_GROUP_CANCEL = 2;
        // 可以匹配
        public const int ENM_KUAFU_FAMILY_CUP_GROUP_SEASON_STATUS_CAN_MATCH = 3;
        // 匹配完成
        public const int ENM_KUAFU_FAMILY_CUP_GROUP_SEASON_STATUS_MATCH_FIN = 4;
        // all_match_data.battle_count_ 还有没有处理掉的battle
        public const int ENM_KUAFU_FAMILY_CUP_GROUP_SEASON_STATUS_IN_BATTLE = 5;
        // 一轮战斗结束
        public const int ENM_KUAFU_FAMILY_CUP_GROUP_SEASON_STATUS_ONE_ROUND_BATTLE_END = 6;
        // 全部完成
        public const int ENM_KUAFU_FAMILY_CUP_GROUP_SEASON_STATUS_TOTAL_COMPLETE = 7;

        // 默认无状态
        public const int ENM_KUAFU_FAMILY_CUP_BATTLE_STATUS_INIT = 0;


        /// <summary>
        /// 确定比赛家族
        /// </summary>
        public const int ENM_KUAFU_FAMILY_CUP_BATTLE_STATUS_FIN_MATCH = 1;


        /// <summary>
        /// 战斗中
        /// </summary>
        public const int ENM_KUAFU_FAMILY_CUP_BATTLE_STATUS_IN_BATTLE = 2;


        /// <summary>
        /// 战斗结束
        /// </summary>
        public const int ENM_KUAFU_FAMILY_CUP_BATTLE_STATUS_FIN_BATTLE = 3;


        /// <summary>
        /// 跨服家族杯报名的家族汇总表
        /// </summary>
        public const int ENM_GROUP_ATTR_ID_KUAFU_FAMILY_CUP_SEASON_FAMILY_DATA = 1;


        /// <summary>
        /// 跨服家族杯赛季战斗数据
        /// </summary>
        public const int ENM_GROUP_ATTR_ID_KUAFU_FAMILY_CUP_SEASON_BATTLE_DATA = 2;


        /// <summary>
        /// 跨服家族杯赛季竞猜数据
        /// </summary>
        public const int ENM_GROUP_ATTR_ID_KUAFU_FAMILY_CUP_SEASON_BETTING_DATA = 3;


        /// <summary>
        /// 本服报名跨服3v3争霸赛的战队状态汇总
        /// </summary>
        public const int ENM_GROUP_ATTR_ID_KUAFU_BATTLE_3V3_APPLY_TEAM_DATA = 4;


        /// <summary>
        /// 跨服3v3争霸的赛季数据
        /// </summary>
        public const int ENM_GROUP_ATTR_ID_KUAFU_BATTLE_3V3_SEASON_DATA = 5;

        /// <summary>
        /// 无奖励
        /// </summary>
        public const int ENM_KUAFU_FAMILY_CUP_AWARD_STATUS_NO_AWARD = 0;


        /// <summary>
        /// 有奖励，但是还未领取
        /// </summary>
        public const int ENM_KUAFU_FAMILY_CUP_AWARD_STATUS_HAS_AWARD = 1;


        /// <summary>
        /// 已经领取
        /// </summary>
        public const int ENM_KUAFU_FAMILY_CUP_AWARD_STATUS_GET_AWARD = 2;


        /// <summary>
        /// 有奖励，但不能领取
        /// </summary>
        public const int ENM_KUAFU_FAMILY_CUP_AWARD_STATUS_HAS_AWARD_BUT_CANNOT_GET = 3;

        /// <summary>
        /// 无状态
        /// </summary>
        public const int ENM_KUAFU_FAMILY_CUP_CLIENT_STATUS_INIT = 0;


        /// <summary>
        /// 竞猜中
        /// </summary>
        public const int ENM_KUAFU_FAMILY_CUP_CLIENT_STATUS_BET = 1;


        /// <summary>
        /// 闲置中
        /// </summary>
        public const int ENM_KUAFU_FAMILY_CUP_CLIENT_STATUS_FREE = 2;


        /// <summary>
        /// 比赛中
        /// </summary>
        public const int ENM_KUAFU_FAMILY_CUP_CLIENT_STATUS_IN_MATCH = 3;


        /// <summary>
        /// 完成
        /// </summary>
        public const int ENM_KUAFU_FAMILY_CUP_CLIENT_STATUS_COMPLETE = 4;


        /// <summary>
        /// 取消
        /// </summary>
        public const int ENM_KUAFU_FAMILY_CUP_CLIENT_STATUS_CANCEL = 5;

        /// <summary>
        /// 分组赛
        /// </summary>
        public const int ENM_FAMILY_CUP_BATTLE_TYPE_GROUP = 1;


        /// <summary>
        /// 淘汰赛
        /// </summary>
        public const int ENM_FAMILY_CUP_BATTLE_TYPE_KNOCKOUT = 2;


        /// <summary>
        /// 跨服淘汰赛
        /// </summary>
        public const int ENM_FAMILY_CUP_BATTLE_TYPE_KUAFU_KNOCKOUT = 3;

        /// <summary>
        /// 无排名
        /// </summary>
        public const int ENM_KUAFU_FAMILY_CUP_RANK_TYPE_NONE = 0;


        /// <summary>
        /// 冠军 max_bracket_level = 1 的bracket
        /// </summary>
        public const int ENM_KUAFU_FAMILY_CUP_RANK_TYPE_1 = 1;


        /// <summary>
        /// 亚军 max_bracket_level = 1 的bracket
        /// </summary>
        public const int ENM_KUAFU_FAMILY_CUP_RANK_TYPE_2 = 2;


        /// <summary>
        /// 前4强 max_bracket_level = 2 的bracket
        /// </summary>
        public const int ENM_KUAFU_FAMILY_CUP_RANK_TYPE_4 = 3;


        /// <summary>
        /// 前8强 max_bracket_level = 3 的bracket
        /// </summary>
        public const int ENM_KUAFU_FAMILY_CUP_RANK_TYPE_8 = 4;


        /// <summary>
        /// 前16强 max_bracket_level = 4 的bracket
        /// </summary>
        public const int ENM_KUAFU_FAMILY_CUP_RANK_TYPE_16 = 5;


        /// <summary>
        /// 前32强 max_bracket_level = 5 的bracket
        /// </summary>
        public const int ENM_KUAFU_FAMILY_CUP_RANK_TYPE_32 = 6;

        /// <summary>
        /// 南蛮排行显示专用
        /// </summary>
        public const int ENM_EXCHANGE_GAMESVR_VER_TYPE_NANMAN = 1;


        /// <summary>
        /// 家族杯排行显示专用
        /// </summary>
        public const int ENM_EXCHAGNE_GAMESVR_VER_TYPE_FAMILYCUP = 2;

        /// 宇玺相关
        /// <summary>
        /// 首次申请升级宇玺时使用的类型
        /// </summary>
        public const int ENM_REQ_UPGRADE_YUXI_TYPE_NORMAL = 1;


        /// <summary>
        /// 二次确认后真正申请宇玺升级的时候使用的类型
        /// </summary>
        public const int ENM_REQ_UPGRADE_YUXI_TYPE_TWO_CONFIRMATION = 2;


        /// <summary>
        /// 首次申请移除宇玺保护时使用的类型
        /// </summary>
        public const int ENM_REQ_REMOVE_YUXI_PROTECT_TYPE_NORMAL = 1;


        /// <summary>
        /// 二次确认后真正申请移除宇玺保护的时候使用的类型
        /// </summary>
        public const int ENM_REQ_REMOVE_YUXI_PROTECT_TYPE_TWO_CONFIRMATION = 2;

        /// 同游相关
        /// <summary>
        /// 伴侣
        /// </summary>
        public const int ENM_TOGETHER_SPA_RELA_TYPE_MATE = 1;


        /// <summary>
        /// 结义
        /// </summary>
        public const int ENM_TOGETHER_SPA_RELA_TYPE_JIEYI = 2;


        /// <summary>
        /// 好友
        /// </summary>
        public const int ENM_TOGETHER_SPA_RELA_TYPE_FRIEND = 3;


        /// <summary>
        /// 陌生人
        /// </summary>
        public const int ENM_TOGETHER_SPA_RELA_TYPE_STRANGER = 4;

        /// <summary>
        /// 同游无状态
        /// </summary>
        public const int ENM_TOGETHER_SPA_STATUS_NONE = 0;


        /// <summary>
        /// 同游准备
        /// </summary>
        public const int ENM_TOGETHER_SPA_STATUS_PREPARE = 1;


        /// <summary>
        /// 同游开始
        /// </summary>
        public const int ENM_TOGETHER_SPA_STATUS_START = 2;


        /// <summary>
        /// 同游结束
        /// </summary>
        public const int ENM_TOGETHER_SPA_STATUS_END = 3;


        /// <summary>
        /// 同游二者皆不是
        /// </summary>
        public const int ENM_TOGETHER_SPA_FLAG_NONE = 0;


        /// <summary>
        /// 同游邀请者
        /// </summary>
        public const int ENM_TOGETHER_SPA_FLAG_INVITER = 1;


        /// <summary>
        /// 同游被邀请者
        /// </summary>
        public const int ENM_TOGETHER_SPA_FLAG_BE_INVITED = 2;

        /// <summary>
        /// 投喂家族瑞兽的方式 1 铜钱 2 道具
        /// </summary>
        public const int ENM_FEED_FAMILY_BEAST_TYPE_SILVER = 1;


        /// <summary>
        /// 投喂家族瑞兽的方式 1 铜钱 2 道具
        /// </summary>
        public const int ENM_FEED_FAMILY_BEAST_TYPE_ITEM = 2;

        /// <summary>
        /// 祈愿的方式 1普通祈愿 2十连祈愿
        /// </summary>
        public const int ENM_KT_PRAY_TYPE_NORMAL = 1;


        /// <summary>
        /// 祈愿的方式 1普通祈愿 2十连祈愿
        /// </summary>
        public const int ENM_KT_PRAY_TYPE_TENSHOOT = 2;

        /// <summary>
        /// 新服争夺活动第一周
        /// </summary>
        public const int ENM_NEW_SVR_WAR_ACT_CIRCLE_FIRST = 1;


        /// <summary>
        /// 新服争夺活动第二周
        /// </summary>
        public const int ENM_NEW_SVR_WAR_ACT_CIRCLE_SECOND = 2;


        /// <summary>
        /// 新服争夺活动第三周
        /// </summary>
        public const int ENM_NEW_SVR_WAR_ACT_CIRCLE_THIRD = 3;

        /// <summary>
        /// 新服争夺混战活动类型
        /// </summary>
        public const int ENM_BATTLE_CHAOS_TYPE_NES_SVR_WAR = 1;

        public const int ENM_BATTLE_CHAOS_STATE_INIT = 0;
        public const int ENM_BATTLE_CHAOS_STATE_PREPARE = 1;
        public const int ENM_BATTLE_CHAOS_STATE_ENTER = 2;
        public const int ENM_BATTLE_CHAOS_STATE_START = 3;
        public const int ENM_BATTLE_CHAOS_STATE_END = 4;

        /// <summary>
        /// 官渡战斗初始
        /// </summary>
        public const int ENM_BATTLE_GUANDU_STATUS_INIT = 0;


        /// <summary>
        /// 官渡等待（匹配）
        /// </summary>
        public const int ENM_BATTLE_GUANDU_STATUS_PREPARE = 1;


        /// <summary>
        /// 官渡战斗开始
        /// </summary>
        public const int ENM_BATTLE_GUANDU_STATUS_START = 2;


        /// <summary>
        /// 官渡战斗结束
        /// </summary>
        public const int ENM_BATTLE_GUANDU_STATUS_END = 3;

        /// <summary>
        /// 官渡职业未定
        /// </summary>
        public const int ENM_GUANDU_BATTLE_JOB_NONE = 0;


        /// <summary>
        /// 司机
        /// </summary>
        public const int ENM_GUANDU_BATTLE_JOB_DRIVER = 1;


        /// <summary>
        /// 保镖
        /// </summary>
        public const int ENM_GUANDU_BATTLE_JOB_KEEPER = 2;


        /// <summary>
        /// 攻击手
        /// </summary>
        public const int ENM_GUANDU_BATTLE_JOB_ATTACKER = 3;


        /// <summary>
        /// 上限
        /// </summary>
        public const int ENM_GUANDU_BATTLE_JOB_MAX = 4;

        /// <summary>
        /// 换职随机
        /// </summary>
        public const int ENM_GUANDU_BATTLE_JOBCHG_RANDOM = 1;


        /// <summary>
        /// 换职死亡
        /// </summary>
        public const int ENM_GUANDU_BATTLE_JOBCHG_DEAD = 2;

        /// <summary>
        /// 战队状态default
        /// </summary>
        public const int ENM_GUANDU_TEAM_STATUS_DEFAULT = 0;


        /// <summary>
        /// 确认
        /// </summary>
        public const int ENM_GUANDU_TEAM_STATUS_CONFIRM = 1;


        /// <summary>
        /// 报名
        /// </summary>
        public const int ENM_GUANDU_TEAM_STATUS_SIGN_UP = 2;


        /// <summary>
        /// 超时
        /// </summary>
        public const int ENM_GUANDU_TEAM_STATUS_TIME_OUT = 3;

        /// <summary>
        /// 队员未确认
        /// </summary>
        public const int ENM_GUANDU_MEMBER_STATUS_NOT_CONFIRM = 0;


        /// <summary>
        /// 同意
        /// </summary>
        public const int ENM_GUANDU_MEMBER_STATUS_ACCEPT = 1;


        /// <summary>
        /// 拒绝
        /// </summary>
        public const int ENM_GUANDU_MEMBER_STATUS_NOT_ACCEPT = 2;

        /// <summary>
        /// 队伍的初始状态
        /// </summary>
        public const int ENM_GUANDU_BATTLE_STATUS_NOT_OPEN = 0;


        /// <summary>
        /// 队伍可以匹配
        /// </summary>
        public const int ENM_GUANDU_BATTLE_STATUS_OPEN = 1;


        /// <summary>
        /// 队伍匹配成功弹窗确认
        /// </summary>
        public const int ENM_GUANDU_BATTLE_STATUS_COMFIRM = 2;


        /// <summary>
        /// 队伍已报名
        /// </summary>
        public const int ENM_GUANDU_BATTLE_STATUS_SIGN_UP = 3;


        /// <summary>
        /// 队伍进入战斗场景
        /// </summary>
        public const int ENM_GUANDU_BATTLE_STATUS_IN_MATCH = 4;

        /// <summary>
        /// 无藏宝图
        /// </summary>
        public const int ENM_TREASURE_MAP_TYPE_NONE = 0;


        /// <summary>
        /// 银藏宝图
        /// </summary>
        public const int ENM_TREASURE_MAP_TYPE_SILVER = 41;


        /// <summary>
        /// 金藏宝图
        /// </summary>
        public const int ENM_TREASURE_MAP_TYPE_GOLD = 42;


        /// <summary>
        /// 钻藏宝图
        /// </summary>
        public const int ENM_TREASURE_MAP_TYPE_DIAMOND = 43;


        /// <summary>
        /// 史诗藏宝图
        /// </summary>
        public const int ENM_TREASURE_MAP_TYPE_EPIC = 44;

        /// <summary>
        /// 无事件
        /// </summary>
        public const int ENM_TREASURE_MAP_EVENT_TYPE_NONE = 0;


        /// <summary>
        /// 抽取奖励
        /// </summary>
        public const int ENM_TREASURE_MAP_EVENT_TYPE_LOTTERY = 1;


        /// <summary>
        /// 副本
        /// </summary>
        public const int ENM_TREASURE_MAP_EVENT_TYPE_PWORLD = 2;

        /// <summary>
        /// 无状态
        /// </summary>
        public const int ENM_TREASURE_MAP_STATUS_NONE = 0;


        /// <summary>
        /// 已获取寻宝位置
        /// </summary>
        public const int ENM_TREASURE_MAP_STATUS_GET_HUNT_POS = 1;


        /// <summary>
        /// 已获取（开始）寻宝特殊事件
        /// </summary>
        public const int ENM_TREASURE_MAP_STATUS_GET_MAP_EVENT = 2;

        /// <summary>
        /// 展示抽奖奖励
        /// </summary>
        public const int ENM_TREASURE_MAP_STATUS_SHOW_LOTTERY_AWARD = 3;
        /// <summary>
        /// 关闭招募
        /// </summary>
        public const int ENM_LEGION_RECRUIT_TYPE_OFF = 1;


        /// <summary>
        /// 开启招募
        /// </summary>
        public const int ENM_LEGION_RECRUIT_TYPE_ON = 2;


        /// <summary>
        /// 已申请
        /// </summary>
        public const int ENM_LEGION_RECRUIT_TYPE_APPLIED = 3;

        /// <summary>
        /// 同意
        /// </summary>
        public const int ENM_LEGION_ANSWER_ACCEPT = 0;


        /// <summary>
        /// 拒绝
        /// </summary>
        public const int ENM_LEGION_ANSWER_REFUSE = 1;

        /// <summary>
        /// 军团长
        /// </summary>
        public const int ENM_LEGION_POS_MASTER = 1;


        /// <summary>
        /// 家族长
        /// </summary>
        public const int ENM_LEGION_POS_FAMILY_MASTER = 2;


        /// <summary>
        /// 军团成员
        /// </summary>
        public const int ENM_LEGION_POS_MEMBER = 3;
        /// <summary>
        /// 城堡
        /// </summary>
        public const int ENM_SGZ_CITY_BUILD_TYPE_CASTLE = 1;


        /// <summary>
        /// 藏宝
        /// </summary>
        public const int ENM_SGZ_CITY_BUILD_TYPE_TREASURE = 2;


        /// <summary>
        /// 校场
        /// </summary>
        public const int ENM_SGZ_CITY_BUILD_TYPE_ARMY = 3;


        /// <summary>
        /// 金库
        /// </summary>
        public const int ENM_SGZ_CITY_BUILD_TYPE_GOLD = 4;


        /// <summary>
        /// 酒坊
        /// </summary>
        public const int ENM_SGZ_CITY_BUILD_TYPE_WINE = 5;

        /// <summary>
        /// 无效
        /// </summary>
        public const int ENM_BATTLE_SGZ_STATUS_INIT = 0;


        /// <summary>
        /// 准备
        /// </summary>
        public const int ENM_BATTLE_SGZ_STATUS_PREPARE = 1;


        /// <summary>
        /// 开始攻防
        /// </summary>
        public const int ENM_BATTLE_SGZ_STATUS_START = 2;


        /// <summary>
        /// 结束
        /// </summary>
        public const int ENM_BATTLE_SGZ_STATUS_END = 3;
        /// 神兵战斗类型
        /// <summary>
        /// 军团强抢战
        /// </summary>
        public const int ENM_SGZ_BATTLE_TYPE_LEGION_ROB = 1;


        /// <summary>
        /// 城池战
        /// </summary>
        public const int ENM_SGZ_BATTLE_TYPE_CITY = 2;
        /// 神兵王
        /// <summary>
        /// 无神兵王
        /// </summary>
        public const int ENM_SGZ_KING_ID_NONE = 0;


        /// <summary>
        /// 帝王
        /// </summary>
        public const int ENM_SGZ_KING_ID_EMPEROR = 1;


        /// <summary>
        /// 魏
        /// </summary>
        public const int ENM_SGZ_KING_ID_WEI = 2;


        /// <summary>
        /// 吴
        /// </summary>
        public const int ENM_SGZ_KING_ID_WU = 3;


        /// <summary>
        /// 蜀
        /// </summary>
        public const int ENM_SGZ_KING_ID_SHU = 4;
    }
}
