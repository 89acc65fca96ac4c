/*
 * Checks that MMMessageSystem delivers a cast only to listeners of the named group, and that a
 * blocked group drops its casts until the block is removed.
 */
using System.Collections.Generic;
using MMLib;
using Xunit;

namespace Game.Tests
{
    public class MessageSystemTests
    {
        [Fact]
        public void CastReachesItsGroupOnlyAndBlockedGroupDropsIt()
        {
            var system = new MMMessageSystem();
            var got = new List<int>();
            system.AddListener((s, e) => got.Add(e.MsgId), "Logic2UI");
            system.AddListener((s, e) => got.Add(-e.MsgId), "UI2UI");

            system.CastEvent(7, "Logic2UI");
            system.AddBlockGroup("Logic2UI");
            system.CastEvent(8, "Logic2UI");
            system.RemoveBlockGroup("Logic2UI");
            system.CastEvent(9, "Logic2UI");

            // Only the Logic2UI listener adds positive ids: 7 before the block and 9 after it,
            // with 8 dropped while blocked.
            Assert.Equal(new[] { 7, 9 }, got);
        }
    }
}
