/*
 * Starts the web app. It registers MVC and the SQLite context on the PlanControl connection string
 * and creates the schema when it is missing. It serves node_modules under /lib and sends / to
 * Work/DayWorks.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.FileProviders;
using rPlanControl.dal.Models;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllersWithViews();
builder.Services.AddDbContext<PlanControlContext>(options =>
    options.UseSqlite(builder.Configuration.GetConnectionString("PlanControl")));

var app = builder.Build();

using (var scope = app.Services.CreateScope())
{
    scope.ServiceProvider.GetRequiredService<PlanControlContext>().Database.EnsureCreated();
}

// The browser libraries are installed by npm and served as they are.
app.UseStaticFiles(new StaticFileOptions
{
    FileProvider = new PhysicalFileProvider(Path.Combine(app.Environment.ContentRootPath, "node_modules")),
    RequestPath = "/lib"
});
app.MapControllerRoute("default", "{controller=Work}/{action=DayWorks}/{id?}");

app.Run();
