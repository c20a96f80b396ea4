/*
 * Lets the player pick a tax rate for each city from a fixed list of rate options and sends the
 * choices to the server. Start reads the city list and the rate options held by the country
 * system, builds one TaxInfo per city and passes each to AddTaxInfo. AddTaxInfo spawns a
 * CountryTaxUI row whose combo box writes the chosen option index back into that same TaxInfo.
 * OnClickOK first checks that no rate is chosen by more cities than its limit allows, then turns
 * each chosen index into its rate value and requests the change. A row, its taxInfoList entry and
 * its comboBoxIndex all share one position index.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CyteTia.Framework;
namespace CyteTia
{
    public class CountryChangeTaxUI : MonoBehaviour
    {
        public Transform taxListRoot;

        /// <summary>
        /// Each spawned row comes from this prefab, and AddTaxInfo reads a CountryTaxUI component
        /// from it with GetComponent.
        /// </summary>
        public GameObject taxUIPrefab;
        /// <summary>
        /// One entry per city, in the order Start reads them; entry i belongs to
        /// countryTaxUIList[i], and that row edits it in place.
        /// </summary>
        List<TaxInfo> taxInfoList = new List<TaxInfo>();
        List<CountryTaxUI> countryTaxUIList = new List<CountryTaxUI>();
        // Use this for initialization
        void Start()
        {
            IGameTextManager gameTextMgr = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
            var countrySys = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
            // If the country system, its tax data or the text manager is missing, no rows are
            // built and the window stays empty.
            if (countrySys != null && countrySys.cityTaxRate != null && gameTextMgr != null)
            {
                // The loops are bounded by the counts iCityNum and iTaxNum, not by the array
                // sizes.
                for (int i = 0; i < countrySys.cityTaxRate.iCityNum; i++)
                {
                    TaxInfo taxInfo = new TaxInfo();
                    net.CityTaxData data = countrySys.cityTaxRate.astCityTaxData[i];
                    var sceneSys = (ISceneMgr)GameKernel.Get(EServiceType.SceneMgr);
                    taxInfo.name = sceneSys.GetSceneNameByMapID(data.iMapID);
                    taxInfo.id = data.iMapID;
                    // Every city gets the same option list, copied from the shared astTaxRateLimit
                    // table, so option i means the same rate in every row.
                    for (int j = 0; j < countrySys.cityTaxRate.iTaxNum; j++)
                    {
                        net.TaxRateLimit limitData = countrySys.cityTaxRate.astTaxRateLimit[j];
                        taxInfo.taxList.Add(limitData.iTaxRate);
                    }
                    // Maps the city's current rate to its option position. A rate that is not in
                    // the table gives -1, and OnClickOK then falls back to the city's current
                    // rate.
                    taxInfo.curSelectIndex = FindIndex(data.iTaxRate, countrySys.cityTaxRate);
                    AddTaxInfo(taxInfo);
                }
            }
        }

        /// <summary>
        /// 根据税率查找comboBox的索引
        /// </summary>
        /// <param name="rate"></param>
        /// <param name="cityTaxRate"></param>
        /// <returns></returns>
        int FindIndex(int rate, net.CSResCityTaxRate cityTaxRate)
        {
            for (int i = 0; i < cityTaxRate.iTaxNum; i++)
            {
                if (cityTaxRate.astTaxRateLimit[i].iTaxRate == rate)
                {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// The row is spawned, wired to this window's handlers and given the current list length as
        /// its comboBoxIndex before it is added. The first row therefore gets 0, and each row's
        /// index equals its position in both lists.
        /// </summary>
        public void AddTaxInfo(TaxInfo info)
        {
            taxInfoList.Add(info);
            var subUI = Instantiate(taxUIPrefab) as GameObject;
            subUI.transform.SetParent(taxListRoot, false);
            CountryTaxUI countryTaxUI = subUI.GetComponent<CountryTaxUI>();
            countryTaxUI.OnClickDownListEvent += OnClickDownList;
            countryTaxUI.OnSelectChangedEvent += OnSelectChangedEvent;
            countryTaxUI.comboBoxIndex = countryTaxUIList.Count;
            countryTaxUI.Init(info);
            countryTaxUIList.Add(countryTaxUI);
        }

        public void OnSelectChangedEvent(int index)
        {
        }

        void CheckTaxRateLimit(int index)
        {
            var countrySys = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
            for (int i = 0; i < countryTaxUIList[index].comboBox.ButtonList.Length; i++)
            {
                countryTaxUIList[index].comboBox.ButtonList[i].gameObject.SetActive(true);
                int count = 0;
                for (int j = 0; j < taxInfoList.Count; j++)
                {
                    //屏蔽当前索引的所有税
                    if (j == index)
                    {
                        continue;
                    }
                    int value = taxInfoList[j].taxList[taxInfoList[j].curSelectIndex];
                    //比较，如果已经选择的跟当前列表的匹配，那么这个列表在刷新Combox的时候需要隐藏按钮
                    if (taxInfoList[j].taxList[i] == value)
                    {
                        count++;
                    }
                }
                net.TaxRateLimit limitData = countrySys.cityTaxRate.astTaxRateLimit[i];
                if (count>=limitData.iLimitNum)
                {
                    countryTaxUIList[index].comboBox.ButtonList[i].gameObject.SetActive(false);
                }
            }
        }


        /// <summary>
        /// A row calls this whenever its drop-down is shown or hidden. The mask panel of every
        /// other row is turned off, so only the row that raised the event keeps its own.
        /// </summary>
        public void OnClickDownList(int index)
        {
            for (int i = 0; i < countryTaxUIList.Count; i++)
            {
                if (countryTaxUIList[i].comboBoxIndex != index)
                {
                    countryTaxUIList[i].comboBox.MaskPanel.SetActive(false);
                }
            }
        }

        /// <summary>
        /// 点击关闭按钮
        /// </summary>
        public void OnClickClose()
        {
            // Closes without sending anything; the selections exist only in taxInfoList and are
            // lost.
            var uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_CountryChangeTaxUI);
            }
        }

        /// <summary>
        /// Reads a city's rate as the server last reported it, matching on map ID. It returns -1
        /// when there is no tax data or the city is not listed, and OnClickOK then leaves that city
        /// out of the request.
        /// </summary>
        int CurrentTaxRate(ICountrySys countrySys, TaxInfo info)
        {
            if (countrySys.cityTaxRate == null)
            {
                return -1;
            }
            for (int k = 0; k < countrySys.cityTaxRate.iCityNum; k++)
            {
                if (countrySys.cityTaxRate.astCityTaxData[k].iMapID == info.id)
                {
                    return countrySys.cityTaxRate.astCityTaxData[k].iTaxRate;
                }
            }
            return -1;
        }

        /// <summary>
        /// For each rate option, counts the cities whose chosen rate equals it. It fails on the
        /// first option whose count exceeds iLimitNum and shows a message with that rate and limit
        /// in custom slots 1 and 2. Reaching the limit exactly is allowed: with a limit of 2 for
        /// rate 10, two cities at 10 pass and a third fails.
        /// </summary>
        bool CheckLimit()
        {
            var countrySys = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
            for (int i = 0; i < countrySys.cityTaxRate.astTaxRateLimit.Length; i++)
            {
                int count = 0;
                for (int j = 0; j < taxInfoList.Count; j++)
                {
                    // Cities with no chosen option are skipped, so they count toward no limit.
                    if (taxInfoList[j].curSelectIndex < 0)
                    {
                        continue;
                    }
                    int value = taxInfoList[j].taxList[taxInfoList[j].curSelectIndex];
                    //比较，如果已经选择的跟当前列表的匹配，那么计数器++
                    if (value == countrySys.cityTaxRate.astTaxRateLimit[i].iTaxRate )
                    {
                        count++;
                    }
                }
                if (count > countrySys.cityTaxRate.astTaxRateLimit[i].iLimitNum)
                {
                    IGameTextManager gameTextMgr = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                    gameTextMgr.SetCustomStringData(1, countrySys.cityTaxRate.astTaxRateLimit[i].iTaxRate.ToString());
                    gameTextMgr.SetCustomStringData(2, countrySys.cityTaxRate.astTaxRateLimit[i].iLimitNum.ToString());
                    gameTextMgr.ShowGameText(ENMGameTextID.TEXTID_TAX_LIMIT_COUNTRY);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 点击确认按钮
        /// </summary>
        public void OnClickOK()
        { 
                // When a limit is exceeded, nothing is sent and the window stays open so the
                // player can change the choices.
                if (!CheckLimit())
                {
                    return;
                }
                var countrySys = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
                if (countrySys != null)
                {

                    List<net.CityTaxData> cityList = new List<net.CityTaxData>();
                    for (int i = 0; i < taxInfoList.Count; i++)
                    {
                        net.CityTaxData data = new net.CityTaxData();
                        data.iMapID = taxInfoList[i].id;
                        // The rate sent is the value behind the chosen option, not the option
                        // index; a city with no chosen option keeps its current rate.
                        if (taxInfoList[i].curSelectIndex >= 0)
                        {
                            data.iTaxRate = taxInfoList[i].taxList[taxInfoList[i].curSelectIndex];
                        }
                        else
                        {
                            int currentRate = CurrentTaxRate(countrySys, taxInfoList[i]);
                            if (currentRate < 0)
                            {
                                // A city with neither a chosen option nor a known current rate is
                                // dropped from the request rather than sent with a made-up rate.
                                continue;
                            }
                            data.iTaxRate = currentRate;
                        }
                        cityList.Add(data);
                    }
                    countrySys.ReqModifyTaxRate(cityList);
                }
                // The window closes after the request, and it also closes when the country system
                // is missing and nothing was sent.
                var uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
                if (uiSys != null)
                {
                    uiSys.DestroyUI(UIID.UIID_CountryChangeTaxUI);
                }
        }
    }
}
