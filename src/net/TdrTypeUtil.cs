namespace net
{
    public class TdrTypeUtil
    {
        /// <summary>
        /// Length of the string held in str: the bytes before the first zero, or all of them.
        /// </summary>
        public static int cstrlen(byte[] str)
        {
            if (null == str)
            {
                return 0;
            }
            int len = System.Array.IndexOf(str, (byte)0);
            return len < 0 ? str.Length : len;
        }

        public static int cstrlen(object str)
        {
            return cstrlen(str as byte[]);
        }
    }
}
