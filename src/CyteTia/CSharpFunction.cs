/*
 * Adapts Lua functions into strongly typed C# delegates, so a CSharpFunctionBase can be filled
 * either with ordinary C# code or with a script function. Each class pairs one delegate type with
 * one parameter count. The NoRet family covers zero to nine parameters and calls InvokeFuncEx,
 * discarding any result. The CSharpFunction family covers zero to eight parameters and returns the
 * R value that InvokeFunc yields. Both constructors pass their arguments to the base class, and
 * ReplaceByLuaFunction builds a closure over the Lua function and optional table, then installs it
 * through SetDelegate.
 */
using UnityEngine;
using System;

/// <summary>
/// 专门用来为委托赋值函数的封装类。目前仅用于Lua中。
/// </summary>
namespace CyteTia
{
    /// <summary>
    /// Parameterless wrapper with no result; the closure built below calls the Lua function with
    /// either the table alone or with nothing.
    /// </summary>
    public class NoRetCSharpFunction : CSharpFunctionBase
    {
        /// <summary>
        /// Wraps an existing C# delegate directly, so running it involves no Lua call.
        /// </summary>
        public NoRetCSharpFunction (NoRetCSharpDelegate func) : base (func)
        {
        }

        /// <summary>
        /// Lua entry point: the function and optional table go to the base constructor unchanged,
        /// and a null self means a plain call with no receiver.
        /// </summary>
        public NoRetCSharpFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null) : base (func, self)
        {
        }

