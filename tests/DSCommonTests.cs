/*
 * Checks DSCommon's command-name and parameter-description lookups and its set-name check, with no
 * form involved.
 */
using Xunit;

namespace OblaRio.Tests
{
    public class DSCommonTests
    {
        [Fact]
        public void CommandNames()
        {
            // An unknown command gets an empty name in both languages.
            Assert.Equal("", DSCommon.GetCommand_JPName("plya"));
            Assert.Equal("", DSCommon.GetCommand_ENGName("plya"));
            Assert.Equal("ウェイト", DSCommon.GetCommand_JPName("wait"));
            Assert.Equal("Wait", DSCommon.GetCommand_ENGName("wait"));
        }

        [Fact]
        public void ParamDescriptionOnlyForParametersTheCommandHas()
        {
            Assert.Equal("待ち時間(ミリ秒): 500", DSCommon.GetParamDescription("wait", 2, "500"));
            Assert.Equal("Wait time(ms): 500", DSCommon.GetParamDescriptionENG("wait", 2, "500"));
            // Parameter 3 of wait has no description, and an empty value gives none either.
            Assert.Equal("", DSCommon.GetParamDescriptionENG("wait", 3, "1"));
            Assert.Equal("", DSCommon.GetParamDescription("wait", 2, ""));
        }

        [Fact]
        public void SetNamesByFuncSetRanges()
        {
            // aux0 to aux8, share1 to share8, local8 and tmr4 pass; one past those ends, other
            // names and a non-digit suffix fail.
            foreach (string name in new[] { "aux0", "aux8", "share1", "share8", "local8", "tmr4" })
                Assert.True(DSCommon.CheckSFValueName(name), name);
            foreach (string name in new[] { "aux9", "share0", "share9", "local9", "tmr5", "spd", "auxa" })
                Assert.False(DSCommon.CheckSFValueName(name), name);
        }
    }
}
