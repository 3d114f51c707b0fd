/*
 * Loads the day panel as a browser would and as a script would. The full page must carry its table
 * header, the date range script, the work's hidden id, the note, the planned contractor and the
 * action buttons. A script request with no work must get the partial without layout or dialog, and
 * without the save and add-contractor buttons.
 */
using rPlanControl.dal.Models;
using Xunit;

namespace rPlanControl.Tests;

public class DayWorksTests(PlanFactory<DayWorksTests> factory) : IClassFixture<PlanFactory<DayWorksTests>>
{
    private static readonly DateTime Day = new(2026, 3, 9);

    [Fact]
    public async Task WorkPageShowsTheThreeViewsFilledFromResourcesAndData()
    {
        var work = factory.Add(new Work { Name = "Bridge" });
        var acme = factory.Add(new Contractor { Name = "Acme" });
        factory.Add(new Contractor { Name = "Bolt" });
        factory.Add(new Note { WorkId = work.WorkId, PlanDate = Day, Notes = "Pour concrete" });
        // Only Acme is planned for the day, so Bolt must stay out of the tree.
        factory.Add(new DayContractor { WorkId = work.WorkId, PlanDate = Day, ContractorId = acme.ContractorId });

        var page = await factory.CreateClient().GetStringAsync($"/Work/DayWorks?workId={work.WorkId}&date=2026-03-09");

        Assert.Contains("<th>Authorized</th>", page);
        Assert.Contains("'Last month': [moment()", page);
        Assert.Contains($"id=\"WorkId\" name=\"Work.WorkId\" type=\"hidden\" value=\"{work.WorkId}\"", page);
        Assert.Matches("id=\"dayNote\"[^>]*>\\s*Pour concrete</textarea>", page);
        Assert.Contains("<li><i class=\"fa fa-user\"></i> Acme</li>", page);
        Assert.DoesNotContain("Bolt", page);
        // The visible date is month first with dashes, while the paginator script gets the ISO
        // form.
        Assert.Contains("id=\"DateStr\" value=\"03-09-2026\"", page);
        Assert.Contains("datePaginatorSelectedDate = '2026-03-09T00:00:00'", page);
        foreach (var button in new[] { "btnEditWork", "btnSaveDayWork", "btnUnplanDayWork", "btnAddWorkContractor" })
            Assert.Contains($"id=\"{button}\"", page);
    }

    [Fact]
    public async Task ScriptRequestGetsThePanelAloneAndNoWorkHasNoButtons()
    {
        // The empty workId binds to null, so no work is found.
        var panel = await factory.ScriptClient().GetStringAsync("/Work/DayWorks?date=2026-03-09&workId=");

        Assert.DoesNotContain("<html>", panel);
        Assert.DoesNotContain("visitas_modal_dialog", panel);
        Assert.Contains("id=\"divContractorTree\"", panel);
        Assert.DoesNotContain("id=\"btnSaveDayWork\"", panel);
        Assert.DoesNotContain("id=\"btnAddWorkContractor\"", panel);
    }
}
