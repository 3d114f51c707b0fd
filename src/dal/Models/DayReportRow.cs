namespace rPlanControl.dal.Models;

// One work's day in the date range report.
public record DayReportRow(DateTime Day, string Work, string Contractors, int PlannedWorkers, string Notes);
