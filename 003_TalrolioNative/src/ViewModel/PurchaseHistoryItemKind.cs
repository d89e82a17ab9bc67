/*
 * Kinds of purchase history rows and purchase list items, such as spacers and errors.
 */
namespace Talrolio.Native.ViewModel
{
    public enum PurchaseHistoryItemKind
    {
        text,
        purchase,
    }

    public enum PurchaseItemKind
    {
        spacer,
        header,
        loading,
        error,
        subscription_purchase

    }
}
