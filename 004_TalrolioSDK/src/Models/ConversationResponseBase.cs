/*
 * Empty abstract base through which ConversationResponse inherits from SDKModel.
 */
using System.Xml.Serialization;

namespace Talrolio.SDK.Models
{
    public abstract class ConversationResponseBase : SDKModel
    {

    }

}
