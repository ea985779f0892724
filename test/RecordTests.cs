/*
 * Tests the record service against four readings seeded straight into the database. Weights 1, 2
 * and 3 belong to customer A at T0 plus one, two and three days. Weight 4 belongs to another
 * customer at T0 plus two days, and every reading except weight 2 has an alarm. The first test
 * covers the paged filters and both span lists; the second closes the newest record and checks
 * that rejected input changes nothing.
 */
using Microsoft.Extensions.DependencyInjection;
using Zalvotia.Ics.HighFormwork.Records;

namespace Zalvotia.Ics.HighFormwork;

public class RecordTests
{
    private static readonly Guid A = Guid.NewGuid();
    private static readonly DateTime T0 = new(2026, 5, 1);

    // Records put in as the device gateway would; each Weight names its record.
    private static HighFormworkFactory StartWithRecords()
    {
        var f = new HighFormworkFactory();
        // Reading f.Services starts the host, so the schema exists before the insert; a scope is
        // needed because the DbContext is scoped.
        using var scope = f.Services.CreateScope();
        var db = scope.ServiceProvider.GetRequiredService<HighFormworkDbContext>();
        db.Records.AddRange(
            new HighFormworkRecord { ClientId = A, Weight = 3, RecordTime = T0.AddDays(3), AlarmWei = 2 },
            new HighFormworkRecord { ClientId = A, Weight = 1, RecordTime = T0.AddDays(1), AlarmSP = 1 },
            new HighFormworkRecord { ClientId = Guid.NewGuid(), Weight = 4, RecordTime = T0.AddDays(2), AlarmCJ = 1 },
            new HighFormworkRecord { ClientId = A, Weight = 2, RecordTime = T0.AddDays(2) });
        db.SaveChanges();
        return f;
    }

    [Fact]
    public async Task Records_are_filtered_listed_and_reported()
    {
        using var f = StartWithRecords();
        // A start and end of May 3 still match weight 2, recorded at T0 plus two days, because
        // both bounds are inclusive.
        Assert.Equal("2", await f.ListAsync($"record?ClientId={A}&StartTime=2026-05-03&EndTime=2026-05-03", "weight"));
        // Alarms across all customers, newest first: 3 (May 4), 4 (May 3), 1 (May 2).
        Assert.Equal("3,4,1", await f.ListAsync("record?OnlyAlarm=true", "weight"));

        var span = "StartTime=2026-05-01&EndTime=2026-05-04";
        Assert.Equal("1,2,3", await f.ListAsync($"record/all-list?ClientId={A}&{span}", "weight"));
        // The report drops weight 2, the one reading with no alarm.
        Assert.Equal("1,3", await f.ListAsync($"record/report-list?ClientId={A}&{span}", "weight"));
    }

    [Fact]
    public async Task Closing_stores_the_details_and_refuses_an_overlong_text()
    {
        using var f = StartWithRecords();
        // The default sort puts the newest record, weight 3, first.
        var url = $"record/{(await f.CallAsync("GET", "record"))["items"][0]["id"]}";
        var input = new { isClosed = true, closeTime = T0, closerId = A, closerName = "Li", problemReason = "p", treatmentMethod = "t", processingResults = "r" };
        var closed = await f.CallAsync("POST", url + "/cloase", input);
        Assert.Equal($"true {T0:s} {A} Li p t r", string.Join(" ", input.GetType().GetProperties().Select(p => closed[p.Name])));

        // A 65-character name fails model validation in AbpActionFilter and answers 400 before the
        // service runs, so the stored name stays Li.
        await f.CallAsync("POST", url + "/cloase", input with { closerName = new string('x', 65) }, 400);
        Assert.Equal("Li", (string)(await f.CallAsync("GET", url))["closerName"]);
    }
}
