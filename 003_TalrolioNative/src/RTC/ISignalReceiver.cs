/*
 * Receiver for named signal events with a JSON payload string.
 */
namespace Talrolio.Native.RTC
{
    public interface ISignalReceiver
    {
        void OnSignalReceived(string eventName, string jsonPayload);
    }
}
