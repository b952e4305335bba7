/*
 * Checks two model behaviours: AppSession.SetData keeps the lists it is given, and OlxUser maps a
 * JSON profile response onto its data member through Newtonsoft.Json.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Xunit;

namespace Obsalin.Tests
{
    public class ModelTests
    {
        [Fact]
        public void SetDataPutsTheCallersListsInPlace()
        {
            var session = new AppSession("yalwa", "yalwa.com", new AppSettings()) { LastUpdate = DateTime.MinValue };
            var results = new List<Lead>();
            var logs = new List<Log>();

            // The list is filled only after SetData, so a count of one proves the session holds
            // the caller's list itself rather than a copy; SetData also stamps LastUpdate.
            session.SetData(results, logs);
            results.Add(new Lead());

            Assert.Same(results, session.Results);
            Assert.Same(logs, session.Logs);
            Assert.Single(session.Results);
            Assert.NotEqual(DateTime.MinValue, session.LastUpdate);
        }

        [Fact]
        public void OlxUserReadsAProfileResponse()
        {
            // Two empty image objects give an array of length two, and an empty showroom_address
            // object still yields a non-null value.
            var json = @"{""data"": {""id"": 42, ""name"": ""Budi"", ""phone"": ""+62812"", ""has_phone"": true,
                ""is_business"": true, ""images"": [{}, {}], ""showroom_address"": {}}}";

            var user = JsonConvert.DeserializeObject<OlxUser>(json);

            Assert.Equal(42, user.data.id);
            Assert.Equal("Budi", user.data.name);
            Assert.Equal("+62812", user.data.phone);
            Assert.True(user.data.has_phone);
            Assert.True(user.data.is_business);
            Assert.Equal(2, user.data.images.Length);
            Assert.NotNull(user.data.showroom_address);
        }
    }
}
