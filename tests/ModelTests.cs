/*
 * Checks two things: that AppSession.SetData adopts the exact lists it is given and moves
 * LastUpdate forward, and that user JSON deserializes onto the OlxUser model.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Obsalin;
using Xunit;

public class ModelTests
{
    [Fact]
    public void SetDataSwapsInTheListsAndMovesLastUpdateOn()
    {
        var session = new AppSession("test", "Test", new AppSettings());
        var before = session.LastUpdate;
        var results = new List<Lead> { new Lead() };
        var logs = new List<Log>();
        // The 20 ms pause lets the clock advance, so the LastUpdate set inside SetData is strictly
        // later than the value read before it.
        System.Threading.Thread.Sleep(20);
        session.SetData(results, logs);
        Assert.Same(results, session.Results);
        Assert.Same(logs, session.Logs);
        Assert.True(session.LastUpdate > before);
    }

    [Fact]
    public void UserJsonMapsOntoTheModel()
    {
        // Nested parts map as well. The two-item images array gives a length of 2, and
        // showroom_address comes back non-null.
        var user = JsonConvert.DeserializeObject<OlxUser>(
            "{\"data\":{\"id\":7,\"name\":\"Ana\",\"phone\":\"0888123456\",\"has_phone\":true," +
            "\"images\":[{\"url\":\"a\"},{\"url\":\"b\"}],\"showroom_address\":{\"city\":\"Sofia\"}}}");
        Assert.Equal(7, user.data.id);
        Assert.Equal("Ana", user.data.name);
        Assert.Equal("0888123456", user.data.phone);
        Assert.True(user.data.has_phone);
        Assert.Equal(2, user.data.images.Length);
        Assert.NotNull(user.data.showroom_address);
    }
}
