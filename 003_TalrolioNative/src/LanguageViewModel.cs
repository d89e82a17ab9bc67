/*
 * Builds the list of languages a user can pick and tracks which one is current. Start loads the
 * list before the base start runs. UpdateLanguage saves a new culture and then points
 * CurrentLanguage at the matching entry, so Start must have run first to fill Languages.
 */
using System.Collections.Generic;
using System.Linq;

using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.Native.Caching;

namespace Talrolio.Native
{
    public class LanguageViewModel : BaseViewModel
    {
        public LanguageViewModel(IViewModelView view) : base(view, "LanguageViewModel")
        {
        }

        #region Properties

        public string Text_Title { get { return TalrolioApp.GetLocalizedText(I18NToken.Language_SideBarLabel, "Language"); } }
        public string Text_PhoneDefault { get { return TalrolioApp.GetLocalizedText(I18NToken.PhoneDefaultLanguage, "Phone Default"); } }
        public string Text_PleaseSelect { get { return TalrolioApp.GetLocalizedText(I18NToken.Language_PleaseSelectBody, "Select your preferred language from the supported languages."); } }
        public string Text_LanguagePlaceholder { get { return TalrolioApp.GetLocalizedText(I18NToken.Language_LanguagePlaceholder, "preferred language"); } }
        public string Text_LanguageWarning { get { return TalrolioApp.GetLocalizedText(I18NToken.Language_LanguageWarning, "Note: Preferences will be reset if you log out."); } }
        public string Text_UpdateLanguage { get { return TalrolioApp.GetLocalizedText(I18NToken.Language_UpdateLanguage, "Update Language"); } }
        public string Text_UpdateSuccess { get { return TalrolioApp.GetLocalizedText(I18NToken.Language_UpdateSuccess, "Language Updated. Some changes will not take affect until the app has been restarted."); } }

        public List<IDPair> Languages { get; set; }

        public IDPair CurrentLanguage { get; set; }

        #endregion

        #region Lifecycle

        public override void Start()
        {
            ExecuteMethod(nameof(Start), () =>
            {
                LoadLanguages();

                base.Start();
            });
        }

        protected void LoadLanguages()
        {
            ExecuteMethod(nameof(LoadLanguages), () =>
            {
                var languages = new List<IDPair>();
                // The phone-default choice always comes first, which is why Languages[0] serves as
                // the fallback elsewhere in this class.
                languages.Add(new IDPair() { id = "", name = Text_PhoneDefault });
                if (TalrolioApp.Translation != null && TalrolioApp.Translation.CultureTranslations != null)
                {
                    // Adds one entry per available translation, in the order the dictionary's
                    // values enumerate; if Translation or its dictionary is null, only the
                    // phone-default entry exists.
                    foreach (var trans in TalrolioApp.Translation.CultureTranslations.Values)
                    {
                        languages.Add(new IDPair { id = trans.culture, name = trans.name });
                    }
                }
                Languages = languages;

                // Falls back to the first entry when no id matches the saved PreferredCulture; the
                // loop stops at the first match.
                CurrentLanguage = languages[0];
                foreach (var x in Languages)
                {
                    if(x.id == TalrolioApp.AppPreferences.PreferredCulture)
                    {
                        CurrentLanguage = x;
                        break;
                    }
                }
            });
        }

        #endregion

        #region Actions

        public bool UpdateLanguage(string culture)
        {
            return ExecuteFunction(nameof(UpdateLanguage), () =>
            {
                // The preference is saved before the lookup, so it is stored even when the culture
                // is not in Languages.
                TalrolioApp.UpdatePreferredCulture(culture);

                CurrentLanguage = Languages.FirstOrDefault(x => x.id == culture);
                // A culture missing from Languages leaves CurrentLanguage on the phone-default
                // entry.
                if(CurrentLanguage == null)
                {
                    CurrentLanguage = Languages[0];
                }

                return true;
            });
        }
        #endregion
    }
}
