/*
 * Checks the value wrappers of VelraRia.Protection. Each one must convert back to the value it was
 * built from. It must compare and test equal against both plain values and other wrappers, and
 * hash so that equal wrappers find each other in a HashSet.
 */
using System;
using System.Collections.Generic;
using VelraRia.Protection;
using Xunit;

// the plug-in keeps static state: its tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ProtectionTests
{
    [Fact]
    public void EachSecureTypeGivesBackItsValue()
    {
        Assert.True(new boolean(true));
        Assert.Equal(1.5f, (float)new float32(1.5f));
        Assert.Equal(-2.25, (double)new float64(-2.25));
        Assert.Equal('x', (char)new SecureInt8('x'));
        Assert.Equal((short)-300, (short)new SecureInt16((short)-300));
        Assert.Equal(-70000, (int)new SecureInt32(-70000));
        Assert.Equal(long.MinValue + 5, (long)new SecureInt64(long.MinValue + 5));
        // A wrapper built from another wrapper carries the same value, and ToString gives that
        // value's decimal text.
        Assert.Equal("-70000", new SecureInt32(new SecureInt32(-70000)).ToString());
        // A null wrapper passed to the constructor is expected to give zero, not an exception.
        Assert.Equal(0, (int)new SecureInt32((SecureInt32)null));
    }

    [Fact]
    public void ComparesAndEqualsThePrimitiveAndTheWrapper()
    {
        SecureInt32 five = new SecureInt32(5);
        Assert.Equal(0, five.CompareTo((object)5));
        Assert.Equal(-1, five.CompareTo(7));
        Assert.Equal(1, five.CompareTo((object)new SecureInt32(3)));
        // Null counts as below any wrapper, so comparing 5 with it gives 1.
        Assert.Equal(1, five.CompareTo(null));
        Assert.True(five.Equals((object)5) && five.Equals(new SecureInt32(5)) && five.Equals(5u));
        Assert.False(five.Equals((object)"5"));
        Assert.Equal(1, new boolean(true).CompareTo(false));
        Assert.Equal(0, new SecureInt8((sbyte)-1).CompareTo((object)(sbyte)-1));
        // As a ushort, 65535 has the same 16 bits as the short -1, and the two are expected to be
        // equal, so this equality follows the bit pattern, not the signed or unsigned number.
        Assert.True(new SecureInt16((ushort)65535).Equals((object)(short)-1));
        // A string is not a number, so CompareTo throws, where Equals above simply gave false for
        // "5".
        Assert.Throws<ArgumentException>(() => five.CompareTo("5"));
    }

    [Fact]
    public void EqualValuesMeetInAHashSet()
    {
        HashSet<object> set = new HashSet<object> { new boolean(true), new float32(1.5f), new float64(-2.25), new SecureInt8('x'), new SecureInt16((short)-300), new SecureInt32(5), new SecureInt64(7L) };
        object[] equals = { new boolean(true), new float32(1.5f), new float64(-2.25), new SecureInt8('x'), new SecureInt16((short)-300), new SecureInt32(5), new SecureInt64(7L) };
        // Each probe is a new instance, so Contains finds it only if GetHashCode and Equals follow
        // the stored value and not the reference.
        Assert.All(equals, value => Assert.True(set.Contains(value)));
    }
}
