using System.Collections.Generic;
using Xunit;

namespace CLIP.Tests
{
    public class JsonTests
    {
        [Fact]
        public void ParseGivesDictionariesAndLists()
        {
            var obj = (Dictionary<string, object>)fastJSON.JSON.Parse("{'a':{'b':[1,'x']}}".Replace("'", "\""));
            var list = (List<object>)((Dictionary<string, object>)obj["a"])["b"];
            Assert.Equal(1L, list[0]);
            Assert.Equal("x", list[1]);
        }
    }
}
