/*
 * Holds one set of display labels, identified by naming_id, with one string property per concept,
 * most in singular and plural pairs such as member and members. Every property is virtual so a
 * subclass can intercept reads. NamingShim overrides the getters of many of them to pass the
 * stored text through a localizer, while its setters still store plain values. This class itself
 * only stores and returns values.
 */
using System;

namespace Talrolio.SDK.Models
{
    public class Naming : SDKModel
    {
        public Naming() {}
        /// <summary>
        /// NamingShim doesn't override naming_id, so it is never passed through localization.
        /// </summary>
        public virtual Guid naming_id { get; set; }
        public virtual string display_name { get; set; }
        /// <summary>
        /// In NamingShim the stored text here doubles as the localization token: an overridden
        /// getter looks up "naming_" plus the lower-cased stored value. Changing a label therefore
        /// also changes which key is looked up. For example, storing "Student" here makes the key
        /// "naming_student" instead of "naming_member".
        /// </summary>
        public virtual string member { get; set; }
        public virtual string members { get; set; }
        public virtual string member_legal { get; set; }
        public virtual string member_legals { get; set; }
        public virtual string manager { get; set; }
        public virtual string managers { get; set; }
        public virtual string principal { get; set; }
        public virtual string principals { get; set; }
        public virtual string prospect { get; set; }
        public virtual string prospects { get; set; }
        public virtual string division { get; set; }
        public virtual string divisions { get; set; }
        public virtual string term { get; set; }
        public virtual string terms { get; set; }
        public virtual string seat { get; set; }
        public virtual string seats { get; set; }
        public virtual string package{ get; set; }
        public virtual string packages { get; set; }
        public virtual string packageitem{ get; set; }
        public virtual string packageitems { get; set; }
        public virtual string term_package { get; set; }
        public virtual string term_packages { get; set; }
        public virtual string organization { get; set; }
        public virtual string organizations { get; set; }
        public virtual string member_associate { get; set; }
        public virtual string member_associates { get; set; }
        public virtual string project { get; set; }
        public virtual string projects { get; set; }
        public virtual string participant { get; set; }
        public virtual string participants { get; set; }
        public virtual string post { get; set; }
        public virtual string posts { get; set; }
        public virtual string bulletin { get; set; }
        public virtual string bulletins { get; set; }
        public virtual string occasion { get; set; }
        public virtual string occasions { get; set; }
        public virtual string form { get; set; }
        public virtual string forms { get; set; }
        public virtual string group { get; set; }
        public virtual string groups { get; set; }
        public virtual string conversation { get; set; }
        public virtual string conversations { get; set; }
        /// <summary>
        /// From procedure through channels at the end of the class, NamingShim has no override, so
        /// reading these through a NamingShim instance returns the stored text unchanged, with no
        /// localization lookup.
        /// </summary>
        public virtual string procedure { get; set; }
        public virtual string procedures { get; set; }
        public virtual string procedurecategory { get; set; }
        public virtual string procedurecategories { get; set; }

        public virtual string step { get; set; }
        public virtual string steps { get; set; }
        public virtual string stepmeta { get; set; }
        public virtual string stepmetas { get; set; }

        public virtual string program { get; set; }
        public virtual string programs { get; set; }
        public virtual string assignment { get; set; }
        public virtual string assignments { get; set; }
        public virtual string assignmentmeta { get; set; }
        public virtual string assignmentmetas { get; set; }

        public virtual string assignmentresponse { get; set; }
        public virtual string assignmentresponses { get; set; }
        public virtual string assignmentresponsedata { get; set; }
        public virtual string assignmentresponsedatas { get; set; }

        public virtual string forum { get; set; }
        public virtual string forums { get; set; }

        //PathCategory
        public virtual string pathcategories { get; set; }
        public virtual string pathcategory { get; set; }
        //Path
        public virtual string path { get; set; }
        public virtual string paths { get; set; }
        //PathField
        public virtual string pathfield { get; set; }
        public virtual string pathfields { get; set; }
        //PathTitle
        public virtual string pathtitle { get; set; }
        public virtual string pathtitles { get; set; }
        /// <summary>
        /// A pair added after this point stays unlocalized until NamingShim gets a matching
        /// override for it.
        /// </summary>
        public virtual string channel { get; set; }
        public virtual string channels { get; set; }
    }
}
