/*
 * Holds one device reading with its alarm levels and, once closed, who closed it and how.
 */
namespace Zalvotia.Ics.HighFormwork.Records;

/// <summary>
/// This is one reading, written by the device gateway, with its closing details.
/// </summary>
public class HighFormworkRecord
{
    public Guid Id { get; set; }
    /// <summary>
    /// ClientId, NodeId and DeviceNo are plain values, not checked against Clients or ClientNodes.
    /// </summary>
    public Guid ClientId { get; set; }
    public Guid NodeId { get; set; }
    public string DeviceNo { get; set; }
    public DateTime ServerTime { get; set; }
    /// <summary>
    /// RecordTime, not ServerTime, is what every filter and sort in the record service uses.
    /// </summary>
    public DateTime RecordTime { get; set; }
    public double Weight { get; set; }
    public double Hor { get; set; }
    public double Vert { get; set; }
    public double Ha { get; set; }
    public double Va { get; set; }
    /// <summary>
    /// Zero means clear; the record service counts a record as an alarm when any of the five alarm
    /// bytes is above zero.
    /// </summary>
    public byte AlarmSP { get; set; }
    public byte AlarmCJ { get; set; }
    public byte AlarmLGQJ { get; set; }
    public byte AlarmSPQJ { get; set; }
    public byte AlarmWei { get; set; }
    /// <summary>
    /// The closing fields keep their type defaults until CloaseAsync copies them in from the close
    /// input.
    /// </summary>
    public bool IsClosed { get; set; }
    public DateTime CloseTime { get; set; }
    public Guid CloserId { get; set; }
    public string CloserName { get; set; }
    public string ProblemReason { get; set; }
    public string TreatmentMethod { get; set; }
    public string ProcessingResults { get; set; }
}
