/*
 * Backs the registration and join screens. It supplies localized display strings, validates
 * registration and identity input, and checks alias availability with the server. It also looks up
 * FactionSimple entries by code or search text, redeems access codes and uploads a profile photo.
 * Validators return an empty string when input passes, and otherwise the localized message for the
 * first check that fails, in a fixed order. ValidateAsync and ValidateIdentityAsync share alias
 * state with ValidateHandleIfNeeded through ValidatedHandle and FailedHandle, which remember the
 * last handle the server accepted or rejected so that a repeat check skips the request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Responses;
using Talrolio.SDK.Models.Requests;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Talrolio.Native
{
    public class RegisterViewModel : BaseViewModel
    {
        /// <summary>
        /// Matches any character outside ASCII letters and digits. CleanHandle deletes every match,
        /// so "John_Doe 99!" becomes "JohnDoe99", and accented or other non-ASCII letters are
        /// removed as well.
        /// </summary>
        public static Regex RegexHandleClean = new Regex(@"[^a-zA-Z0-9]");

        /// <summary>
        /// The view goes to the base class and is also kept as RegisterView with its IRegisterView
        /// type, so Start can call ProcessAppCode on it. routeCode may be null or empty, in which
        /// case Start ignores it.
        /// </summary>
        public RegisterViewModel(IRegisterView view, string routeCode)
            : base(view, "RegisterViewModel")
        {
            RegisterView = view;
            RouteCode = routeCode;
        }

#region == INTERNATIONALIZED TEXTS  ========================================================
#region General
		/// <summary>
		/// Each Text_ property looks its string up on every read through
		/// TalrolioApp.GetLocalizedText, with the English literal as the fallback argument. Several
		/// are upper-cased after lookup, and those containing {0} are filled with
		/// TalrolioApp.GetLocalizedTalrolioName().
		/// </summary>
		public string Text_ErrorLoadingImage { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_ErrorLoadingImage, "Error loading image, please try again."); } }
		public string Text_TakeNewPhoto { get { return TalrolioApp.GetLocalizedText(I18NToken.Button_TakeNew, "Take a Photo"); } }
		public string Text_ChooseExistingPhoto { get { return TalrolioApp.GetLocalizedText(I18NToken.Button_ChooseExisting, "Choose a Photo"); } }
		public string Text_Uploading { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_Uploading, "Uploading Photo"); } }
		public string Text_MustAcceptTerms { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_MustAcceptTerms, "You must accept the terms in order to create an account."); } }
		public string Text_IdentityHeader { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_IdentityHeader, "Provide Your Identity"); } }
		public string Text_IdentitySubHeader { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_IdentitySubHeader, "Please provide your information"); } }

		public string Text_OnboardH1 { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_OnboardH1, "Hey there"); } }
		public string Text_SignIn { get { return TalrolioApp.GetLocalizedText(I18NToken.Button_SignIn, "Sign In").ToUpper(); } }
		public string Text_HaveAccessCode { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_HaveAccessCode, "Have an access code?"); } }
		public string Text_OnboardH2 { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_OnboardH2, "Let's get right to it"); } }
		public string Text_AccessCodeH2 { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_AccessCodeH2, "Verify Your Access Code"); } }

		/// <summary>
		/// Left unformatted here; EmptyFaction fills {0} with 4, the same minimum search length
		/// FindFaction uses.
		/// </summary>
		public string Text_ErrorCharactersRequired { get { return TalrolioApp.GetLocalizedText(I18NToken.Error_CharactersRequired, "{0} characters required to search"); } }
		public string Text_AliasWatermark { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_AliasWatermark, "Your alias/username"); } }
		public string Text_TalrolioWatermark { get { return string.Format(TalrolioApp.GetLocalizedText(I18NToken.Register_TalrolioWatermark, "Find your {0}"), TalrolioApp.GetLocalizedTalrolioName()); } }
		public string Text_AccessCodeWatermark { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_AccessCodeWatermark, "Passcode"); } }
		public string Text_NameWatermark { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_NameWatermark, "Your Real Name"); } }
		public string Text_DisplayNameWatermark { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_DisplayNameWatermark, "What People Call You"); } }
        public string Text_FirstNameWatermark { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_FirstNameWatermark, "First name"); } }
        public string Text_LastNameWatermark { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_LastNameWatermark, "Last name"); } }
        
        public string Text_FindTalrolio { get { return string.Format(TalrolioApp.GetLocalizedText(I18NToken.Register_FindTalrolio, "Join {0}"), TalrolioApp.GetLocalizedTalrolioName()); } }
		/// <summary>
		/// Uses the same token and fallback as Text_FindTalrolio, so both return identical text.
		/// </summary>
		public string Text_FindTalrolioTitle { get { return string.Format(TalrolioApp.GetLocalizedText(I18NToken.Register_FindTalrolio, "Join {0}"), TalrolioApp.GetLocalizedTalrolioName()); } }
		public string Text_JoinButtonText { get { return string.Format(TalrolioApp.GetLocalizedText(I18NToken.Register_JoinTalrolioButtonUpper, "Join {0}"), TalrolioApp.GetLocalizedTalrolioName()).ToUpper(); } }
		public string Text_JoinATalrolio { get { return string.Format(TalrolioApp.GetLocalizedText(I18NToken.Register_JoinATalrolio, "Join A {0}"), TalrolioApp.GetLocalizedTalrolioName()); } }

		public string Text_ProvideAccessCode { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_ProvideAccessCode, "Please provide your pass code."); } }
		public string Text_TagHelp_YourAlias { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_TagHelp_YourAlias, "YourAlias"); } }
		public string Text_TagHelp { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_TagHelp, "Friends will tag you with @YourAlias"); } }
		public string Text_NameHelp_DisplayName { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_NameHelp_DisplayName, "Display Name"); } }
		public string Text_NameHelp { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_NameHelp, "Your name will be shown as Display Name"); } }

		public string Text_ReadyToJoin { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_ReadyToJoin, "Ready To Join?"); } }
		public string Text_CreatePersonalAccount { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_CreatePersonalAccount, "Create your personal account"); } }
		public string Text_CreateYourAccount { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_CreateYourAccount, "Create your Account"); } }
		public string Text_ByCreatingYouAgree { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_AcceptTermsAndPrivacy, "By creating an account, you agree to the Privacy Policy and Terms of Use."); } }
		public string Text_PrivacyShort { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_PrivacyShort, "Privacy"); } }
		public string Text_TermsShort { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_TermsShort, "Terms"); } }
		public string Text_PrivacyPolicy { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_PrivacyPolicy, "Privacy Policy").ToUpper(); } }
		public string Text_TermsAndConditions { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_TermsAndConditions, "Terms & Conditions").ToUpper(); } }

		public string Text_CreateAccount { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_CreateAccount, "Create Account").ToUpper(); } }
        public string Text_Back { get { return TalrolioApp.GetLocalizedText(I18NToken.Button_Back, "Back").ToUpper(); } }
        public string Text_Next { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_Button_Next, "Next").ToUpper(); } }
        public string Text_Verify { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_Verify, "Verify").ToUpper(); } }
		public string Text_Copyright { get { return CoreAssumptions.COPYRIGHT; } }
		public string Text_HaveAccountOrCode { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_HaveAccountOrCode, "Have an account or code?"); } }
		public string Text_SignInHere { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_SignInHere, "Log in here."); } }
		public string Text_Registering { get { return TalrolioApp.GetLocalizedText(I18NToken.Register_Registering, "Creating Account. This might take a moment."); } }

		// Errors
		public string Text_MissingField { get { return TalrolioApp.GetLocalizedText(I18NToken.Error_MissingField, "You must fill out all fields"); } }
		public string Text_MissingEmail { get { return TalrolioApp.GetLocalizedText(I18NToken.Error_MissingEmail, "You must provide your email"); } }
		public string Text_InvalidEmail { get { return TalrolioApp.GetLocalizedText(I18NToken.Error_InvalidEmail, "Provided email does not appear to be a valid email"); } }
		public string Text_MissingCode { get { return TalrolioApp.GetLocalizedText(I18NToken.Error_MissingCode, "You must provide an Access Code"); } }
		public string Text_MissingAlias { get { return TalrolioApp.GetLocalizedText(I18NToken.Error_MissingAlias, "You must provide an Alias/Username"); } }
		public string Text_MissingName { get { return TalrolioApp.GetLocalizedText(I18NToken.Error_MissingName, "You must provide your name"); } }
		public string Text_MissingPassword { get { return TalrolioApp.GetLocalizedText(I18NToken.Error_MissingPassword, "You must provide a password"); } }
		public string Text_MissingTalrolio { get { return string.Format(TalrolioApp.GetLocalizedText(I18NToken.Error_MissingTalrolio, "You must select a {0}"), TalrolioApp.GetLocalizedTalrolioName()); } }
		public string Text_HandleInUse { get { return TalrolioApp.GetLocalizedText(I18NToken.Error_HandleInUse, "Provided alias/username is already in use"); } }
		public string Text_HandleNotValidated { get { return TalrolioApp.GetLocalizedText(I18NToken.Error_NotValidated, "Could not validate alias/username, please try again."); } }
#endregion
#endregion
    public IRegisterView RegisterView { get; set; }
        /// <summary>
        /// When true, FindFaction returns a placeholder entry built by EmptyFaction instead of an
        /// empty list, both for too-short input and for searches with no matches.
        /// </summary>
        public bool GenerateEmptyFactionSearchResult { get; set; }

        /// <summary>
        /// Last cleaned handle that the availability check accepted; the validators treat any
        /// handle not equal to it as not validated. After ValidateHandleIfNeeded runs, at most one
        /// of this and FailedHandle is non-empty.
        /// </summary>
        public string ValidatedHandle { get; set; }
        /// <summary>
        /// Last cleaned handle the availability check rejected; a validator whose handle equals
        /// this value returns Text_HandleInUse.
        /// </summary>
        public string FailedHandle { get; set; }
        /// <summary>
        /// Code supplied when this screen is opened by a route. Start processes it only when no
        /// TalrolioApp.EntryCode is pending, and it is not cleared afterwards.
        /// </summary>
        public string RouteCode { get; set; }

        
        public override void Start()
        {
            ExecuteMethod(MethodBase.GetCurrentMethod().Name,
                () =>
                {
                    base.Start();
                    // TalrolioApp.EntryCode takes precedence over RouteCode, and at most one of
                    // them is passed to ProcessAppCode per Start. Clearing the shared EntryCode
                    // keeps a later Start from processing the same code again.
                    if (!string.IsNullOrEmpty(TalrolioApp.EntryCode))
                    {
                        bool result = RegisterView.ProcessAppCode(TalrolioApp.EntryCode);
                        // Clear it after we get it processed
                        TalrolioApp.EntryCode = null;

                        return;
                    }
                    else if (!string.IsNullOrEmpty(RouteCode))
                    {
                        // End results begin exactly the same so lets just switch to the existing
                        // flow to reduce code duplication.
                        bool result = RegisterView.ProcessAppCode(RouteCode);
                        return;
                    }
                }
           );
        }
        /// <summary>
        /// Returns an empty string when the code is present and Text_MissingCode when it is null or
        /// empty. Only presence is checked here, not the code's content.
        /// </summary>
        public string ValidateAccessCode(string accessCode)
        {
            return ExecuteFunction(MethodBase.GetCurrentMethod().Name,
                () =>
                {
                    if (string.IsNullOrEmpty(accessCode))
                    {
                        return Text_MissingCode;
                    }

                    return string.Empty;
                }
            );
        }

        /// <summary>
        /// Validates the provided information.
        /// </summary>
        /// <returns>The validate.</returns>
        /// <param name="input">Information.</param>
        public async Task<string> ValidateAsync(Guid faction_id, FactionRegisterInput input)
        {
            // Checks run in the order code, handle, faction, then availability, and the first
            // failure wins: with both the code and the handle empty, the result is
            // Text_MissingCode.
            return await ExecuteFunctionAsync("Validate",
                async delegate
                {
                    // A null input fails with the generic Text_MissingField before any field is
                    // read.
                    if (input == null)
                    {
                        return Text_MissingField;
                    }

                    // Writes the cleaned handle back into the caller's input, so afterwards
                    // input.handle holds "JohnDoe99" rather than "John_Doe 99!". The later
                    // comparisons then use the same form that ValidateHandleIfNeeded stores. A
                    // handle made only of symbols cleans to empty and fails as missing.
                    input.handle = CleanHandle(input.handle);

                    if (string.IsNullOrEmpty(input.code))
                    {
                        return Text_MissingCode;
                    }
                    if (string.IsNullOrEmpty(input.handle))
                    {
                        return Text_MissingAlias;
                    }
                    // A Guid.Empty faction stops validation here, before any availability request
                    // is sent with it.
                    if (faction_id == Guid.Empty)
                    {
                        return Text_MissingTalrolio;
                    }
                    
                    if (!string.IsNullOrEmpty(input.handle))
                    {   
                        // May reuse a cached result: if the handle equals ValidatedHandle or
                        // FailedHandle, no request is made. Afterwards the two fields decide the
                        // outcome. A rejected handle gives Text_HandleInUse, and a handle found in
                        // neither field, as after an exception that cleared both, gives
                        // Text_HandleNotValidated.
                        await ValidateHandleIfNeeded(faction_id, input.handle);

                        if (input.handle == FailedHandle)
                        {
                            return Text_HandleInUse;
                        }

                        if (input.handle != ValidatedHandle)
                        {
                            return Text_HandleNotValidated;
                        }
                    }

                    return string.Empty;
                }
            );
        }

        /// <summary>
        /// Unlike ValidateAsync, the handle is optional here. The availability check runs only when
        /// a faction_id is supplied and input.handle is non-empty, and an empty handle passes.
        /// </summary>
        public async Task<string> ValidateIdentityAsync(MemberRegisterInput input, Guid? faction_id)
        {
            return await ExecuteFunctionAsync("ValidateIdentityAsync",
                async delegate
                {
                    if (input == null)
                    {
                        return Text_MissingField;
                    }


                    // All three name fields map to the same Text_MissingName message, so the
                    // result does not say which one was missing.
                    if (string.IsNullOrEmpty(input.name))
                    {
                        return Text_MissingName;
                    }
                    if (string.IsNullOrEmpty(input.first_name))
                    {
                        return Text_MissingName;
                    }
                    if (string.IsNullOrEmpty(input.last_name))
                    {
                        return Text_MissingName;
                    }
                    if (faction_id != null)
                    {
                        if (!string.IsNullOrEmpty(input.handle))
                        {
                            // input.handle is not cleaned before this call, while
                            // ValidateHandleIfNeeded stores the cleaned form. A handle such as
                            // "jo.e" is therefore checked as "joe" and then matches neither field,
                            // which gives Text_HandleNotValidated.
                            await ValidateHandleIfNeeded(faction_id.Value, input.handle);

                            if (input.handle == FailedHandle)
                            {
                                return Text_HandleInUse;
                            }

                            if (input.handle != ValidatedHandle)
                            {
                                return Text_HandleNotValidated;
                            }
                        }
                    }
                    return string.Empty;
                }
            );
        }

        /// <summary>
        /// Synchronous check for the email form, in this order: email present, email well-formed,
        /// the three name fields, then password. No handle or server check happens here.
        /// </summary>
        public string Validate(MemberRegisterInput input)
        {
            return ExecuteFunction(MethodBase.GetCurrentMethod().Name,
                () =>
                {
                    if (input== null)
                    {
                        return Text_MissingField; 
                    }

                    if (string.IsNullOrEmpty(input.email))
                    {
                        return Text_MissingEmail;
                    } 

                    var outEmail = "";
                    // The value written to outEmail is discarded; only the pass/fail result is
                    // used.
                    if (!CoreUtility.IsValidEmail(input.email, out outEmail))
                    {
                        return Text_InvalidEmail;
                    }

                    if (string.IsNullOrEmpty(input.name))
                    {
                        return Text_MissingName;
                    }
                    if (string.IsNullOrEmpty(input.first_name))
                    {
                        return Text_MissingName;
                    }
                    if (string.IsNullOrEmpty(input.last_name))
                    {
                        return Text_MissingName;
                    }
                    if (string.IsNullOrEmpty(input.password))
                    {
                        return Text_MissingPassword;
                    }

                    return string.Empty;
                }
            );
        }

        /// <summary>
        /// Keeps ValidatedHandle and FailedHandle as a one-entry cache of availability results, so
        /// validating an unchanged handle again does not call the server. It returns nothing;
        /// callers read the two fields after awaiting it.
        /// </summary>
        public async Task ValidateHandleIfNeeded(Guid faction_id, string handle)
        {
            await ExecuteFunction("ValidateHandleIfNeeded",
                async delegate
                {
                    try
                    {
                        // Cleaning happens on the local parameter; the caller's string is not
                        // changed. The comparison with the cached fields is exact and
                        // case-sensitive, so "Joe" and "joe" are checked separately.
                        handle = CleanHandle(handle);
                        if (string.IsNullOrEmpty(handle))
                        {
                            // An empty cleaned handle clears both fields rather than keeping a
                            // result for an earlier handle.
                            ValidatedHandle = string.Empty;
                            FailedHandle = string.Empty;
                        }
                        else if (handle != ValidatedHandle && handle != FailedHandle)
                        {
                            ActionResult result;
                            // With no signed-in account, the new-user availability call is used;
                            // otherwise the account variant is used. Both receive the same
                            // faction_id and cleaned handle.
                            if (TalrolioApp.CurrentAccount == null)
                            {
                                result = await TalrolioApp.HandleAvailableNewUserUnSafeAsync(faction_id, handle, null);
                            }
                            else
                            {
                                result = await TalrolioApp.HandleAvailableUnSafeAsync(faction_id, handle, null);
                            }

                            // Any non-success result, not only a "taken" answer, marks the handle
                            // as failed, and the validators then report it as Text_HandleInUse.
                            if (result.IsSuccess())
                            {
                                ValidatedHandle = handle;
                                FailedHandle = string.Empty;
                            }
                            else
                            {
                                ValidatedHandle = string.Empty;
                                FailedHandle = handle;
                            }
                        }
                    }
                    catch
                    {
                        // On any exception both fields are cleared, so the handle matches neither
                        // and the validators return Text_HandleNotValidated; the next call sends
                        // the request again.
                        ValidatedHandle = string.Empty;
                        FailedHandle = string.Empty;
                    }
                }
            );
        }
        

        /// <summary>
        /// Passes the registration input straight to TalrolioApp.RedeemCodeUnsafeAsync. Unlike most
        /// methods here, it is wrapped in ExecuteThrowingFunction.
        /// </summary>
        public async Task<ItemResult<AccountInfo>> DoRedeemAccessCode(FactionRegisterInput input)
        {
            return await ExecuteThrowingFunction(
                "DoRedeemAccessCode",
                async delegate
                {

                    return await TalrolioApp.RedeemCodeUnsafeAsync(input);
                }
            );
        }

        public async Task<FactionSimple> GetFactionByCode(string code)
        {
            return await ExecuteFunctionAsync("GetFactionByCode",
                async delegate
                {
                    try
                    {
                        // Null, empty and codes of two characters or fewer return null without a
                        // request.
                        if (!string.IsNullOrEmpty(code) && code.Length > 2)
                        {
                            var result = await TalrolioApp.GetFactionByCode(code);
                            return result.item;
                        }
                        return null;
                    }
                    catch (Exception ex)
                    {
                        // Failures are logged and turned into the same null the too-short path
                        // returns, so callers see no difference between them.
                        LogError(ex, "GetFactionByCode");
                        return null;
                    }
                }
            );
        } 

        public async Task<List<FactionSimple>> FindFaction(string text)
        {
            return await ExecuteFunctionAsync("FindFaction",
                async delegate
                {
        
                    try
                    {
                        // Searches need at least 4 characters. Shorter text returns an empty list,
                        // or, with GenerateEmptyFactionSearchResult set, a single placeholder
                        // reading "4 characters required to search".
                        if (string.IsNullOrEmpty(text) || text.Length < 4)
                        {
                            var emptyData = new List<FactionSimple>();
                            if (GenerateEmptyFactionSearchResult)
                            {
                                emptyData.Add(EmptyFaction(text));
                            }
                            return emptyData;
                        }
        
                        var data = new ListResult<FactionSimple>();
        
                        // LookupFactionAsync reports its result through this callback rather than
                        // a return value. Only a successful result replaces data, so after a
                        // failed lookup the items of the initial ListResult are returned.
                        Action<ListResult<FactionSimple>> closureFetched = (factions) =>
                        {
                            if (factions.IsSuccess())
                            {
                                data = factions;
                                // With no matches and GenerateEmptyFactionSearchResult set, a "no
                                // results" placeholder carrying Guid.Empty is added.
                                if (GenerateEmptyFactionSearchResult && data.items.Count == 0)
                                {
                                    data.items.Add(EmptyFaction(text));
                                }
                            }
                        };
        
                        // data is read only after this await completes, and whatever the callback
                        // assigned by then is returned.
                        await TalrolioApp.LookupFactionAsync(text, closureFetched);
         
                        return data.items;
                    }
                    catch (Exception ex)
                    {
                        LogError(ex, "FindFaction");
                        // On an exception the list holds one entry with Guid.Empty and the
                        // localized search-error text as its display_name, so the error shows up
                        // as a list row.
                        return new List<FactionSimple>()
                        {
                            new FactionSimple 
                            {
                                faction_id = Guid.Empty, display_name = Text_General_ErrorSearching
                            }
                        };
                    }
                }
            );
        }

        /// <summary>
        /// Returns display_name, or string.Empty for a null faction.
        /// </summary>
        public string FactionName(FactionSimple faction)
        {
            return ExecuteFunction(MethodBase.GetCurrentMethod().Name,
                () =>
                {
                    if (faction != null)
                    {
                        return faction.display_name;
                    }

                    return string.Empty;
                }
            );
        }

        /// <summary>
        /// Returns faction_id formatted by Guid.ToString, or string.Empty for a null faction.
        /// </summary>
        public string FactionID(FactionSimple faction)
        {
            return ExecuteFunction(MethodBase.GetCurrentMethod().Name,
                () =>
                {
                    if (faction != null)
                    {
                        return faction.faction_id.ToString();
                    }

                    return string.Empty;
                }
            );
        }

        /// <summary>
        /// Builds a placeholder whose faction_id is Guid.Empty and whose display_name carries the
        /// message. Below 4 characters it is the minimum-length notice, so "ab" gives "4 characters
        /// required to search"; otherwise it is the no-results text formatted with the search
        /// string.
        /// </summary>
        public FactionSimple EmptyFaction(string searchString)
        {
            return ExecuteFunction(MethodBase.GetCurrentMethod().Name,
                () =>
                {
                    if (string.IsNullOrEmpty(searchString) || searchString.Length < 4)
                    {
                        return new FactionSimple
                        {
                            faction_id = Guid.Empty,
                            display_name = string.Format(Text_ErrorCharactersRequired, 4)
                        };
                    }
                    return new FactionSimple
                    {
                        faction_id = Guid.Empty,
                        display_name = string.Format(Text_General_NoResultsFor, searchString)
                    };
                }
            );
        }

        /// <summary>
        /// Cleans the handle of invalid characters
        /// </summary>
        /// <param name="handle"></param>
        public static string CleanHandle(string handle)
        {
            // Null, empty and whitespace-only input return string.Empty. Otherwise every character
            // outside A–Z, a–z and 0–9 is removed, which can also leave an empty string, as for
            // "@@@".
            if (!string.IsNullOrWhiteSpace(handle))
            {
                var result = RegexHandleClean.Replace(handle, "");
                return result;
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the default handle based on the select faction or previous settings.
        /// </summary>
        /// <returns>The default handle.</returns>
        /// <param name="faction_id">Faction_id.</param>
        public string GetDefaultHandle(Guid faction_id)
        {
            // Prefers the handle stored on the available faction with the given id. If that yields
            // nothing and the current account belongs to at least one faction, it falls back to
            // the first available faction that has any handle. Returns string.Empty when neither
            // applies.
            return ExecuteFunction(MethodBase.GetCurrentMethod().Name,
                delegate
                {
                    var result = string.Empty;

                    if (faction_id != Guid.Empty)
                    {
                        var matchingFaction = TalrolioApp.GetAvailableFactions().FirstOrDefault(x => x.faction_id == faction_id && !string.IsNullOrEmpty(x.handle));
                        if (matchingFaction != null)
                        {
                            result = matchingFaction.handle;
                        }
                    }

                    // Reads TalrolioApp.CurrentAccount.factions_member, so this path relies on a
                    // signed-in account.
                    if (string.IsNullOrEmpty(result) && TalrolioApp.CurrentAccount.factions_member.Count > 0)
                    {
                        var memberFaction = TalrolioApp.GetAvailableFactions().FirstOrDefault(x => !string.IsNullOrEmpty(x.handle));
                        if (memberFaction != null)
                        {
                            result = memberFaction.handle;
                        }
                    }

                    return result;
                }
            );
        }

        public async Task<ItemResult<AccountInfo>> UpdateProfilePhoto(UploadedFile uploadedFile)
        {
            return await ExecuteFunctionAsync("UpdateProfilePhoto",
                async delegate
                {
                    // The current display name, first name, last name and email are copied into
                    // the request from TalrolioApp.CurrentAccount, so it carries the account's
                    // existing values; only avatar comes from the caller. This relies on
                    // CurrentAccount being set.
                    var profile = new ProfileInput
                    {
                        display_name = TalrolioApp.CurrentAccount.display_name,
                        first_name = TalrolioApp.CurrentAccount.first_name,
                        last_name = TalrolioApp.CurrentAccount.last_name,
                        email = TalrolioApp.CurrentAccount.email,
                        avatar = uploadedFile
                    };

                    return await TalrolioApp.ProfileUpdateUnSafe(profile);
                }
            );
        }
    }
}
