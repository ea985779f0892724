namespace Zalvotia.Ics.HighFormwork.Clients;

/// <summary>
/// This is a customer whose site is monitored.
/// </summary>
public class HighFormworkClient
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public string PhoneNumbers { get; set; }
    public string Remark { get; set; }
    public DateTime CreationTime { get; set; }
    public DateTime? LastModificationTime { get; set; }
}
