namespace rPlanControl.dal.Models;

public class DayWorksVM
{
    // Null when no work is chosen or the id is unknown.
    public Work Work { get; set; }
    // The work's note of the day; a new empty one when there is none.
    public Note Note { get; set; }
    public DateTime Date { get; set; }
    public bool Assigned { get; set; }
    public List<Contractor> PlannedContractors { get; set; }
    // The contractors that the tree shows: the planned ones when Assigned, else all.
    public List<Contractor> TreeContractors { get; set; }
}
