/*
 * Abstract base for seat packages. It holds the list of SeatPackageItem entries, package name and
 * description, an optional target seat, complete, ignored, seat-removed and term-disabled flags,
 * and four document counters. SeatPackage is the concrete form.
 */
using System;
using System.Collections.Generic;

namespace Talrolio.SDK.Models
{
    public abstract class SeatPackageBase : SDKModel
    {
        public List<SeatPackageItem> items { get; set; }
        public string package_name { get; set; }
        public string package_description { get; set; }
        public Guid? package_target_seat_id { get; set; }
        public bool complete { get; set; }
        public int docs_signed { get; set; }
        public int docs_assigned { get; set; }
        public int docs_required { get; set; }
        public int docs_viewed { get; set; }
        public bool ignored { get; set; }
        public bool seat_removed { get; set; }
        public bool term_disabled { get; set; }
    }
}