        /// <summary>
        /// The lambda captures func and self, so the installed delegate holds references to both
        /// for as long as it lives.
        /// </summary>
        public override void ReplaceByLuaFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null)
        {
            // The null test runs on every invocation, not once here, but self is never reassigned,
            // so the same branch is taken each time.
            Delegate replacehandler = new NoRetCSharpDelegate (
                () => {
                    // With a table t, the Lua function receives t as its only argument, the same
                    // shape as t:f() in Lua; without one it receives no arguments.
                    if (self != null)
                        func.InvokeFuncEx (self);
                    else
                        func.InvokeFuncEx ();
                }
            );
            // SetDelegate gets an untyped Delegate, but the concrete NoRetCSharpDelegate type
            // created above fixes the signature it carries.
            SetDelegate (replacehandler);
        }
    }

    /// <summary>
    /// One-argument form; the generic parameter fixes only the delegate signature, and p1 is
    /// forwarded to InvokeFuncEx as given.
    /// </summary>
    public class NoRetCSharpFunction<T1> : CSharpFunctionBase
    {
        public NoRetCSharpFunction (NoRetCSharpDelegate<T1> func) : base (func)
        {
        }

        /// <summary>
        /// A null self leaves the parameter list exactly as the C# caller supplies it; a table adds
        /// one leading argument.
        /// </summary>
        public NoRetCSharpFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null) : base (func, self)
        {
        }

        public override void ReplaceByLuaFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null)
        {
            // Example: with self = t and p1 = 5, the Lua function is called as f(t, 5); with self
            // null it is called as f(5).
            Delegate replacehandler = new NoRetCSharpDelegate<T1> (
                (p1) => {
                    if (self != null)
                        func.InvokeFuncEx (self, p1);
                    else
                        func.InvokeFuncEx (p1);
                }
            );
            // The installed delegate has the one-parameter NoRetCSharpDelegate<T1> signature,
            // matching the typed constructor above.
            SetDelegate (replacehandler);
        }
    }

    /// <summary>
    /// Two-argument form; argument order is kept, so p1 and p2 reach Lua as the first and second
    /// parameters after any table.
    /// </summary>
    public class NoRetCSharpFunction<T1, T2> : CSharpFunctionBase
    {
        public NoRetCSharpFunction (NoRetCSharpDelegate<T1, T2> func) : base (func)
        {
        }

        public NoRetCSharpFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null) : base (func, self)
        {
        }

        public override void ReplaceByLuaFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null)
        {
            Delegate replacehandler = new NoRetCSharpDelegate<T1, T2> (
                (p1, p2) => {
                    // A table is prepended, shifting p1 and p2 to the second and third Lua
                    // parameters.
                    if (self != null)
                        func.InvokeFuncEx (self, p1, p2);
                    else
                        func.InvokeFuncEx (p1, p2);
                }
            );
            SetDelegate (replacehandler);
        }
    }

    /// <summary>
    /// Three-argument form of the same pattern; only the delegate type and the number of forwarded
    /// values differ.
    /// </summary>
    public class NoRetCSharpFunction<T1, T2, T3> : CSharpFunctionBase
    {
        public NoRetCSharpFunction (NoRetCSharpDelegate<T1, T2, T3> func) : base (func)
        {
        }

        public NoRetCSharpFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null) : base (func, self)
        {
        }

        public override void ReplaceByLuaFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null)
        {
            Delegate replacehandler = new NoRetCSharpDelegate<T1, T2, T3> (
                (p1, p2, p3) => {
                    // With a table, the Lua function receives four values: the table, then p1, p2
                    // and p3 in order.
                    if (self != null)
                        func.InvokeFuncEx (self, p1, p2, p3);
                    else
                        func.InvokeFuncEx (p1, p2, p3);
                }
            );
            SetDelegate (replacehandler);
        }
    }

    /// <summary>
    /// Four-argument form; the forwarded list grows by one per type parameter, and the optional
    /// table is the only extra.
    /// </summary>
    public class NoRetCSharpFunction<T1, T2, T3, T4> : CSharpFunctionBase
    {
        public NoRetCSharpFunction (NoRetCSharpDelegate<T1, T2, T3, T4> func) : base (func)
        {
        }

        public NoRetCSharpFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null) : base (func, self)
        {
        }

        public override void ReplaceByLuaFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null)
        {
            Delegate replacehandler = new NoRetCSharpDelegate<T1, T2, T3, T4> (
                (p1, p2, p3, p4) => {
                    // Example: self = t with arguments a, b, c, d calls f(t, a, b, c, d); a null
                    // self calls f(a, b, c, d).
                    if (self != null)
                        func.InvokeFuncEx (self, p1, p2, p3, p4);
                    else
                        func.InvokeFuncEx (p1, p2, p3, p4);
                }
            );
            SetDelegate (replacehandler);
        }
    }

    /// <summary>
    /// Five-argument form; the typed constructor bypasses Lua entirely, while the Lua constructor
    /// relies on the base class.
    /// </summary>
    public class NoRetCSharpFunction<T1, T2, T3, T4, T5> : CSharpFunctionBase
    {
        public NoRetCSharpFunction (NoRetCSharpDelegate<T1, T2, T3, T4, T5> func) : base (func)
        {
        }

        public NoRetCSharpFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null) : base (func, self)
        {
        }

        public override void ReplaceByLuaFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null)
        {
            Delegate replacehandler = new NoRetCSharpDelegate<T1, T2, T3, T4, T5> (
                (p1, p2, p3, p4, p5) => {
                    // With a table, five C# arguments become six Lua arguments; without one, the
                    // count stays at five.
                    if (self != null)
                        func.InvokeFuncEx (self, p1, p2, p3, p4, p5);
                    else
                        func.InvokeFuncEx (p1, p2, p3, p4, p5);
                }
            );
            SetDelegate (replacehandler);
        }
    }

    /// <summary>
    /// Six-argument form; like every NoRet variant, the Lua return values are not read here.
    /// </summary>
    public class NoRetCSharpFunction<T1, T2, T3, T4, T5, T6> : CSharpFunctionBase
    {
        public NoRetCSharpFunction (NoRetCSharpDelegate<T1, T2, T3, T4, T5, T6> func) : base (func)
        {
        }

        public NoRetCSharpFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null) : base (func, self)
        {
        }

        public override void ReplaceByLuaFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null)
        {
            Delegate replacehandler = new NoRetCSharpDelegate<T1, T2, T3, T4, T5, T6> (
                (p1, p2, p3, p4, p5, p6) => {
                    // The table check chooses between two InvokeFuncEx calls that differ only by
                    // the leading self argument.
                    if (self != null)
                        func.InvokeFuncEx (self, p1, p2, p3, p4, p5, p6);
                    else
                        func.InvokeFuncEx (p1, p2, p3, p4, p5, p6);
                }
            );
            SetDelegate (replacehandler);
        }
    }

    /// <summary>
    /// Seven-argument form; the delegate type passed to the typed constructor must have the same
    /// seven type parameters as the class.
    /// </summary>
    public class NoRetCSharpFunction<T1, T2, T3, T4, T5, T6, T7> : CSharpFunctionBase
    {
        public NoRetCSharpFunction (NoRetCSharpDelegate<T1, T2, T3, T4, T5, T6, T7> func) : base (func)
        {
        }

        public NoRetCSharpFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null) : base (func, self)
        {
        }

        public override void ReplaceByLuaFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null)
        {
            Delegate replacehandler = new NoRetCSharpDelegate<T1, T2, T3, T4, T5, T6, T7> (
                (p1, p2, p3, p4, p5, p6, p7) => {
                    // With self present, InvokeFuncEx receives eight values, the table followed by
                    // p1 to p7.
                    if (self != null)
                        func.InvokeFuncEx (self, p1, p2, p3, p4, p5, p6, p7);
                    else
                        func.InvokeFuncEx (p1, p2, p3, p4, p5, p6, p7);
                }
            );
            SetDelegate (replacehandler);
        }
    }

    /// <summary>
    /// Eight-argument form of the no-result wrapper.
    /// </summary>
    public class NoRetCSharpFunction<T1, T2, T3, T4, T5, T6, T7, T8> : CSharpFunctionBase
    {
        public NoRetCSharpFunction (NoRetCSharpDelegate<T1, T2, T3, T4, T5, T6, T7, T8> func) : base (func)
        {
        }

        public NoRetCSharpFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null) : base (func, self)
        {
        }

        public override void ReplaceByLuaFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null)
        {
            Delegate replacehandler = new NoRetCSharpDelegate<T1, T2, T3, T4, T5, T6, T7, T8> (
                (p1, p2, p3, p4, p5, p6, p7, p8) => {
                    // Example: with a table, p1 to p8 arrive in Lua as the second to ninth
                    // parameters; without one, as the first to eighth.
                    if (self != null)
                        func.InvokeFuncEx (self, p1, p2, p3, p4, p5, p6, p7, p8);
                    else
                        func.InvokeFuncEx (p1, p2, p3, p4, p5, p6, p7, p8);
                }
            );
            SetDelegate (replacehandler);
        }
    }

    /// <summary>
    /// Nine-argument form, the largest no-result wrapper here; with a table, the Lua function
    /// receives ten values.
    /// </summary>
    public class NoRetCSharpFunction<T1, T2, T3, T4, T5, T6, T7, T8, T9> : CSharpFunctionBase
    {
        public NoRetCSharpFunction (NoRetCSharpDelegate<T1, T2, T3, T4, T5, T6, T7, T8, T9> func) : base (func)
        {
        }

        public NoRetCSharpFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null) : base (func, self)
        {
        }

        public override void ReplaceByLuaFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null)
        {
            Delegate replacehandler = new NoRetCSharpDelegate<T1, T2, T3, T4, T5, T6, T7, T8, T9> (
                (p1, p2, p3, p4, p5, p6, p7, p8, p9) => {
                    // Prepending self keeps the table first, the usual position of a Lua method
                    // receiver.
                    if (self != null)
                        func.InvokeFuncEx (self, p1, p2, p3, p4, p5, p6, p7, p8, p9);
                    else
                        func.InvokeFuncEx (p1, p2, p3, p4, p5, p6, p7, p8, p9);
                }
            );
            SetDelegate (replacehandler);
        }
    }

    /// <summary>
    /// Parameterless form with a result; unlike the NoRet family it calls InvokeFunc, whose first
    /// type argument R is the expected result type.
    /// </summary>
    public class CSharpFunction<R> : CSharpFunctionBase
    {
        public CSharpFunction (CSharpDelegate < R> func) : base (func)
        {
        }

        public CSharpFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null) : base (func, self)
        {
        }

        public override void ReplaceByLuaFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null)
        {
            // Whatever InvokeFunc returns becomes the delegate's return value, so the caller
            // receives the Lua result typed as R.
            Delegate replacehandler = new CSharpDelegate< R> (
                () => {
                        // With a table t, the call is InvokeFunc<R, LuaTable>(t), naming the
                        // table's type as the first argument type; without one it is
                        // InvokeFunc<R>() with no arguments.
                        return self != null ? func.InvokeFunc<R, CyteTia.LuaInterface.LuaTable> ( self) : func.InvokeFunc<R> ();
                }
            );
            SetDelegate (replacehandler);
        }
    }

    /// <summary>
    /// One-argument form with a result; T1 is the argument type and R the result type, so R always
    /// comes first in the type list.
    /// </summary>
    public class CSharpFunction<R, T1> : CSharpFunctionBase
    {
        public CSharpFunction (CSharpDelegate< R, T1> func) : base (func)
        {
        }

        public CSharpFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null) : base (func, self)
        {
        }

        public override void ReplaceByLuaFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null)
        {
            Delegate replacehandler = new CSharpDelegate< R, T1> (
                (p1) => {
                        // Example: self = t and p1 = x gives InvokeFunc<R, LuaTable, T1>(t, x); a
                        // null self drops the table and its type, giving InvokeFunc<R, T1>(x).
                        return self != null ? func.InvokeFunc<R, CyteTia.LuaInterface.LuaTable, T1> ( self,p1 ) : func.InvokeFunc<R, T1> ( p1 );
                }
            );
            SetDelegate (replacehandler);
        }
    }

    /// <summary>
    /// Two-argument form with a result; the typed constructor stores a C# delegate directly, with
    /// no Lua involvement.
    /// </summary>
    public class CSharpFunction<R, T1, T2> : CSharpFunctionBase
    {
     public CSharpFunction (CSharpDelegate< R, T1, T2> func) : base (func)
        {
        }

        public CSharpFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null) : base (func, self)
        {
        }

        public override void ReplaceByLuaFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null)
        {
            Delegate replacehandler = new CSharpDelegate< R, T1, T2> (
                (p1, p2) => {
                        // The type arguments follow the runtime argument list one for one, so
                        // LuaTable is inserted exactly where self is inserted.
                        return self != null ? func.InvokeFunc<R, CyteTia.LuaInterface.LuaTable, T1, T2> ( self,p1, p2 ) : func.InvokeFunc<R, T1, T2> ( p1, p2 );
                }
            );
            SetDelegate (replacehandler);
        }
    }

    /// <summary>
    /// Three-argument form with a result, following the same pattern with one more parameter.
    /// </summary>
    public class CSharpFunction<R, T1, T2, T3> : CSharpFunctionBase
    {
        public CSharpFunction (CSharpDelegate< R, T1, T2, T3> func) : base (func)
        {
        }

        public CSharpFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null) : base (func, self)
        {
        }

        public override void ReplaceByLuaFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null)
        {
            Delegate replacehandler = new CSharpDelegate< R, T1, T2, T3> (
                (p1, p2, p3) => {
                        // With a table, the type list is R, LuaTable, T1, T2, T3 and four values
                        // are passed; without one it is R, T1, T2, T3 with three values.
                        return self != null ? func.InvokeFunc<R, CyteTia.LuaInterface.LuaTable, T1, T2, T3> ( self,p1, p2, p3 ) : func.InvokeFunc<R, T1, T2, T3> ( p1, p2, p3 );
                }
            );
            SetDelegate (replacehandler);
        }
    }

    /// <summary>
    /// Four-argument form with a result.
    /// </summary>
    public class CSharpFunction<R, T1, T2, T3, T4> : CSharpFunctionBase
    {
        public CSharpFunction (CSharpDelegate< R, T1, T2, T3, T4> func) : base (func)
        {
        }

        public CSharpFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null) : base (func, self)
        {
        }

        public override void ReplaceByLuaFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null)
        {
            Delegate replacehandler = new CSharpDelegate< R, T1, T2, T3, T4> (
                (p1, p2, p3, p4) => {
                        // The conditional expression yields R on both branches, so the result type
                        // is the same whether or not a table is used.
                        return self != null ? func.InvokeFunc<R, CyteTia.LuaInterface.LuaTable, T1, T2, T3, T4> ( self, p1, p2, p3, p4 ) : func.InvokeFunc<R, T1, T2, T3, T4> ( p1, p2, p3, p4 );
                }
            );
            SetDelegate (replacehandler);
        }
    }

    /// <summary>
    /// Five-argument form with a result; the installed delegate is a CSharpDelegate with the same
    /// type parameters as the class.
    /// </summary>
    public class CSharpFunction<R, T1, T2, T3, T4, T5> : CSharpFunctionBase
    {
        public CSharpFunction (CSharpDelegate< R, T1, T2, T3, T4, T5> func) : base (func)
        {
        }

        public CSharpFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null) : base (func, self)
        {
        }

        public override void ReplaceByLuaFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null)
        {
            Delegate replacehandler = new CSharpDelegate< R, T1, T2, T3, T4, T5> (
                (p1, p2, p3, p4, p5) => {
                        // With a table, six values reach Lua, and the type list has seven entries,
                        // counting R.
                        return self != null ? func.InvokeFunc<R, CyteTia.LuaInterface.LuaTable, T1, T2, T3, T4, T5> ( self, p1, p2, p3, p4, p5 ) : func.InvokeFunc<R, T1, T2, T3, T4, T5> ( p1, p2, p3, p4, p5 );
                }
            );
            SetDelegate (replacehandler);
        }
    }

    /// <summary>
    /// Six-argument form with a result.
    /// </summary>
    public class CSharpFunction<R, T1, T2, T3, T4, T5, T6> : CSharpFunctionBase
    {
        public CSharpFunction (CSharpDelegate< R, T1, T2, T3, T4, T5, T6> func) : base (func)
        {
        }

        public CSharpFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null) : base (func, self)
        {
        }

        public override void ReplaceByLuaFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null)
        {
            Delegate replacehandler = new CSharpDelegate< R, T1, T2, T3, T4, T5, T6> (
                (p1, p2, p3, p4, p5, p6) => {
                        // Example: with self = t, InvokeFunc receives t followed by p1 to p6; with
                        // a null self, only p1 to p6.
                        return self != null ? func.InvokeFunc<R, CyteTia.LuaInterface.LuaTable, T1, T2, T3, T4, T5, T6> ( self, p1, p2, p3, p4, p5, p6 ) : func.InvokeFunc<R, T1, T2, T3, T4, T5, T6> ( p1, p2, p3, p4, p5, p6 );
                }
            );
            SetDelegate (replacehandler);
        }
    }

    /// <summary>
    /// Seven-argument form with a result.
    /// </summary>
    public class CSharpFunction<R, T1, T2, T3, T4, T5, T6, T7> : CSharpFunctionBase
    {
        public CSharpFunction (CSharpDelegate< R, T1, T2, T3, T4, T5, T6, T7> func) : base (func)
        {
        }

        public CSharpFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null) : base (func, self)
        {
        }

        public override void ReplaceByLuaFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null)
        {
            Delegate replacehandler = new CSharpDelegate< R, T1, T2, T3, T4, T5, T6, T7> (
                (p1, p2, p3, p4, p5, p6, p7) => {
                        // Each branch names its own full type list, so changing a parameter type
                        // requires changing both calls together.
                        return self != null ? func.InvokeFunc<R, CyteTia.LuaInterface.LuaTable, T1, T2, T3, T4, T5, T6, T7> ( self, p1, p2, p3, p4, p5, p6, p7 ) : func.InvokeFunc<R, T1, T2, T3, T4, T5, T6, T7> ( p1, p2, p3, p4, p5, p6, p7 );
                }
            );
            SetDelegate (replacehandler);
        }
    }

    /// <summary>
    /// Eight-argument form, the largest returning wrapper here; with a table, the Lua function
    /// receives nine values and the call names ten type arguments.
    /// </summary>
    public class CSharpFunction<R, T1, T2, T3, T4, T5, T6, T7, T8> : CSharpFunctionBase
    {
        public CSharpFunction (CSharpDelegate< R, T1, T2, T3, T4, T5, T6, T7, T8> func) : base (func)
        {
        }

        public CSharpFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null) : base (func, self)
        {
        }

        public override void ReplaceByLuaFunction (CyteTia.LuaInterface.LuaFunction func, CyteTia.LuaInterface.LuaTable self = null)
        {
            Delegate replacehandler = new CSharpDelegate< R, T1, T2, T3, T4, T5, T6, T7, T8> (
                (p1, p2, p3, p4, p5, p6, p7, p8) => {
                        // Self is checked on each call and, when present, goes first as the
                        // LuaTable-typed argument before p1 to p8.
                        return self != null ? func.InvokeFunc<R, CyteTia.LuaInterface.LuaTable, T1, T2, T3, T4, T5, T6, T7, T8> ( self, p1, p2, p3, p4, p5, p6, p7, p8 ) : func.InvokeFunc<R, T1, T2, T3, T4, T5, T6, T7, T8> ( p1, p2, p3, p4, p5, p6, p7, p8 );
                }
            );
            // Installs the typed delegate, through which C# callers get the Lua result as R.
            SetDelegate (replacehandler);
        }
    }

}
