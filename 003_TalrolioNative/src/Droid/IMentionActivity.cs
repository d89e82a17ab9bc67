/*
 * Activity contract notified when a mention pair is selected.
 */
using Talrolio.SDK;
namespace Talrolio.Native.Droid
{
    public interface IMentionActivity
    {
        void OnMentionSelected(IDPair item);
    }
}
