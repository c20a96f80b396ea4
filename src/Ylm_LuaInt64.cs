/*
 * Two mutable wrappers, one for an unsigned and one for a signed 64-bit integer. Each can be
 * assigned from a 64-bit value, a 32-bit number or a string, and offers decimal text output and
 * 32-bit truncation. ET/GT/LT compare against an int or against either wrapper, and OP arithmetic
 * returns a new wrapper. Mixed-sign comparisons test the sign first, so no cast turns a negative
 * into a huge unsigned value.
 */
using System;

public class Ylm_LuaUInt64
{
    private UInt64 m_u64;

    [CyteTia.NoToLua]
    public Ylm_LuaUInt64(UInt64 u64in)
    {
        m_u64 = u64in;
    }

    public Ylm_LuaUInt64()
    {
        m_u64 = 0;
    }

    public void Assign(UInt64 u64in)
    {
        m_u64 = u64in;
    }

    /// <summary>
    /// The 32-bit input is widened, so the stored value lies in 0 to 4294967295.
    /// </summary>
    public void AssignLuaNumber(UInt32 u32in)
    {
        m_u64 = u32in;
    }

    public void AssignByString(string ull)
    {
        // UInt64.Parse throws on null, non-numeric or out-of-range text such as "-1", and the
        // stored value is then left unchanged.
        m_u64 = UInt64.Parse(ull);
    }

    public string tostring()
    {
        return m_u64.ToString();
    }

    [CyteTia.NoToLua]
    public UInt64 getValue()
    {
        return m_u64;
    }

    public UInt32 getValue32()
    {
        // Keeps the low 32 bits, so 4294967297 becomes 1.
        return (UInt32)m_u64;
    }

    public bool ET(int num)
    {
        // A negative int never equals an unsigned value. The Int64 cast turns values above
        // Int64.MaxValue negative, so those also compare unequal to any non-negative num.
        if (num < 0)
            return false;
        return (Int64)m_u64 == num;
    }

    public bool GT(int num)
    {
        // Any unsigned value, zero included, is greater than a negative int.
        if (num < 0)
            return true;
        return m_u64 > (UInt64)num;
    }

    public bool LT(int num)
    {
        if (num < 0)
            return false;
        return m_u64 < (UInt64)num;
    }

    public bool ET(Ylm_LuaUInt64 u64)
    {
        return m_u64 == u64.getValue();
    }

    public bool GT(Ylm_LuaUInt64 u64)
    {
        return m_u64 > u64.getValue();
    }

    public bool LT(Ylm_LuaUInt64 u64)
    {
        return m_u64 < u64.getValue();
    }

    /// <summary>
    /// Uses the same sign handling as the int overloads, applied to the wrapped signed value.
    /// </summary>
    public bool ET(Ylm_LuaInt64 i64)
    {
        if (i64.getValue() < 0)
            return false;
        return (Int64)m_u64 == i64.getValue();
    }

    public bool GT(Ylm_LuaInt64 i64)
    {
        if (i64.getValue() < 0)
            return true;
        return m_u64 > (UInt64)i64.getValue();
    }

    public bool LT(Ylm_LuaInt64 i64)
    {
        if (i64.getValue() < 0)
            return false;
        return m_u64 < (UInt64)i64.getValue();
    }

    /// <summary>
    /// Type 1 adds, 2 subtracts, 3 multiplies and 4 divides, while any other code returns this same
    /// instance rather than a copy. In an unchecked context results wrap, so 3 - 5 gives
    /// 18446744073709551614, and type 4 with a zero divisor throws DivideByZeroException.
    /// </summary>
    public Ylm_LuaUInt64 OP(Ylm_LuaUInt64 operWith, byte type)
    {
        if (1 == type)
            return new Ylm_LuaUInt64(m_u64 + operWith.getValue());
        if (2 == type)
            return new Ylm_LuaUInt64(m_u64 - operWith.getValue());
        if (3 == type)
            return new Ylm_LuaUInt64(m_u64 * operWith.getValue());
        if (4 == type)
            return new Ylm_LuaUInt64(m_u64 / operWith.getValue());
        return this;
    }

