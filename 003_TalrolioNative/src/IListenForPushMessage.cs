namespace Talrolio.Native
{
    /// <summary>
    /// For screens that can consume a push in place, matched by faction, conversation and message
    /// IDs.
    /// </summary>
    public interface IListenForPushMessage
    {
        //Return true if message was processed here
        bool OnPushMessageReceived(string faction_id, string conversation_id, string message_id);
    }
}
