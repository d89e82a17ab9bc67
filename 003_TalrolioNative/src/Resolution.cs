/*
 * Resolution outcomes: cancel, mine or theirs.
 */
namespace Talrolio.Native
{
    public enum Resolution
    {
        Cancel,
        Mine,
        Theirs
    }
}
