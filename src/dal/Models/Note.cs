namespace rPlanControl.dal.Models;

// A work's note for one day.
public class Note
{
    public int NoteId { get; set; }
    public int WorkId { get; set; }
    public DateTime PlanDate { get; set; }
    public string Notes { get; set; }
}
