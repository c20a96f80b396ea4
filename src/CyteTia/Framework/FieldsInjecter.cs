/*
 * Fills dependency members of an object from an IServiceLocator, using the InjectableInfo records
 * that InjectablesFinder reports for the object's runtime type. Members whose contract type
 * derives from MonoBehaviour are resolved as components on the target's own GameObject. Such a
 * component is added and injected recursively when it is absent. Every other member is looked up
 * by type in the locator and must resolve, or an exception is thrown. EmptyAction supplies a
 * shared no-op delegate.
 */
using System;
using UnityEngine;

namespace CyteTia.Framework
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    public class InjectAttribute : Attribute
    {
        public InjectAttribute()
        { }
    }

    public class FieldsInjecter
    {
        /// <summary>
        /// 将通过locator定位到的参数注入到需要参数的类型定义之中
        /// param name="locator">无需该参数是public的。对于通过[Inject]标记的需要参数的类型定义，将进行参数搜索与赋值。</param>
        /// </summary>
        public static void Inject(IServiceLocator locator, System.Object injectable)
        {
            // Null when the target is not a MonoBehaviour, and only then are component contracts
            // rejected below.
            MonoBehaviour injectableMono = injectable as MonoBehaviour;
            foreach (InjectableInfo info in InjectablesFinder.GetFieldAndPropertyInjectables(injectable.GetType()))
            {
                if (info.ContractType.IsSubclassOf(typeof(MonoBehaviour)))
                {
                    if (injectableMono == null)
                    {
                        throw new Exception("TypeError: monobehaviour can only be injected into another target monobehaviour");
                    }

                    // An existing component is reused as is and is not injected again. Only a
                    // component added here gets its own members filled, by the recursive call.
                    MonoBehaviour monoBehaviour = injectableMono.GetComponent(info.ContractType) as MonoBehaviour;
                    if (monoBehaviour == null)
                    {
                        monoBehaviour = injectableMono.gameObject.AddComponent(info.ContractType) as MonoBehaviour;
                        InjectMonoBehaviour(locator, monoBehaviour);
                    }
                    info.Setter(injectable, monoBehaviour);
                }
                else
                {
                    // The locator resolves by type, so the first bound service assignable to the
                    // contract type is the one injected.
                    object dependency = locator.GetService(info.ContractType);
                    if (dependency == null)
                    {
                        throw new Exception("TypeError: to inject target is not available in ServiceLocator");
                    }

                    info.Setter(injectable, dependency);
                }
            }
        }

        public static void InjectMonoBehaviour(IServiceLocator locator, MonoBehaviour monoBehaviour)
        {
            Inject(locator, monoBehaviour);
        }
    }

    /// <summary>
    /// Describes one injectable member: the type it needs and a setter taking (target, value).
    /// </summary>
    class InjectableInfo
    {
        public string SourceName;
        public Type ContractType;
        public Action<object, object> Setter;
    }

    public static class EmptyAction
    {
        public static readonly System.Action Empty = _Empty;

        private static void _Empty()
        {
        }
    }
}
