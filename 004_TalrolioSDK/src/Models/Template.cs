/*
 * Template stores a template of some TemplateKind with token and mechanism strings and a default
 * subject and body; TemplatePair groups an admin and a member FactionTemplate and picks a name
 * from them.
 */
using System;


namespace Talrolio.SDK.Models
{
    public class Template : SDKModel
    {
        public Template() { }

        public virtual Guid template_id { get; set; }
        public virtual TemplateKind kind { get; set; }
        public virtual string internal_name { get; set; }
        public virtual string name { get; set; }
        public virtual string description { get; set; }
        public virtual string tokens { get; set; }
        public virtual string mechanisms { get; set; }
        public virtual bool enabled { get; set; }
        public virtual string default_subject { get; set; }
        public virtual string default_body { get; set; }
    }

    public class TemplatePair
    {
        public FactionTemplate admin { get; set; }
        public FactionTemplate member { get; set; }



        #region Methods

        /// <summary>
        /// Prefers admin, then member, then an empty string; with admin null and member named
        /// "Welcome" it returns "Welcome". A non-null admin with a null name returns null without
        /// falling back.
        /// </summary>
        public string GetName()
        {
            if (admin != null)
            {
                return admin.name;
            }

            if (member != null)
            {
                return member.name;
            }

            return string.Empty;
        }

        #endregion
    }
}
