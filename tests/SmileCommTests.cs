/*
 * Checks SmileComm reply parsing and its CV calls on fresh instances. Each test feeds reply lines
 * to AnalyzeReceiveReply, then reads stored values through GetParam, which gives an empty string
 * for an unknown key.
 */
using System.Collections.Generic;
using Xunit;

namespace OblaRio.Tests
{
    public class SmileCommTests
    {
        [Fact]
        public void WhoReplyGivesPidAndFver()
        {
            var comm = new SmileComm();
            comm.AnalyzeReceiveReply(new List<string> { "PID,201", "FVER,1.05", "FIN" });

            Assert.Equal("201", comm.GetParam("PID"));
            Assert.Equal("1.05", comm.GetParam("FVER"));
            Assert.Equal("", comm.GetParam("DATAVER"));
        }

        [Fact]
        public void CvReplyLineGivesItsValueUpToFin()
        {
            var comm = new SmileComm();
            comm.AnalyzeReceiveReply(new List<string> { "PID,201", "FIN" });
            // The second reply replaces the earlier values, so PID comes back empty. CV29 keeps 6
            // because the line after FIN is not read.
            comm.AnalyzeReceiveReply(new List<string> { "CV29,6", "FIN", "CV29,9" });

            Assert.Equal("6", comm.GetParam("CV29"));
            Assert.Equal("", comm.GetParam("PID"));
        }

        [Fact]
        public void CvAccessWithoutPortFails()
        {
            var comm = new SmileComm();
            int value;

            // No port is opened here, so both calls fail.
            Assert.False(comm.ReadCV(1, out value));
            Assert.False(comm.WriteCV(1, 3));
        }
    }
}
