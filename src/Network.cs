/*
 * Exposes two process-wide statics: a pool of send packages, and one CSPKG whose body is prepared
 * once by reflection and then reused for packing and unpacking.
 */
using System;
using System.Reflection;
using CyteTia;
using net;

#region 给用户最直接的接口
////////////////////////////////////////////////////////////////

public class Network
{
    /// 发送消息包池
    public static CSPkgPool SendPkgPool = new CSPkgPool();
     //用于序列化反序列化，只是为了直接引用CSPKG来进行设置.
    public static CSPKG CSPkgInstance = GenerateCSPkg();

    ///反射调用CSMsgBody的construct_系列静态方法来构造消息体.
    private static CSPKG GenerateCSPkg()
    {
        CSPKG pkg = new CSPKG();
        
        CSMsgBody body = pkg.stBody;
        Type bodyType = typeof(CSMsgBody);
        object[] methodParams = new object[]{body};
        BindingFlags bindAttr = BindingFlags.NonPublic | BindingFlags.Static;
        // Invokes each non-public static CSMsgBody method whose name starts with construct_,
        // passing the same body to each. GetMethods returns them in no guaranteed order.
        foreach (MethodInfo method in bodyType.GetMethods(bindAttr))
        {
            if (!method.Name.StartsWith("construct_"))
            {
                continue;
            }
            
            method.Invoke(null, methodParams);
        }
        

        return pkg;
    }
}
#endregion
