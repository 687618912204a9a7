/*
 * Single static property naming the entity segmentation change event.
 */
namespace torlaNex.Remoting.Connect
{
  public class SegmentationEvent
  {
    public static string EntitySegmentationChanged
    {
      get
      {
        return "EntitySegmentationChanged";
      }
    }
  }
}
