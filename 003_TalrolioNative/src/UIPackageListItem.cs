/*
 * Row model for a package view: ui_kind picks the row type, the ui_ fields hold its display text,
 * title and color, and the other fields carry signing, package-item or signer data.
 */
using Talrolio.SDK.Models;
using Talrolio.SDK.Shared.Models.Responses;

namespace Talrolio.Native
{
    public class UIPackageListItem : SDKModel
    {
        public enum Kind
        {
            legal, agreement_header, signer, action, status_message
        }

        public Kind ui_kind { get; set; }
        public string ui_text { get; set; }
        public string ui_title { get; set; }
        public string ui_color { get; set; }
        public SigningInfo signing_info { get; set; }
        public SeatPackageItem seat_package_item { get; set; }
        public DocumentSigner signer { get; set; }
    }
}
