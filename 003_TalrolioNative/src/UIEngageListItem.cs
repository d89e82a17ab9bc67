/*
 * Row model for an engagement list: kind says which row type it is, and text, seat package or
 * document history carry that row's content.
 */
using Talrolio.SDK.Models;

namespace Talrolio.Native
{
    public class UIEngageListItem : SDKModel
    {
        public enum Kind
        {
            footer, pending_header, pending_document, complete_header, complete_document, activity_header, activity_viewall, activity_item, text
        }

        public Kind kind { get; set; }
        public string text { get; set; }
        public SeatPackage seat_package { get; set; }
        public DocumentHistory history { get; set; }
    }
}
