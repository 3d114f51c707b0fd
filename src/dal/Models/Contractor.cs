/*
 * A contractor row, looked up by name when saves add ones.
 */
namespace rPlanControl.dal.Models;

public class Contractor
{
    public int ContractorId { get; set; }
    public string Name { get; set; }
}
