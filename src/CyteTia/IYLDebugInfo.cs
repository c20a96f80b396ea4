/*
 * Produces debug text lines, with an event that carries the string list, a switch call and a query
 * for which content is shown.
 */
using System;
using System.Collections.Generic;

namespace CyteTia
{
    public interface IYLDebugInfo
    {
        event Action<List<string>> GenerateDebugString;
        List<string> GetDebugInfoString();

        void SwitchShowDebugStatus();
        eDebugInfoContentList GetShowDebugStatus();
    }
}