    /// <summary>
    /// Same codes and wrapping as the overload above, with a plain UInt64 operand.
    /// </summary>
    public Ylm_LuaUInt64 OP(UInt64 operWith, byte type)
    {
        if (1 == type)
            return new Ylm_LuaUInt64(m_u64 + operWith);
        if (2 == type)
            return new Ylm_LuaUInt64(m_u64 - operWith);
        if (3 == type)
            return new Ylm_LuaUInt64(m_u64 * operWith);
        if (4 == type)
            return new Ylm_LuaUInt64(m_u64 / operWith);
        return this;
    } 
}

public class Ylm_LuaInt64
{
    private Int64 m_i64;

    [CyteTia.NoToLua()]
    public Ylm_LuaInt64(Int64 i64in)
    {
        m_i64 = i64in;
    }

    public Ylm_LuaInt64()
    {
        m_i64 = 0;
    }

    public void Assign(Int64 i64in)
    {
        m_i64 = i64in;
    }

    public void AssignLuaNumber(Int32 i32in)
    {
        m_i64 = i32in;
    }

    public void AssignByString(string ull)
    {
        m_i64 = Int64.Parse(ull);
    }

    public string tostring()
    {
        return m_i64.ToString();
    }

    [CyteTia.NoToLua()]
    public Int64 getValue()
    {
        return m_i64;
    }

    public Int32 getValue32()
    {
        // Keeps the low 32 bits as a signed value, so 2147483648 becomes -2147483648.
        return (Int32)m_i64;
    }

    /// <summary>
    /// Both sides are signed, so these int overloads compare directly, negative values included.
    /// </summary>
    public bool ET(int num)
    {
        return m_i64 == num;
    }

    public bool GT(int num)
    {
        return m_i64 > num;
    }

    public bool LT(int num)
    {
        return m_i64 < num;
    }

    public bool ET(Ylm_LuaUInt64 u64)
    {
        // A negative value never equals an unsigned one. Beyond that, an unsigned value above
        // Int64.MaxValue turns negative when cast and cannot match.
        if (m_i64 < 0)
            return false;
        return m_i64 == (Int64)u64.getValue();
    }

    public bool GT(Ylm_LuaUInt64 u64)
    {
        // A negative value is never greater than any unsigned value, and is always less than one.
        if (m_i64 < 0)
            return false;
        return (UInt64)m_i64 > u64.getValue();
    }

    public bool LT(Ylm_LuaUInt64 u64)
    {
        if (m_i64 < 0)
            return true;
        return (UInt64)m_i64 < u64.getValue();
    }

    public bool ET(Ylm_LuaInt64 i64)
    {
        return m_i64 == i64.getValue();
    }

    public bool GT(Ylm_LuaInt64 i64)
    {
        return m_i64 > i64.getValue();
    }

    public bool LT(Ylm_LuaInt64 i64)
    {
        return m_i64 < i64.getValue();
    }

    /// <summary>
    /// Uses the same codes as the unsigned OP: 1 adds, 2 subtracts, 3 multiplies, 4 divides, and
    /// other codes return this. A zero divisor throws DivideByZeroException, and Int64.MinValue
    /// divided by -1 throws OverflowException.
    /// </summary>
    public Ylm_LuaInt64 OP(Ylm_LuaInt64 operWith, byte type)
    {
        if (1 == type)
            return new Ylm_LuaInt64(m_i64 + operWith.getValue());
        if (2 == type)
            return new Ylm_LuaInt64(m_i64 - operWith.getValue());
        if (3 == type)
            return new Ylm_LuaInt64(m_i64 * operWith.getValue());
        if (4 == type)
            return new Ylm_LuaInt64(m_i64 / operWith.getValue());
        return this;
    }

    public Ylm_LuaInt64 OP(int operWith, byte type)
    {
        if (1 == type)
            return new Ylm_LuaInt64(m_i64 + operWith);
        if (2 == type)
            return new Ylm_LuaInt64(m_i64 - operWith);
        if (3 == type)
            return new Ylm_LuaInt64(m_i64 * operWith);
        if (4 == type)
            return new Ylm_LuaInt64(m_i64 / operWith);
        return this;
    }
}
