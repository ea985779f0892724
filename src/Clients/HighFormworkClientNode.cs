namespace Zalvotia.Ics.HighFormwork.Clients;

/// <summary>
/// This is one of a customer's sensor devices.
/// </summary>
public class HighFormworkClientNode
{
    public Guid Id { get; set; }
    public Guid ClientId { get; set; }
    public HighFormworkClient Client { get; set; }
    public string DeviceNo { get; set; }
    public string Name { get; set; }
    public string Remark { get; set; }
    public DateTime CreationTime { get; set; }
    public DateTime? LastModificationTime { get; set; }
}
