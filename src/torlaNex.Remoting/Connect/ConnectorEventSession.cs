/*
 * Groups connector events under one serializable session Guid with start time, nullable end time,
 * error flag, type and optional channel. ConnectorEvents starts null until a list is assigned.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Connect
{
  [DataContract]
  public class ConnectorEventSession
  {
    [DataMember]
    public Guid SessionId { get; set; }

    [DataMember]
    public string ConnectorId { get; set; }

    [DataMember]
    public bool IsError { get; set; }

    [DataMember]
    public DateTime StartTime { get; set; }

    [DataMember]
    public DateTime? EndTime { get; set; }

    [DataMember]
    public ConnectorEventType ConnectorEventType { get; set; }

    [DataMember]
    public List<ConnectorEvent> ConnectorEvents { get; set; }

    [DataMember]
    public int? ChannelId { get; set; }
  }
}
