using rPlanControl.dal.Models;
using Xunit;

namespace rPlanControl.Tests;

public class ReportTests(PlanFactory<ReportTests> factory) : IClassFixture<PlanFactory<ReportTests>>
{
    [Fact]
    public async Task ReportHoldsTheDaysInsideTheRangeAndNoneOutside()
    {
        var bridge = factory.Add(new Work { Name = "Bridge" });
        var dam = factory.Add(new Work { Name = "Dam" });
        var acme = factory.Add(new Contractor { Name = "Acme" });
        // The notes on 30 June and 6 July lie just outside the range and must not show.
        factory.Add(new Note { WorkId = bridge.WorkId, PlanDate = new(2026, 6, 30), Notes = "Before" });
        factory.Add(new Note { WorkId = bridge.WorkId, PlanDate = new(2026, 7, 1), Notes = "First day" });
        factory.Add(new DayContractor { WorkId = dam.WorkId, PlanDate = new(2026, 7, 1), ContractorId = acme.ContractorId });
        // Dam has two worker rows, and only one is planned, so its count is 1.
        factory.Add(new DayWorkPlan { WorkId = dam.WorkId, PlanDate = new(2026, 7, 1), Planned = true });
        factory.Add(new DayWorkPlan { WorkId = dam.WorkId, PlanDate = new(2026, 7, 1), Planned = false });
        factory.Add(new DayWorkPlan { WorkId = bridge.WorkId, PlanDate = new(2026, 7, 5), Planned = true });
        factory.Add(new Note { WorkId = dam.WorkId, PlanDate = new(2026, 7, 6), Notes = "After" });

        var report = await factory.CreateClient().GetStringAsync("/Report/ReportGen?st=01/07/2026&end=05/07/2026");
        // The five cells of each row are joined with | for a single comparison.
        var rows = System.Text.RegularExpressions.Regex.Matches(report, "<tr>\\s*<td>(.*?)</td>\\s*<td>(.*?)</td>\\s*<td>(.*?)</td>\\s*<td>(.*?)</td>\\s*<td>(.*?)</td>")
            .Select(m => string.Join("|", m.Groups.Values.Skip(1)));

        // Rows come sorted by day, then by work name. Bridge on 1 July has only a note, and on 5
        // July only a planned worker.
        Assert.Equal(["01/07/2026|Bridge||0|First day", "01/07/2026|Dam|Acme|1|", "05/07/2026|Bridge||1|"], rows);
    }

    [Fact]
    public async Task ClickOnThePopupInputFillsItWithTheDefaultRange()
    {
        var client = factory.CreateClient();
        var page = await client.GetStringAsync("/Work/DayWorks?date=2026-03-09");
        // The page's own scripts on the moment it loads, with jQuery faked: $(f) runs f, and a
        // selector's click keeps its handler and val keeps what is written.
        var engine = new Jint.Engine().Execute(await client.GetStringAsync("/lib/moment/min/moment-with-locales.min.js")).Execute(
            "var clicks = {}, values = {}; function $(s) { if (typeof s === 'function') return s(); return { click: function (f) { clicks[s] = f; }," +
            " daterangepicker: function () {}, attr: function () { return s.id; }, val: function (v) { values[s] = v; } }; }");
        foreach (System.Text.RegularExpressions.Match script in System.Text.RegularExpressions.Regex.Matches(page, "<script>([\\s\\S]*?)</script>"))
            engine.Execute(script.Groups[1].Value);

        // The handler runs with this bound to an element whose id is fecha, as a click would.
        engine.Execute("clicks['.reportrange1'].call({ id: 'fecha' })");

        // With the page on 9 March, the default runs from that day to a week later, day first.
        Assert.Equal("09/03/2026 - 16/03/2026", engine.Evaluate("values['#fecha']").ToString());
    }

    [Theory]
    [InlineData("st=2026-07-01&end=05/07/2026")]
    [InlineData("st=01/07/2026&end=32/07/2026")]
    public async Task MalformedDateAnswers400(string query)
    {
        var answer = await factory.CreateClient().GetAsync("/Report/ReportGen?" + query);

        Assert.Equal(System.Net.HttpStatusCode.BadRequest, answer.StatusCode);
    }
}
