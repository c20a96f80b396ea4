/*
 * Lists the SDK integrations the adapter can use, and message formats (text, link, image), each
 * offered plain or as a dialog.
 */
using UnityEngine;
using Apollo;

namespace iMSDKAdapter
{
    /// <summary>
    /// SDK类型
    /// </summary>
    public enum IMSDKType
    {
        Original,
        Link,
        App37Wan,
        GMei,
        Feiliu,
        Garena,
        Toy,
        Efun,
        MTO,
        Stove,
        VNG_VNM,
        VNG_THA,
        LD,
        IMSDK,
    }

    public enum ApolloMessageType
    {
        TEXT = 0,
        TEXT_DIALOG = 1,
        LINK = 2,
        LINK_DIALOG = 3,
        IMAGE = 4,
        IMAGE_DIALOG = 5,
    }
}
