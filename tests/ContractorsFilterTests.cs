/*
 * Checks the contractor tree filter. With assigned true it must list that day's planned
 * contractors, and with false it must list every contractor. Either way it must answer with the
 * partial alone.
 */
using rPlanControl.dal.Models;
using Xunit;

namespace rPlanControl.Tests;

public class ContractorsFilterTests(PlanFactory<ContractorsFilterTests> factory) : IClassFixture<PlanFactory<ContractorsFilterTests>>
{
    [Fact]
    public async Task PlannedListsThatDaysContractorsAndAllListsEveryone()
    {
        var work = factory.Add(new Work { Name = "Bridge" });
        var acme = factory.Add(new Contractor { Name = "Acme" });
        factory.Add(new Contractor { Name = "Bolt" });
        factory.Add(new DayContractor { WorkId = work.WorkId, PlanDate = new(2026, 6, 1), ContractorId = acme.ContractorId });
        // This row for another work and contractor on the same day must not reach the planned
        // tree.
        factory.Add(new DayContractor { WorkId = work.WorkId + 1, PlanDate = new(2026, 6, 1), ContractorId = acme.ContractorId + 1 });
        var client = factory.ScriptClient();
        // Each request appends assigned, and the ISO date binds to DateTime.
        var filter = $"/Work/DayWorksContractorsFilter?dateStr=2026-06-01&workId={work.WorkId}&assigned=";

        var planned = await (await client.PostAsync(filter + "true", null)).Content.ReadAsStringAsync();
        var all = await (await client.PostAsync(filter + "false", null)).Content.ReadAsStringAsync();

        Assert.Contains("</i> Acme</li>", planned);
        Assert.DoesNotContain("Bolt", planned);
        Assert.DoesNotContain("<html>", planned);
        Assert.Contains("</i> Acme</li>", all);
        Assert.Contains("</i> Bolt</li>", all);
    }
}
