using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using rPlanControl.dal.Models;

namespace rPlanControl.Tests;

// The real program on a database file of its own for each test class.
public class PlanFactory<TTests> : WebApplicationFactory<Program>
{
    private readonly string database = typeof(TTests).Name + ".db";

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        File.Delete(database);
        builder.UseSetting("ConnectionStrings:PlanControl", "Data Source=" + database);
    }

    public T Db<T>(Func<PlanControlContext, T> use)
    {
        using var scope = Services.CreateScope();
        return use(scope.ServiceProvider.GetRequiredService<PlanControlContext>());
    }

    public T Add<T>(T entity) where T : class => Db(db =>
    {
        db.Add(entity);
        db.SaveChanges();
        return entity;
    });

    // A client that asks the way the pages' scripts do.
    public HttpClient ScriptClient()
    {
        var client = CreateClient();
        client.DefaultRequestHeaders.Add("X-Requested-With", "XMLHttpRequest");
        return client;
    }
}
