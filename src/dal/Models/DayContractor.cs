namespace rPlanControl.dal.Models;

// A contractor planned on a work for one day.
public class DayContractor
{
    public int DayContractorId { get; set; }
    public int WorkId { get; set; }
    public DateTime PlanDate { get; set; }
    public int ContractorId { get; set; }
}
