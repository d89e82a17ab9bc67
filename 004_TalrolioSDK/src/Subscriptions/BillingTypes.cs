namespace Talrolio.SDK.Subscriptions
{
    /// <summary>A plan a member can subscribe to.</summary>
    public class PlanInfo
    {
    }

    /// <summary>An invoice, or the preview of one.</summary>
    public class InvoiceInfo
    {
    }

    /// <summary>The member's invoices.</summary>
    public class InvoiceList
    {
    }

    /// <summary>A member's subscription.</summary>
    public class SubscriptionDetail
    {
    }

    /// <summary>A stored way of paying.</summary>
    public class PaymentMethodDetail
    {
    }

    /// <summary>The member as the billing side knows them.</summary>
    public class CustomerDetail
    {
    }

    /// <summary>A stored card.</summary>
    public class CreditCardDetail
    {
    }
}
