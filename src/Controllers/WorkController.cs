/*
 * Serves a work's day panel and its edits: adding or renaming a work, saving or deleting one
 * work's plan for one day, and reloading the panel or its contractor tree. DayWorks and
 * DayWorksContractorsFilter both build their model through DayWorksModel. AddEditWork reads ids
 * protected under CommonController.IdPurpose, so its s must come from EncryptId. SaveDayWork
 * writes worker rows, the note and the contractors in one transaction, and it saves new
 * contractors first so their generated ids can be planned.
 */
using Microsoft.AspNetCore.DataProtection;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using rPlanControl.dal.Models;

namespace rPlanControl.Controllers;

public class WorkController(PlanControlContext db, IDataProtectionProvider protection) : Controller
{
    // s is a work's id as /Common/EncryptId protects it; with no s the form adds a work.
    public IActionResult AddEditWork(string s) => View(s == null ? new Work() : db.Works.Find(WorkIdOf(s)));

    [HttpPost]
    public IActionResult AddEditWork(string s, string name)
    {
        // A new work gets its id on SaveChanges, so the redirect carries that id.
        var work = s == null ? db.Works.Add(new Work()).Entity : db.Works.Find(WorkIdOf(s));
        work.Name = name;
        db.SaveChanges();
        return Redirect("/Work/DayWorks?workId=" + work.WorkId);
    }

    /// <summary>
    /// Unprotect throws for text not protected under this purpose; the plain text it returns is
    /// parsed back to the int.
    /// </summary>
    private int WorkIdOf(string s) => int.Parse(protection.CreateProtector(CommonController.IdPurpose).Unprotect(s));

    // The pages' scripts reload #dayWorksPanel from here, so their requests get the panel alone.
    public IActionResult DayWorks(DateTime? date, int? workId, bool assigned = true)
    {
        var model = DayWorksModel(date ?? DateTime.Today, workId, assigned);
        // Script requests carry this header and get the partial; a plain browser request gets the
        // whole page.
        return Request.Headers.XRequestedWith == "XMLHttpRequest" ? PartialView("_DayWorks", model) : View(model);
    }

    // The #assign handler reloads the contractor tree from here.
    [HttpPost]
    public IActionResult DayWorksContractorsFilter(DateTime dateStr, int? workId, bool assigned) =>
        PartialView("_ContractorsTreeView2", DayWorksModel(dateStr, workId, assigned));

    // Receives what the save handler of _DayWorkDetails sends, form-encoded by jQuery.
    [HttpPost]
    public IActionResult SaveDayWork(List<DayWorkPlan> workers, int workId, string contractors, string unplanContractors,
        string newContractors, DateTime dateStr, Note note, string notes)
    {
        // A save that fails keeps nothing of itself.
        using var transaction = db.Database.BeginTransaction();
        foreach (var worker in workers)
        {
            // Id 0 marks a new row; any other id is updated with every field as sent.
            if (worker.DayWorkPlanId == 0) db.DayWorkPlans.Add(worker);
            else db.DayWorkPlans.Update(worker);
        }

        // The note is found by the posted id, then by work and day, and only then added. A second
        // save that still sends noteId 0 therefore updates the first note rather than making
        // another.
        var dayNote = db.Notes.Find(note.NoteId)
            ?? db.Notes.FirstOrDefault(n => n.WorkId == workId && n.PlanDate == dateStr)
            ?? db.Notes.Add(new Note { WorkId = workId, PlanDate = dateStr }).Entity;
        dayNote.Notes = notes;

        // Distinct drops repeated names. Names already in the table reuse their rows, and only
        // unknown ones are added, so "Acme, Bolt" with Acme present adds Bolt alone.
        var names = List(newContractors).Distinct().ToList();
        var named = db.Contractors.Where(c => names.Contains(c.Name)).ToList();
        var added = names.Except(named.Select(c => c.Name)).Select(name => new Contractor { Name = name }).ToList();
        db.Contractors.AddRange(added);
        // Saving here gives the added contractors the ids the planned list needs.
        db.SaveChanges();

        // The planned ids are the sent ones plus the named ones, minus the unplanned; Except also
        // removes duplicates. For example, contractors "3,4", new Bolt as 5 and unplan "4" give 3
        // and 5. A non-number makes int.Parse throw, and the uncommitted transaction is rolled
        // back when it is disposed.
        var planned = List(contractors).Select(int.Parse)
            .Concat(named.Concat(added).Select(c => c.ContractorId))
            .Except(List(unplanContractors).Select(int.Parse));
        // The day's contractor rows are replaced as a whole, not merged.
        db.DayContractors.RemoveRange(db.DayContractors.Where(d => d.WorkId == workId && d.PlanDate == dateStr));
        db.DayContractors.AddRange(planned.Select(id => new DayContractor { WorkId = workId, PlanDate = dateStr, ContractorId = id }));
        db.SaveChanges();
        transaction.Commit();
        return Ok();
    }

    [HttpPost]
    public IActionResult DeleteDayPlan(int workId, DateTime planDate)
    {
        // Each delete runs at once in the database without SaveChanges, clearing the day's note,
        // contractors and worker rows.
        db.Notes.Where(n => n.WorkId == workId && n.PlanDate == planDate).ExecuteDelete();
        db.DayContractors.Where(d => d.WorkId == workId && d.PlanDate == planDate).ExecuteDelete();
        db.DayWorkPlans.Where(p => p.WorkId == workId && p.PlanDate == planDate).ExecuteDelete();
        return Ok();
    }

    // A comma-separated field; an empty one is a list of none.
    private static IEnumerable<string> List(string field) =>
        (field ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);

    private DayWorksVM DayWorksModel(DateTime date, int? workId, bool assigned)
    {
        // Drops the time of day, so Date and the lookups below use midnight.
        date = date.Date;
        // These are the contractors with a row for this work and day, sorted by name. A null
        // workId matches no row, which leaves the list empty.
        var planned = db.Contractors
            .Where(c => db.DayContractors.Any(d => d.ContractorId == c.ContractorId && d.WorkId == workId && d.PlanDate == date))
            .OrderBy(c => c.Name).ToList();
        return new DayWorksVM
        {
            Work = db.Works.FirstOrDefault(w => w.WorkId == workId),
            Note = db.Notes.FirstOrDefault(n => n.WorkId == workId && n.PlanDate == date) ?? new Note(),
            Date = date,
            Assigned = assigned,
            PlannedContractors = planned,
            TreeContractors = assigned ? planned : db.Contractors.OrderBy(c => c.Name).ToList()
        };
    }
}
