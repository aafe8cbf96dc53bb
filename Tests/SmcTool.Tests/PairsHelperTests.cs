/*
 * Checks PairsHelper's text form of dictionaries. Each pair is written as key=value followed by
 * ';' and parses back equal. A last pair without its ';' is dropped, and a repeated key throws
 * ArgumentException.
 */
using System;
using System.Collections.Generic;
using Rennotia.Laser.Framework.SgmcSDK;
using Xunit;

namespace SmcTool.Tests
{
    public class PairsHelperTests
    {
        [Fact]
        public void PairsRoundTrip()
        {
            var pairs = new Dictionary<string, string> { { "Header", "Cnc" }, { "State", "G01 X=1" } };
            var text = PairsHelper.PairsToString(pairs);
            Assert.Equal("Header=Cnc;State=G01 X=1;", text);
            Assert.Equal(pairs, PairsHelper.PairsFromString(text));
        }

        [Fact]
        public void PairWithoutSemicolonIsDroppedAndRepeatedKeyThrows()
        {
            Assert.Equal(new Dictionary<string, string> { { "a", "1" } }, PairsHelper.PairsFromString("a=1;b=2"));
            Assert.Throws<ArgumentException>(() => PairsHelper.PairsFromString("a=1;a=2;"));
        }
    }
}
