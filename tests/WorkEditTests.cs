/*
 * Exercises AddEditWork in both directions. One test renames a work through an id that
 * /Common/EncryptId protects, and the other adds a work from the empty form. Each save must
 * redirect to that work's day panel.
 */
using rPlanControl.dal.Models;
using Xunit;

namespace rPlanControl.Tests;

public class WorkEditTests(PlanFactory<WorkEditTests> factory) : IClassFixture<PlanFactory<WorkEditTests>>
{
    [Fact]
    public async Task EditButtonWayRenamesTheWork()
    {
        var work = factory.Add(new Work { Name = "Bridge" });
        var client = factory.ScriptClient();

        var encrypted = await (await client.PostAsync("/Common/EncryptId",
            new FormUrlEncodedContent(new Dictionary<string, string> { ["id"] = work.WorkId.ToString() }))).Content.ReadAsStringAsync();
        var address = "/Work/AddEditWork?s=" + encrypted;
        Assert.Contains("value=\"Bridge\"", await client.GetStringAsync(address));

        // s stays in the address, so the post finds the same work.
        var saved = await client.PostAsync(address, new FormUrlEncodedContent(new Dictionary<string, string> { ["Name"] = "Tunnel" }));

        // The client follows the redirect, so the final request is the DayWorks page for the work.
        Assert.Equal($"/Work/DayWorks?workId={work.WorkId}", saved.RequestMessage.RequestUri.PathAndQuery);
        Assert.Contains("<strong style=\"margin-left: 20px;\">Tunnel</strong>", await saved.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task FormWithNoWorkAddsOne()
    {
        var client = factory.CreateClient();
        Assert.Contains("name=\"Name\"", await client.GetStringAsync("/Work/AddEditWork"));

        var saved = await client.PostAsync("/Work/AddEditWork", new FormUrlEncodedContent(new Dictionary<string, string> { ["Name"] = "Dam" }));

        // The new id is unknown beforehand, so only its shape is checked.
        Assert.Matches("/Work/DayWorks\\?workId=\\d+$", saved.RequestMessage.RequestUri.PathAndQuery);
        Assert.Contains(">Dam</strong>", await saved.Content.ReadAsStringAsync());
    }
}
