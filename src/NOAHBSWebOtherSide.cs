/*
 * Forwards each incoming data call unchanged to the single WebEngine instance.
 */
namespace NoahBSOtherEnd
{
  public class NOAHBSWebOtherSide : INoahBusinessIntegrationWebOtherSideInterface
  {
    public void DataFromNoah(string NoahLocation, string NoahUser, string BusinessSystemUser, int MessageID, string data)
    {
      WebEngine.Instance.DataFromNoah(NoahLocation, NoahUser, BusinessSystemUser, MessageID, data);
    }
  }
}
