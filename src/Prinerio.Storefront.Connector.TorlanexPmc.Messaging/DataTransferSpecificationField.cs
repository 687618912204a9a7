/*
 * Holds one specification field of an entity: an untyped Value plus string metadata. Name maps
 * string keys to string values.
 */
using System.Collections.Generic;

namespace Prinerio.Storefront.Connector.TorlanexPmc.Export.Messaging
{
  public class DataTransferSpecificationField
  {
    public string Id { get; set; }

    public Dictionary<string, string> Name { get; set; }

    public string Category { get; set; }

    public string Unit { get; set; }

    public object Value { get; set; }
    
    public string AdditionalData { get; set; }

    public string Format { get; set; }

    public string CvlId { get; set; }

    public int SpecificationEntityId { get; set; }
  }
}
