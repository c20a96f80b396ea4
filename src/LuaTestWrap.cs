/*
 * A test class holding instance and static 64-bit fields, with getValue overloads for UInt64,
 * Ylm_LuaInt64 and Ylm_LuaUInt64 arguments; every method ignores its argument and returns a fixed
 * value.
 */
using UnityEngine;
using CyteTia.LuaInterface;
using System;

public class LuaTestWrap
{
    public Ylm_LuaInt64 m_64;
    public UInt64 m_Test;
    public static Ylm_LuaInt64 s64;
    public static UInt64 s64Test;

    public LuaTestWrap()
    {

    }

    public  UInt64 getValue(UInt64 u64)
    {
        return 123;
    }

    public  Ylm_LuaInt64 getValue(Ylm_LuaInt64 u64)
    {
        return null;
    }

    public  UInt64 getValue(Ylm_LuaUInt64 u64)
    {
        return 0;
    }

    public static UInt64 getValueTest(UInt64 u64)
    {
        return 123;
    }
}
