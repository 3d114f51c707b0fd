/*
 * The database context, one table per set; Program points it at SQLite and creates the tables at
 * start.
 */
using Microsoft.EntityFrameworkCore;

namespace rPlanControl.dal.Models;

public class PlanControlContext(DbContextOptions<PlanControlContext> options) : DbContext(options)
{
    public DbSet<Work> Works { get; set; }
    public DbSet<Note> Notes { get; set; }
    public DbSet<Contractor> Contractors { get; set; }
    public DbSet<DayContractor> DayContractors { get; set; }
    public DbSet<DayWorkPlan> DayWorkPlans { get; set; }
}
