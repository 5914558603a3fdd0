/*
 * Tests four helpers: string encryption with a password, a bounded stack that reports the elements
 * it drops, paging over a sequence, and a hash set that compares by content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MidaTra.RoleManagerTool;
using Xunit;

namespace RoleManagerTool.Tests
{
    public class UtilitiesTests
    {
        [Fact]
        public void EncryptDecryptRoundTripsAndRefusesAWrongPassword()
        {
            var secret = "project secret".Encrypt("pwd");
            Assert.NotEqual("project secret", secret);
            Assert.Equal("project secret", secret.Decrypt("pwd"));
            // Decrypting with another password must raise ArgumentException rather than return
            // garbage text.
            Assert.Throws<ArgumentException>(() => secret.Decrypt("other"));
        }

        [Fact]
        public void LimitedStackDropsTheDeepestElementPastItsBound()
        {
            var stack = new LimitedStack<int>(2);
            var dropped = new List<int>();
            stack.ElementDropped += (s, e) => dropped.Add(e);
            // With a bound of 2, the third push drops 1, the oldest element, and ToArray lists the
            // top first.
            stack.Push(1); stack.Push(2); stack.Push(3);
            Assert.Equal(new[] { 3, 2 }, stack.ToArray());
            Assert.Equal(new[] { 1 }, dropped);
        }

        [Fact]
        public void PagedEnumerableWalksPagesAndKnowsTheLast()
        {
            // Five items in pages of 2 give 3 pages: {1,2}, {3,4}, {5}.
            var paged = Enumerable.Range(1, 5).ToPaged(2);
            Assert.Equal(3, paged.PageCount);
            // The first PageDown shows page one, so a new paged sequence starts before the first
            // page.
            paged.PageDown();
            Assert.Equal(new[] { 1, 2 }, paged.CurrentPage);
            Assert.False(paged.IsLastPage);
            paged.LastPage();
            Assert.Equal(new[] { 5 }, paged.CurrentPage);
            Assert.True(paged.IsLastPage);
            paged.PageUp();
            Assert.Equal(new[] { 3, 4 }, paged.CurrentPage);
        }

        [Fact]
        public void ExtendedHashSetComparesByContentNotOrder()
        {
            var a = new ExtendedHashSet<string>(new[] { "x", "y" });
            // The duplicate "x" is dropped and order is ignored, so both sets hold {x, y} and must
            // also hash alike.
            var b = new ExtendedHashSet<string>(new[] { "y", "x", "x" });
            Assert.True(a.Equals(b));
            Assert.Equal(a.GetHashCode(), b.GetHashCode());
            b.Remove("x");
            Assert.False(a.Equals(b));
        }
    }
}
