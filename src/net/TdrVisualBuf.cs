using System;
using System.Text;

namespace net
{
    /// <summary>
    /// Collects the readable text that the visualize methods print, one call after another.
    /// </summary>
    public class TdrVisualBuf
    {
        private StringBuilder visualBuf = new StringBuilder();

        public TdrError.ErrorType sprintf(string format, params object[] args)
        {
            visualBuf.AppendFormat(format, args);
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        public string getVisualBuf()
        {
            return visualBuf.ToString();
        }
    }
}
