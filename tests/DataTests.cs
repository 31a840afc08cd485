/*
 * Unit tests for the data side: AppSession.SetData must keep the caller's lists and stamp
 * LastUpdate, a user payload must deserialise, and the string helpers must hold at their edges.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Obsalin;
using Xunit;

namespace Obsalin.Tests
{
    public class DataTests
    {
        [Fact]
        public void SetDataKeepsTheCallersListsAndStampsTheUpdate()
        {
            // LastUpdate starts at MinValue so any stamp from SetData shows as a change.
            var session = new AppSession("demo", "7", new AppSettings()) { LastUpdate = DateTime.MinValue };
            var results = new List<Lead>();
            var logs = new List<Log>();
            session.SetData(results, logs);
            Assert.Same(results, session.Results);
            Assert.Same(logs, session.Logs);
            Assert.NotEqual(DateTime.MinValue, session.LastUpdate);
        }

        [Fact]
        public void AUserPayloadDeserialisesUnderData()
        {
            Assert.NotNull(JsonConvert.DeserializeObject<OlxUser>("{\"data\": {\"id\": 1}}").data);
        }

        [Fact]
        public void StringHelpersStaySafeAtTheEdges()
        {
            // Left and Right clamp n to 0..Length: 'ab'.Left(-1) takes Max(0, Min(-1, 2)) = 0
            // characters.
            Assert.Equal(new[] { "ab", "ab", "", "" }, new[] { "ab".Left(5), "ab".Right(5), "".Right(1), "ab".Left(-1) });
            Assert.Equal("b", "a(b)c".GetBetween("(", ")"));
            Assert.Equal("", "a(bc".GetBetween("(", ")"));
            // The first '(' sits at index 3 and no ')' follows it, so the result is empty.
            Assert.Equal("", "a)b(".GetBetween("(", ")"));
            Assert.Equal("ünï", "ünï".EncryptRSA("Obsalin.Tests").DecryptRSA("Obsalin.Tests"));
        }
    }
}
