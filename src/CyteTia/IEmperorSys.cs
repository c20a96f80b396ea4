/*
 * Declares the emperor battle contract. It has five events for battle start and end, appearances
 * and war-button state, and read-only properties for stage, timers, side, tax and war history.
 * Request and UI methods cover bidding, entering battle, the carriage command and tax changes.
 * Every property has only a getter, so callers cannot change battle state through this interface.
 */
using System;
using System.Collections.Generic;
using net;

namespace CyteTia
{
    public interface IEmperorSys
    {
        #region events
        event Action m_OnEmperorBattleStart;                //皇城战开启
        event Action m_OnDragonAppear;                      //飞龙出现
        event Action m_OnCarriageAppear;                    //龙辇出现
        event Action m_OnEmperorBattleEnd;                  //皇城战结束
        /// <summary>
        /// Unlike the other four events, this one passes a WarBtnStatus, so subscribers get the new
        /// state without a further call.
        /// </summary>
        event Action<WarBtnStatus> m_OnWarBtnStatusChanged;   //开始、结束战斗按钮状态发生变化
        #endregion

        #region properties
        bool hasBoardStatus { get; }
        bool isInEmperorWarTime { get; }
        bool isInEmperorWar { get; }
        CSEmperorResTaxRate emperorTaxRate { get; }    //天子课税
        /// <summary>
        /// Both timer properties are plain ints; their unit is not fixed by this declaration.
        /// </summary>
        int applyEndTime { get; }                      //报名结束倒计时时间
        int remainingBattleTime { get;}                //战斗剩余时间
        EnmEmpBatStage battleStage { get;}             //战斗阶段
        eEmperorAtkOrDef atkOrDef { get;}              //攻防战士
        string cmdHintInfo { get; }                    //命令提示信息
        WarInfoData foreCastWarInfo { get; }           //天子战简要信息
        List<WarInfoData> histroyWarInfo { get; }      //天子战历史信息
        #endregion

        #region method
        //打开公告面板（报名和历史查询名称）
        void OpenBoardUI(object para = null);

        //打开战斗情况面板
        void OpenBattleStatusUI();

        void CloseBattleStatusUI();

        //查询身份竞标
        void ReqCheckBidEmperor();

        //请求竞价天子
        void ReqBidEmperor(int bidPrice);

        //请求进入战场
        void ReqEnterBattle();

        //命令—御玺车
        void ReqSetYuXi(int carNO);

        //查询 课税税率
        void ReqEmperorTaxRate();

        //修改 课税税率
        void ReqModifyEmperorTaxRate(CountryTax[] countryTax);
        #endregion
    }
}
