/*
 * Maps the three tables. By EF Core convention a node's ClientId is a required foreign key to
 * Clients, while Records ties to customers and nodes only by plain Guid columns.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.HighFormwork.Clients;
using Zalvotia.Ics.HighFormwork.Records;

namespace Zalvotia.Ics.HighFormwork;

/// <summary>
/// The device gateway writes the Records table.
/// </summary>
public class HighFormworkDbContext(DbContextOptions<HighFormworkDbContext> options) : DbContext(options)
{
    public DbSet<HighFormworkClient> Clients { get; set; }

    public DbSet<HighFormworkClientNode> ClientNodes { get; set; }

    public DbSet<HighFormworkRecord> Records { get; set; }
}
