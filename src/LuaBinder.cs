/*
 * Registers a Lua wrapper class for a named type on demand, running each name's registration at
 * most once per process. Bind records the name in a shared list and appends the Wrap suffix. It
 * then dispatches to the matching class's Register method with the same state pointer. An
 * unmatched name returns false, while a null or already recorded name returns true with no work
 * done.
 */
using System;
using System.Collections.Generic;

public static class LuaBinder
{
    /// <summary>
    /// Holds the names passed to Bind so far, without the Wrap suffix. The list is static, so every
    /// caller and every state pointer share it for the life of the process.
    /// </summary>
    public static List<string> wrapList = new List<string>();

    /// <summary>
    /// Returns true when the type is registered now or was recorded earlier. Returns false only
    /// when the suffixed name reaches the default case; for example "Foo" becomes "FooWrap", which
    /// matches no label.
    /// </summary>
    public static bool Bind(IntPtr L, string type = null)
    {
        // A null type is treated as success with nothing registered, and the duplicate check keeps
        // Register from running twice for the same name.
        if (type == null || wrapList.Contains(type)) return true;
        // The name is stored before the lookup, so any later call with the same name, whether it
        // matched a case or not, stops at the check above and returns true.
        wrapList.Add(type);
        // Names map to wrapper classes by suffix, for example "Text" becomes "TextWrap".
        // Namespaced types use underscores, as in "CyteTia_GameApi".
        type += "Wrap";
        // Case labels must equal the suffixed string exactly, including letter case and
        // underscores; a wrapper class without a label here is never registered through Bind.
        switch (type)
        {
            case "ButtonWrap":
                ButtonWrap.Register(L);
                break;
            case "ComponentWrap":
                ComponentWrap.Register(L);
                break;
            case "GameObjectWrap":
                GameObjectWrap.Register(L);
                break;
            case "ImageWrap":
                ImageWrap.Register(L);
                break;
            case "InputFieldWrap":
                InputFieldWrap.Register(L);
                break;
            case "ObjectWrap":
                ObjectWrap.Register(L);
                break;
            case "RectTransformWrap":
                RectTransformWrap.Register(L);
                break;
            case "System_ObjectWrap":
                System_ObjectWrap.Register(L);
                break;
            case "TextWrap":
                TextWrap.Register(L);
                break;
            case "TextureWrap":
                TextureWrap.Register(L);
                break;
            case "TimeWrap":
                TimeWrap.Register(L);
                break;
            case "ToggleGroupWrap":
                ToggleGroupWrap.Register(L);
                break;
            case "ToggleWrap":
                ToggleWrap.Register(L);
                break;
            case "TransformWrap":
                TransformWrap.Register(L);
                break;
            case "CyteTia_BytesDecoderWrap":
                CyteTia_BytesDecoderWrap.Register(L);
                break;
            case "CyteTia_BytesEncoderWrap":
                CyteTia_BytesEncoderWrap.Register(L);
                break;
            case "CyteTia_EUICacheTypeWrap":
                CyteTia_EUICacheTypeWrap.Register(L);
                break;
            case "CyteTia_EUICloseTypeWrap":
                CyteTia_EUICloseTypeWrap.Register(L);
                break;
            case "CyteTia_EUIReleaseResourcesTypeWrap":
                CyteTia_EUIReleaseResourcesTypeWrap.Register(L);
                break;
            case "CyteTia_EUIRenderTypeWrap":
                CyteTia_EUIRenderTypeWrap.Register(L);
                break;
            case "CyteTia_GameApiWrap":
                CyteTia_GameApiWrap.Register(L);
                break;
            case "CyteTia_LuaBinLoaderWrap":
                CyteTia_LuaBinLoaderWrap.Register(L);
                break;
            case "CyteTia_LuaFastEventWrap":
                CyteTia_LuaFastEventWrap.Register(L);
                break;
            case "CyteTia_LuaHelperWrap":
                CyteTia_LuaHelperWrap.Register(L);
                break;
            case "CyteTia_LuaNetworkWrap":
                CyteTia_LuaNetworkWrap.Register(L);
                break;
            case "CyteTia_UGUIApiWrap":
                CyteTia_UGUIApiWrap.Register(L);
                break;
            case "CyteTia_UILayerWrap":
                CyteTia_UILayerWrap.Register(L);
                break;
            case "CyteTia_UI_UtlWrap":
                CyteTia_UI_UtlWrap.Register(L);
                break;
            case "CyteTia_enmLuaUGUICtrlEventWrap":
                CyteTia_enmLuaUGUICtrlEventWrap.Register(L);
                break;
            case "Calrinor_LuaInt64Wrap":
                Calrinor_LuaInt64Wrap.Register(L);
                break;
            case "Calrinor_LuaUInt64Wrap":
                Calrinor_LuaUInt64Wrap.Register(L);
                break;
            case "net_CSOneFriendInfoWrap":
                net_CSOneFriendInfoWrap.Register(L);
                break;
            // An unknown name registers nothing, and the caller gets false.
            default:
                return false;
        }
        return true;
    }
}
