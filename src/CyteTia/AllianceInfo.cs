/*
 * Plain data holders: AllyInfo keeps an allied country's ID, a state byte and an establish time,
 * and AllianceAnswerInfo pairs a target country ID with a result flag that starts false.
 */
using net;

namespace CyteTia {
    public class AllyInfo {
        public ENMCountryID m_AllyCountryId;
        public byte m_AllyState;
        public uint m_AllyEstablishTime;

        public AllyInfo() { }

        public AllyInfo(ENMCountryID allyCountryId, byte allyState, uint allyEstablishTime) {
            this.m_AllyCountryId = allyCountryId;
            this.m_AllyState = allyState;
            this.m_AllyEstablishTime = allyEstablishTime;
        }
    }

    /// <summary>
    /// 联盟请求响应记录
    /// </summary>
    public class AllianceAnswerInfo {
        public ENMCountryID tarCountryID = 0;
        public bool result = false;
    }
}
