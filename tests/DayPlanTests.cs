/*
 * Drives SaveDayWork and DeleteDayPlan with the form fields the page's scripts post. It then reads
 * the result back from the day panel and straight from the database. Save builds the form, Panel
 * fetches the partial for 4 May 2026, and Value pulls an input's value out of the HTML.
 */
using rPlanControl.dal.Models;
using Xunit;

namespace rPlanControl.Tests;

public class DayPlanTests(PlanFactory<DayPlanTests> factory) : IClassFixture<PlanFactory<DayPlanTests>>
{
    // What the save handler sends, as jQuery form-encodes it.
    private static FormUrlEncodedContent Save(int workId, string contractors, string unplan, string newContractors, string noteId, string notes)
    {
        var form = new List<KeyValuePair<string, string>>();
        // This makes two new worker rows, ids 7 and 8, since dayWorkPlanId is 0; the bracketed
        // keys bind to the workers list.
        for (var i = 0; i < 2; i++)
        {
            foreach (var (key, value) in new[] { ("workId", workId.ToString()), ("planDate", "2026-05-04"), ("dayWorkPlanId", "0"),
                ("workerId", (7 + i).ToString()), ("workWorkerId", "3"), ("planned", "true"), ("assistStatus", "false"),
                ("workerNote", "late"), ("categories", "2,5"), ("machines", ""), ("assistedBy", "") })
                form.Add(new($"workers[{i}][{key}]", value));
        }
        form.AddRange(new KeyValuePair<string, string>[] { new("workId", workId.ToString()), new("contractors", contractors),
            new("unplanContractors", unplan), new("newContractors", newContractors), new("dateStr", "2026-05-04"),
            new("note[noteId]", noteId), new("notes", notes) });
        return new FormUrlEncodedContent(form);
    }

    private Task<string> Panel(int workId) =>
        factory.ScriptClient().GetStringAsync($"/Work/DayWorks?date=2026-05-04&workId={workId}");

    /// <summary>
    /// The id must come before value in the same tag; no match gives an empty string.
    /// </summary>
    private static string Value(string page, string id) =>
        System.Text.RegularExpressions.Regex.Match(page, $"id=\"{id}\"[^>]*value=\"([^\"]*)\"").Groups[1].Value;

    [Fact]
    public async Task SaveKeepsRowsNoteAndNewContractorsThenUnplansOne()
    {
        var work = factory.Add(new Work { Name = "Bridge" });
        var client = factory.ScriptClient();

        // Both names are unknown, so both are added and planned; note id 0 leads to the lookup by
        // work and day.
        var saved = await client.PostAsync("/Work/SaveDayWork/", Save(work.WorkId, "", "", "Acme, Bolt", "0", "Pour concrete"));
        saved.EnsureSuccessStatusCode();
        var page = await Panel(work.WorkId);
        Assert.Matches("id=\"dayNote\"[^>]*>\\s*Pour concrete</textarea>", page);
        Assert.Contains("</i> Acme</li>", page);
        Assert.Contains("</i> Bolt</li>", page);
        // The hidden contraId must hold two comma-separated ids, one per planned contractor.
        Assert.Matches("^\\d+,\\d+$", Value(page, "contraId"));
        // Both rows must be stored with their categories as sent.
        Assert.Equal([7, 8], factory.Db(db => db.DayWorkPlans.Where(p => p.WorkId == work.WorkId && p.Categories == "2,5")
            .OrderBy(p => p.WorkerId).Select(p => p.WorkerId).ToList()));

        // A second save before any reload, unplanning Bolt, makes no second note.
        var bolt = System.Text.RegularExpressions.Regex.Match(page, "<option value=\"(\\d+)\">Bolt</option>").Groups[1].Value;
        (await client.PostAsync("/Work/SaveDayWork/", Save(work.WorkId, Value(page, "contraId"), bolt, "", "0", "Poured"))).EnsureSuccessStatusCode();
        page = await Panel(work.WorkId);
        Assert.Contains("</i> Acme</li>", page);
        Assert.DoesNotContain("Bolt", page);
        Assert.Matches("id=\"dayNote\"[^>]*>\\s*Poured</textarea>", page);

        // The second save also sent note id 0, so only the lookup by work and day keeps this count
        // at one.
        Assert.Equal(1, factory.Db(db => db.Notes.Count(n => n.WorkId == work.WorkId)));
    }

    [Fact]
    public async Task UnplanLeavesTheDayEmpty()
    {
        var work = factory.Add(new Work { Name = "Dam" });
        var client = factory.ScriptClient();
        (await client.PostAsync("/Work/SaveDayWork/", Save(work.WorkId, "", "", "Crane Co", "0", "Lift"))).EnsureSuccessStatusCode();

        var unplanned = await client.PostAsync("/Work/DeleteDayPlan", new FormUrlEncodedContent(new Dictionary<string, string>
            { ["workId"] = work.WorkId.ToString(), ["planDate"] = "2026-05-04" }));

        unplanned.EnsureSuccessStatusCode();
        var page = await Panel(work.WorkId);
        Assert.DoesNotContain("Lift", page);
        Assert.DoesNotContain("Crane Co", page);
        // With no contractors left, contraId is empty.
        Assert.Equal("", Value(page, "contraId"));
        Assert.Equal(0, factory.Db(db => db.DayWorkPlans.Count(p => p.WorkId == work.WorkId)));
    }

    [Fact]
    public async Task SaveThatFailsKeepsNothing()
    {
        var work = factory.Add(new Work { Name = "Pier" });

        // "x" cannot be parsed as a contractor id, so the save throws after the worker rows, the
        // note and Half Co were already saved. The rollback must remove all of them.
        var saved = await factory.ScriptClient().PostAsync("/Work/SaveDayWork/", Save(work.WorkId, "x", "", "Half Co", "0", "Half"));

        Assert.False(saved.IsSuccessStatusCode);
        Assert.DoesNotContain("Half", await Panel(work.WorkId));
        Assert.Equal(0, factory.Db(db => db.DayWorkPlans.Count(p => p.WorkId == work.WorkId) + db.Contractors.Count(c => c.Name == "Half Co")));
    }
}
