/*
 * Builds and binds the dashboard side menu. BuildMenuData fills Data with a flat, ordered list of
 * header, talrolio and button MenuItems, using the localized label getters, the current account's
 * factions and CoreAssumptions flags. BindData then asks the view to rebind the profile and then
 * the menu. Start builds and binds before calling base.Start, OnAppear only rebinds the existing
 * Data, and RebindMenu rebuilds and rebinds on demand. Every step runs inside ExecuteMethod under
 * its own name, and MenuItem.kind tells the view which fields of each entry apply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native
{
    /// <summary>
    /// ViewModel for the dashboard menu
    /// </summary>
    public class DashboardMenuViewModel : BaseViewModel<IDashboardMenuView>
    {
        #region construction

        public DashboardMenuViewModel(IDashboardMenuView view) : base(view, "DashboardMenuViewModel")
        {
        }

        #endregion

        #region i18n

        public string Text_ViewAccountSettings
        {
            get { return TalrolioApp.GetLocalizedText(I18NToken.ViewAccountSettings, "View Account Settings"); }
        }

        public string Text_HelpAndSettings
        {
            get { return TalrolioApp.GetLocalizedText(I18NToken.HELPANDSETTINGS, "HELP & SETTINGS"); }
        }

        public string Text_Session
        {
            get { return TalrolioApp.GetLocalizedText(I18NToken.SESSION, "SESSION"); }
        }
		
		public string Text_Help
        {
            get { return TalrolioApp.GetLocalizedText(I18NToken.HELP, "HELP"); }
        }

        public string Text_Disclaimers
        {
            get { return TalrolioApp.GetLocalizedText(I18NToken.DISCLAIMERS, "DISCLAIMERS"); }
        }

        public string Text_Platform
        {
            get { return TalrolioApp.GetLocalizedText(I18NToken.PLATFORM, "PLATFORM"); }
        }


        public string Text_MyHavens
        {
            // The localized "MY {0}" format is filled with the plural talrolio name and the whole
            // result is upper-cased, so it matches the other upper-case section headers whatever
            // case the plural name comes in.
            get { return string.Format(TalrolioApp.GetLocalizedText(I18NToken.My_0, "MY {0}"), TalrolioApp.GetLocalizedTalrolioNamePlural()).ToUpper(); }
        }

        public string Text_TermsAndConditions
        {
            get { return TalrolioApp.GetLocalizedText(I18NToken.TermsAndConditions, "Terms & Conditions"); }
        }

        public string Text_PrivacyPolicy
        {
            get { return TalrolioApp.GetLocalizedText(I18NToken.PrivacyPolicy, "Privacy Policy"); }
        }

        public string Text_Terms
        {
            get { return TalrolioApp.GetLocalizedText(I18NToken.menu_Terms, "Terms"); }
        }

        public string Text_Privacy
        {
            get { return TalrolioApp.GetLocalizedText(I18NToken.menu_Privacy, "Privacy"); }
        }

        public string Text_FeedbackAndIdeas
        {
            get { return TalrolioApp.GetLocalizedText(I18NToken.FeedbackAndIdeas, "Feedback & Ideas"); }
        }

        public string Text_About
        {
            get { return TalrolioApp.GetLocalizedText(I18NToken.About, "About"); }
        }

        public string Text_SETTINGS
        {
            get { return TalrolioApp.GetLocalizedText(I18NToken.SETTINGS, "SETTINGS");}
        }

        public string Text_ACTIONS
        {
            get { return TalrolioApp.GetLocalizedText(I18NToken.ACTIONS, "ACTIONS");}
        }

        public string Text_EditAccount
        {
            get { return TalrolioApp.GetLocalizedText(I18NToken.MyAccount, "My Account.."); }
        }

        public string Text_EditProfile
        {
            get { return TalrolioApp.GetLocalizedText(I18NToken.MyProfile, "My Profile.."); }
        }

        public string Text_BillingInformation
        {
            get { return TalrolioApp.GetLocalizedText(I18NToken.ManageBilling, "Manage Billing.."); }
        }

        public string Text_FindTalrolio
        {
            // Uses the singular talrolio name, while the MY header uses the plural.
            get { return string.Format(TalrolioApp.GetLocalizedText(I18NToken.JoinTalrolio, "Join {0}.."), TalrolioApp.GetLocalizedTalrolioName());}
        }

        public string Text_SignOut
        {
            get { return TalrolioApp.GetLocalizedText(I18NToken.SignOut, "Sign Out"); }
        }

        #endregion



        #region properties

        /// <summary>
        /// Holds the list from the last BuildMenuData call; it stays null until Start or RebindMenu
        /// has run, and OnAppear reuses it without rebuilding.
        /// </summary>
        public List<MenuItem> Data { get; set; }

		#endregion

		#region methods



		public override void OnAppear()
		{
			// Only rebinds, never rebuilds, so changes to the account's factions or configuration
			// reach the menu only through Start or RebindMenu.
			ExecuteMethod("OnAppear", () =>
				{
        base.OnAppear();
        
        //Always rebind the data when we land here
        BindData();
			}, null, false);
		}

        public override void Start()
        {
			ExecuteMethod("Start", () =>
				{
                
                // Data is built before the view is asked to rebind, and base.Start runs only after
                // both steps.
                BuildMenuData();
                BindData();
        
                base.Start();
        
			}, null, false);
         }


        public void RebindMenu()
        {
			// Same build-then-bind sequence as Start, but without calling base.Start, so it can be
			// repeated at any time after startup.
			ExecuteMethod("RebindMenu", () =>
				{
            BuildMenuData();
            BindData();
			}, null, false);
        }

        /// <summary>
        /// Builds up the information about the menu
        /// </summary>
        protected void BuildMenuData()
        {
			ExecuteMethod("BuildMenuData", () =>
				{
            //Define the menu contents here
            Dictionary<Guid, FactionPublic> factions = new Dictionary<Guid, FactionPublic>();

            if (TalrolioApp.CurrentAccount.factions_member != null) { foreach (FactionPublic f in TalrolioApp.CurrentAccount.factions_member) { factions[f.faction_id] = f; } }
            // Either list may be null and is then skipped; member entries win because a manager
            // entry is added only when its id is absent. Example: member [A], manager [A, B] gives
            // {A from the member list, B}.
            if (TalrolioApp.CurrentAccount.factions_manager != null) { foreach (FactionPublic f in TalrolioApp.CurrentAccount.factions_manager) { if (!factions.ContainsKey(f.faction_id)) { factions[f.faction_id] = f; } } }

            List<MenuItem> result = new List<MenuItem>();

            result.Add(new MenuItem { kind = MenuItem.Kind.header,text = Text_SETTINGS});
            result.Add(new MenuItem { kind = MenuItem.Kind.button,    text = Text_EditAccount, identifier = "account" });

            //Profile is only filled in if we are in a Talrolio
            if (factions.Count > 0)
            {
                result.Add(new MenuItem { kind = MenuItem.Kind.button,    text = Text_EditProfile, identifier = "profile" });
            }

            // The billing entry depends only on the SHOW_BILLING flag, not on the account.
            if (CoreAssumptions.SHOW_BILLING)
            {
                result.Add(new MenuItem { kind = MenuItem.Kind.button,    text = Text_BillingInformation, identifier = "billing" });
            }

            if (factions.Count > 0)
            {
                result.Add(new MenuItem { kind = MenuItem.Kind.header,text = Text_MyHavens});
                // Factions are listed in display_name order, each row carrying the faction id as
                // identifier and the medium logo image as image_url.
                foreach (FactionPublic f in factions.Values.OrderBy(f => f.display_name))
                {
                    result.Add(new MenuItem { kind = MenuItem.Kind.talrolio,      identifier = f.faction_id.ToString(), text = f.display_name, image_url = f.logo.GetImageMedium()});
                }
            }

            // The ACTIONS section with the join entry is added only when PREVENT_ACCESSCODE is
            // false.
            if (!CoreAssumptions.PREVENT_ACCESSCODE)
            {
                result.Add(new MenuItem { kind = MenuItem.Kind.header,text = Text_ACTIONS});
                result.Add(new MenuItem { kind = MenuItem.Kind.button,    text = Text_FindTalrolio, identifier = "addhaven"});
            }
			
			result.Add(new MenuItem { kind = MenuItem.Kind.header, text = Text_Help });
			
			result.Add(new MenuItem { kind = MenuItem.Kind.button,    text = Text_FeedbackAndIdeas, identifier = "ideas" });

            // If either additional document URL is configured, a DISCLAIMERS section lists those
            // and the platform terms and privacy follow under PLATFORM with the short labels.
            // Otherwise only PLATFORM appears, with the full labels. Both paths reuse the
            // identifiers "terms" and "privacy", so target_url is what tells the entries apart.
            if(!string.IsNullOrEmpty(CoreAssumptions.ADDITIONAL_PRIVACY) || !string.IsNullOrEmpty(CoreAssumptions.ADDITIONAL_TERMS)){

                result.Add(new MenuItem { kind = MenuItem.Kind.header,text = Text_Disclaimers});

                if(!string.IsNullOrEmpty(CoreAssumptions.ADDITIONAL_TERMS))
                {
                    result.Add(new MenuItem {kind = MenuItem.Kind.button,text = Text_TermsAndConditions,identifier = "terms", target_url = CoreAssumptions.ADDITIONAL_TERMS});    
                }

                if(!string.IsNullOrEmpty(CoreAssumptions.ADDITIONAL_PRIVACY))
                {
                    result.Add(new MenuItem {kind = MenuItem.Kind.button,text = Text_PrivacyPolicy,identifier = "privacy", target_url = CoreAssumptions.ADDITIONAL_PRIVACY});    
                }

                result.Add(new MenuItem { kind = MenuItem.Kind.header,text = Text_Platform});

                result.Add(new MenuItem { kind = MenuItem.Kind.button,    text = Text_Terms, identifier = "terms", target_url = TalrolioApp.AppConfig.TermsUrl});
                result.Add(new MenuItem { kind = MenuItem.Kind.button,    text = Text_Privacy, identifier = "privacy", target_url = TalrolioApp.AppConfig.PrivacyUrl });

            }else{

                result.Add(new MenuItem { kind = MenuItem.Kind.header,    text = Text_Platform });

                result.Add(new MenuItem { kind = MenuItem.Kind.button,    text = Text_TermsAndConditions, identifier = "terms", target_url = TalrolioApp.AppConfig.TermsUrl});
                result.Add(new MenuItem { kind = MenuItem.Kind.button,    text = Text_PrivacyPolicy, identifier = "privacy", target_url = TalrolioApp.AppConfig.PrivacyUrl  });
            }

            // About and Sign Out close the menu in every configuration, after whichever disclaimer
            // branch ran.
            result.Add(new MenuItem { kind = MenuItem.Kind.button,    text = Text_About, identifier = "about" });
            
            result.Add(new MenuItem { kind = MenuItem.Kind.button,    text = Text_SignOut, identifier = "logoff"});

            Data = result;
			}, null, false);
        }

        /// <summary>
        /// Binds the menu view, and profile
        /// </summary>
        protected void BindData()
        {
			ExecuteMethod("BindData", () =>
				{
            // The profile is rebound before the menu.
            View.BindProfile();

            //Now rebind the menu contents
            View.BindMenu();
			}, null, false);
        }

        #endregion
    }

    /// <summary>
    /// kind decides which fields matter. Headers use only text. Talrolio rows add an identifier and
    /// image_url. Buttons use an identifier and, for documents, target_url.
    /// </summary>
    public class MenuItem
    {
        public enum Kind { header, talrolio, button }

        public MenuItem()
        {
            
        }

        public Kind kind { get; set; }
        public string text { get; set; }
        public string image_url { get; set; }
        public string identifier { get; set; }     
        public string target_url { get; set; }
        
        /// <summary>
        /// True only for a non-null, non-empty image_url; in BuildMenuData only talrolio rows set
        /// one.
        /// </summary>
        public bool HasImage { get { return !string.IsNullOrEmpty(image_url); } }
    }
}
