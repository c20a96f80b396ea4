/*
 * Wraps an iMSDKAdapter friend collection as ApolloPerson entries, one per friend, in list order.
 */
using Apollo;
using System.Collections.Generic;

namespace ApolloHelper
{
    public class ApolloRelation
    {
        public Apollo.ApolloResult Result;
        public string Desc;
        public List<ApolloPerson> Persons;
        public string ExtInfo;

        /// <summary>
        /// Result is always Success; Desc and ExtInfo are never assigned and stay null.
        /// </summary>
        public ApolloRelation(iMSDKAdapter.IMSDKRelationCollection msdkInfo)
        {
            Result = ApolloResult.Success;
            
            Persons = new List<ApolloPerson>();
            for (int i = 0; i < msdkInfo.FriendList.Count; ++i)
            {
                Persons.Add(new ApolloPerson(msdkInfo.FriendList[i]));
            }
        }
    };
}
