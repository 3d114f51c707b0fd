/*
 * A work whose days are planned, named through AddEditWork.
 */
namespace rPlanControl.dal.Models;

public class Work
{
    public int WorkId { get; set; }
    public string Name { get; set; }
}
