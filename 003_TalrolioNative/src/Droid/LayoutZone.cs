/*
 * Named layout zones: the primary content and two menus.
 */
namespace Talrolio.Native.Droid
{
    public enum LayoutZone
    {
        PrimaryContent,
        PrimaryMenu,
        SecondaryMenu
    }
}
