/*
 * Parses a JSON string once with MiniJSON and answers lookups by backslash-separated path, walking
 * dictionaries by key and lists by numeric index. The typed getters all go through GetItemByPath
 * and turn a missing or unreadable node into 0 or the type's default.
 */
using System.Collections.Generic;

public class JsonParse
{
    public JsonParse(string strJsonString)
    {
        // If Deserialize yields null, every path lookup returns null and the typed getters return
        // 0 or the default.
        mJsonObejct = MiniJSON.Json.Deserialize(strJsonString);
    }

    public string GetString()
    {
        return MiniJSON.Json.Serialize(mJsonObejct);
    }
    /// <summary>
    /// 根据路径获取。路径采用反斜杠分割
    /// </summary>
    public object GetItemByPath(string Path)
    {
        // A null or empty path returns the root itself. Each segment must meet a node whose type
        // is exactly Dictionary<string, object> or List<object>; any other node type stops the
        // walk with null. A missing key or an unusable index also yields null, and the remaining
        // segments are passed over. For {"a":[10,20]}, the path a\1 yields the second list
        // element.
        object obj = null;
        object tmpObj = mJsonObejct;
        if (null != tmpObj)
        {
            if (!string.IsNullOrEmpty(Path))
            {
                string[] _SubPath = Path.Split('\\');
                if (null != _SubPath)
                {
                    //依次寻找
                    for(int i = 0; i < _SubPath.Length; ++i)
                    {
                        if(null != tmpObj)
                        {
                            if (tmpObj.GetType() == typeof(Dictionary<string, object>))
                            {
                                var _dictioanry = tmpObj as Dictionary<string, object>;
                                tmpObj = null;
                                if (null == _dictioanry)
                                    break;
                                _dictioanry.TryGetValue(_SubPath[i], out tmpObj);
                                continue;
                            }
                            else if (tmpObj.GetType() == typeof(List<object>))
                            {
                                var _list = tmpObj as List<object>;
                                tmpObj = null;
                                if (null == _list)
                                    break;
                                int nIndex = 0;
                                // A non-numeric segment, or an index past the end of the list,
                                // gives null.
                                if (int.TryParse(_SubPath[i], out nIndex) && nIndex < _list.Count)
                                {
                                    tmpObj = _list[nIndex];
                                }
                            }
                            else
                            {
                                tmpObj = null;//格式错误，返回null
                                break;
                            }
                        }
                    }

                    obj = tmpObj;//只拿最终的
                }
            }
        }
        return tmpObj;
    }

    public uint GetItemByPathUint(string Path)
    {
        uint nRet = 0;
        object tmpObj = GetItemByPath(Path);
        if (tmpObj != null)
        {
            try
            {
                // Convert.ToUInt32 throws on negative, too large or non-numeric values; the catch
                // turns those into 0, the same result as a missing node.
                nRet = System.Convert.ToUInt32(tmpObj);
            }
            catch
            { 
            }
        }
        return nRet;
    }
    public T GetItemByPath<T>(string Path)
    {
        object tmpObj = GetItemByPath(Path);
        if(null != tmpObj)
        {
            // A direct cast: a boxed value unboxes only to its exact type, so a boxed long
            // requested as int throws InvalidCastException.
            return (T)tmpObj;
        }

        return default(T);
    }

    private object mJsonObejct;
}
