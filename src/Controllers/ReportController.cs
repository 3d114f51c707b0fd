/*
 * Builds the date range report. It parses both dates and loads the notes, day contractors and
 * worker rows whose plan date falls inside them, and it loads the names of every work and
 * contractor. These are merged into one row per work and day.
 */
using System.Globalization;
using Microsoft.AspNetCore.Mvc;
using rPlanControl.dal.Models;

namespace rPlanControl.Controllers;

public class ReportController(PlanControlContext db) : Controller
{
    // st and end come from the date range popup as DD/MM/YYYY; both ends are included.
    public IActionResult ReportGen(string st, string end)
    {
        // Any text not exactly in dd/MM/yyyy answers 400 before any query runs, such as 2026-07-01
        // or a day 32.
        if (!DateTime.TryParseExact(st, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var from)
            || !DateTime.TryParseExact(end, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var to))
            return BadRequest();

        var notes = db.Notes.Where(n => n.PlanDate >= from && n.PlanDate <= to).ToList();
        var dayContractors = db.DayContractors.Where(d => d.PlanDate >= from && d.PlanDate <= to).ToList();
        var workers = db.DayWorkPlans.Where(p => p.PlanDate >= from && p.PlanDate <= to).ToList();
        // An id with no match gives a null name through GetValueOrDefault.
        var works = db.Works.ToDictionary(w => w.WorkId, w => w.Name);
        var contractors = db.Contractors.ToDictionary(c => c.ContractorId, c => c.Name);

        // Each distinct (work, day) pair in any of the three lists makes one row. For example, a
        // Bridge note and two Dam worker rows on 1 July give two rows. Dam's row joins its
        // contractor names with commas and counts only the planned workers.
        var rows = notes.Select(n => (n.WorkId, n.PlanDate))
            .Concat(dayContractors.Select(d => (d.WorkId, d.PlanDate)))
            .Concat(workers.Select(p => (p.WorkId, p.PlanDate)))
            .Distinct()
            .Select(day => new DayReportRow(day.PlanDate, works.GetValueOrDefault(day.WorkId),
                string.Join(", ", dayContractors.Where(d => (d.WorkId, d.PlanDate) == day).Select(d => contractors.GetValueOrDefault(d.ContractorId))),
                workers.Count(p => (p.WorkId, p.PlanDate) == day && p.Planned),
                notes.FirstOrDefault(n => (n.WorkId, n.PlanDate) == day)?.Notes))
            .OrderBy(row => row.Day).ThenBy(row => row.Work);
        return View(rows);
    }
}
