using Microsoft.AspNetCore.DataProtection;
using Microsoft.AspNetCore.Mvc;
using rPlanControl.dal.Models;

namespace rPlanControl.Controllers;

public class WorkController(PlanControlContext db, IDataProtectionProvider protection) : Controller
{
    // s is a work's id as /Common/EncryptId protects it; with no s the form adds a work.
    public IActionResult AddEditWork(string s) => View(s == null ? new Work() : db.Works.Find(WorkIdOf(s)));

    [HttpPost]
    public IActionResult AddEditWork(string s, string name)
    {
        var work = s == null ? db.Works.Add(new Work()).Entity : db.Works.Find(WorkIdOf(s));
        work.Name = name;
        db.SaveChanges();
        return Redirect("/Work/DayWorks?workId=" + work.WorkId);
    }

    private int WorkIdOf(string s) => int.Parse(protection.CreateProtector(CommonController.IdPurpose).Unprotect(s));

    // The pages' scripts reload #dayWorksPanel from here, so their requests get the panel alone.
    public IActionResult DayWorks(DateTime? date, int? workId, bool assigned = true)
    {
        var model = DayWorksModel(date ?? DateTime.Today, workId, assigned);
        return Request.Headers.XRequestedWith == "XMLHttpRequest" ? PartialView("_DayWorks", model) : View(model);
    }

    private DayWorksVM DayWorksModel(DateTime date, int? workId, bool assigned)
    {
        date = date.Date;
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
