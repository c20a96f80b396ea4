/*
 * Declares the ranking service: showing a ranking by type and scope, requesting descriptions and
 * paged data, and reading results back by type and scope, along with a type remapping table.
 */
using System;
using System.Collections.Generic;

namespace CyteTia
{
	public interface IRankingSystem
	{
		/// <summary>
		/// nRankingScope defaults to 1. RequestGetRankData takes the scope as a byte and asks for a
		/// page through 16-bit start index and count values.
		/// </summary>
		void DisplayRanking(int nRankingType, int nRankingScope = 1);
        void RequestGetRankDesc();
        void RequestGetRankData(uint uRankingType, byte byRankingScope, UInt16 uStartIndex, UInt16 uRequestNumber);

        int GetInitRankingType();
        int GetInitRankingScope();
        Dictionary<uint, RankingListDesc> GetRankingListDesc();
		Dictionary<int, uint> GetRankingTypeRemapping();
        RankingListData GetRankingListData(uint dwRankingType, byte byRankingScope);

		void ClearDisplayRankingType();
	}
}
