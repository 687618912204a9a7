/*
 * Carries one serializable connector event: id, time, error flag and message, with channel,
 * session, percentage and type left null when unset.
 */
using System;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Connect
{
  [DataContract]
  public class ConnectorEvent
  {
    [DataMember]
    public string ConnectorId { get; set; }

    [DataMember]
    public DateTime EventTime { get; set; }

    [DataMember]
    public bool IsError { get; set; }

    [DataMember]
    public string Message { get; set; }

    [DataMember]
    public int? ChannelId { get; set; }

    [DataMember]
    public Guid? SessionId { get; set; }

    /// <summary>
    /// Percentage is nullable, so "no value" stays distinct from 0.
    /// </summary>
    [DataMember]
    public int? Percentage { get; set; }

    [DataMember]
    public ConnectorEventType? ConnectorEventType { get; set; }
  }
}
