/*
 * Reflection helpers for JSON mapping, with per-type caches kept in static dictionaries for the
 * life of the process. GetInfo lists the public instance fields marked with JsonProp on a
 * JsonSerializable object. InstantiateType builds a JsonSerializable type through its
 * single-object constructor. Other types get an empty list or null and are never cached.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Tencent.iMSDK
{
	//解析Json的反射类，为了优化效率，会缓存第一次解析过的ConstructorInfo和FieldInfo，唯一可能有问
	//题的地方是如果参数类型匹配，但实例化的类型使用了Mixin，是无法捕获的，这个问题暂时无法解决
	public class JsonInfo {
		/// <summary>
		/// Every later GetInfo for a type returns the same list instance, so a caller that edits it
		/// changes the cache.
		/// </summary>
		static Dictionary <System.Type,LinkedList<FieldInfo>> jsonFields = 
			new Dictionary<System.Type, LinkedList<FieldInfo>> ();
		static Dictionary <System.Type,ConstructorInfo > constructors =
			new Dictionary<System.Type, ConstructorInfo> ();

		public static LinkedList<FieldInfo> GetInfo (object target)
		{
			System.Type type = target.GetType ();

			if (! typeof (JsonSerializable).IsAssignableFrom (type)) {
				// A new empty list is returned on each call for such types, and nothing is cached.
				return new LinkedList<FieldInfo> ();
			}

			if (jsonFields.ContainsKey (type)) {
				return jsonFields [type];
			}

			LinkedList<FieldInfo> result = new LinkedList<FieldInfo> ();

			foreach (FieldInfo info in type.GetFields(BindingFlags.Public | BindingFlags.Instance)) {
				if (info.IsPublic) {
					object[] jsonPropAttrs = info.GetCustomAttributes (typeof(JsonProp), true);
					if (jsonPropAttrs != null && jsonPropAttrs.Length >= 1) {
						result.AddLast (new LinkedListNode<FieldInfo> (info));
					}
				}
			}

			jsonFields [type] = result;

			return result;
		}

		public static object InstantiateType (Type type, object value)
		{
			if (!typeof(JsonSerializable).IsAssignableFrom(type))
			{
				return null;
			}
			
			if (constructors.ContainsKey (type)) {
				// The value is passed as the constructor's one argument.
				return constructors[type].Invoke(new object[]{value});
			}

			ConstructorInfo info = type.GetConstructor(new Type[]{typeof(System.Object)});
			if (info == null) {
				return null;
			}

			// Only constructors that were found are cached, so a type without one is looked up
			// again on every call.
			constructors [type] = info;

			return info.Invoke(new object[]{value});
		}
	}
}
