namespace CyteTia
{
    public class ActorConstants
    {
        /// <summary>
        /// Currency kinds of an award, as enmClientMoneyType numbers them.
        /// </summary>
        public enum ECurrencyType
        {
            EMNT_SILVERMONEY = (int)enmClientMoneyType.Silver,
            EMNT_SILVERBIND = (int)enmClientMoneyType.BindSilver,
        }
    }
}
