/*
 * Delegate for action bar drawer change events carrying ActionBarDrawerEventArgs.
 */
namespace Talrolio.Native.Droid
{
    public delegate void ActionBarDrawerChangedEventHandler(object s, ActionBarDrawerEventArgs e);
}
