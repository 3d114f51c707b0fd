namespace rPlanControl.dal.Models;

// One worker row of a work's day, with the fields that the save handler of _DayWorkDetails sends.
public class DayWorkPlan
{
    public int DayWorkPlanId { get; set; }
    public int WorkId { get; set; }
    public DateTime PlanDate { get; set; }
    public int WorkerId { get; set; }
    public int WorkWorkerId { get; set; }
    public bool Planned { get; set; }
    public bool AssistStatus { get; set; }
    public string WorkerNote { get; set; }
    public string Categories { get; set; }
    public string Machines { get; set; }
    public string AssistedBy { get; set; }
}
