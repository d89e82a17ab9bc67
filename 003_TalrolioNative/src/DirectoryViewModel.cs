/*
 * Drives a searchable directory list of accounts for one faction, optionally narrowed to a term or
 * an occasion. The constructor fixes the starting search mode and whether the user may switch it.
 * Start binds the view, runs an initial search when a term or occasion is set, and loads the
 * faction's commands. DoSearch records the keyword and hands off to the base refresh.
 * PerformRefreshData and PerformGetMoreData both fetch pages through FindTarget and drop any page
 * whose keyword no longer matches Keyword. Message and term rows are mixed into the results as
 * AccountSimple items told apart by ui_token.
 */
using Talrolio.Native.Caching;

using Talrolio.SDK;
using Talrolio.SDK.Models;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Talrolio.Native
{
	public class DirectoryViewModel : BaseDataListViewModel<AccountSimple>
	{
		#region Constants
		
		/// <summary>
		/// ui_token marking a row that only carries a message in ui_text, such as no results or an
		/// error.
		/// </summary>
		public const string TOKEN_TEXT = "text";
		/// <summary>
		/// ui_token marking a row that carries a Term in ui_data, prepended to unscoped listings.
		/// </summary>
		public const string TOKEN_TERM = "term";
		
		#endregion

		public DirectoryViewModel(IDirectoryView view, FactionPublic faction, Term term, Occasion occasion)
			 : base(view, nameof(DirectoryViewModel))
		{
			// Only the id of the passed faction is used; the faction object itself is replaced by
			// the one the app returns for that id.
			Faction = TalrolioApp.GetAvailableFaction(faction.faction_id, false);
            Term = term;
			Occasion = occasion;

			DirectoryView = view;

            // An occasion or a delegate-style faction fixes Member mode. A term alone starts in
            // Principal mode with the selector shown. Anything else is Member with no selector, so
            // Principal, whose seat search needs Term, is reached only when Term is set.
            if(Faction.config.principal_is_delegate || Occasion != null)
			{
				Mode = SearchMode.Member;
				ShowModeSelector = false;
			}
			else if(Term != null)
			{
				Mode = SearchMode.Principal;
				ShowModeSelector = true;
			}
			else
			{
				Mode = SearchMode.Member;
				ShowModeSelector = false;
			}
		}
		
		#region UI Properties
		
		public String Text_Title 
		{
			get
			{
				if(Occasion != null)
					return Occasion.title;
				else
					return Term?.name;
			}
		}

		public String Text_Actions
		{
			get { return TalrolioApp.GetLocalizedText(I18NToken.Seats_Directory_TakeAction, "Actions.."); }
		}

		public String Text_Directory
		{
			get { return TalrolioApp.GetLocalizedText(I18NToken.General_Directory, "Directory"); }
		}

		public String Text_SearchPlaceholder
		{
			get { return TalrolioApp.GetLocalizedText(I18NToken.Seats_Directory_PeopleSearchPlaceholder, "Search.."); }
		}

		public String Text_NoResultsFormat
		{
			get { return TalrolioApp.GetLocalizedText(I18NToken.Seats_Directory_NoResultsFormat, "No matches found for {0}."); }
		}

		public String Text_NoPeople
		{
			get { return TalrolioApp.GetLocalizedText(I18NToken.Seats_Directory_NoPeople, "No one seems to be a part of this yet."); }
        }
        #endregion


        #region Public Properties

        public bool ShowModeSelector { get; set; }

        public SearchMode Mode { get; set; }

        public Term Term { get; set; }

        public FactionPublic Faction { get; set; }

		public Occasion Occasion { get; set; }

		private List<Command> Commands { get; set; }

		public List<Command> TermCommands { get; set; }

		public List<Command> GlobalCommands { get; set; }

		public IDirectoryView DirectoryView { get; set; }

        public string Keyword { get; set; }

        /// <summary>
        /// Set to a new GUID on every DoSearch, so each search has a distinct RefreshParameter.
        /// </summary>
        private string _refreshParameter;

        public override string RefreshParameter => _refreshParameter;

        public override int ScrollThresholdCount => TalrolioApp.AppConfig.Directory.ScrollThresholdCount;

        public override int ScrollThresholdSize => TalrolioApp.AppConfig.Directory.ScrollThresholdSize;
        #endregion


        #region Ui Properties

        public string ModeIcon
        {
            get
            {
                switch (Mode)
                {
                    case SearchMode.Principal:
                        return "\uF0DC";

                    case SearchMode.Member:
                        return "\uF0DC";
                }

                return "\uF0DC";
            }
        }

        public String ModeText
        {
            get
            {
                switch (Mode)
                {
                    case SearchMode.Principal:
                        return TalrolioApp.GetLocalizedText(Faction.naming.principals, Faction.naming.principals);

                    case SearchMode.Member:
                        return TalrolioApp.GetLocalizedText(Faction.naming.member_legals, Faction.naming.member_legals);
                }

                return TalrolioApp.GetLocalizedText(Faction.naming.member_legals, Faction.naming.member_legals);
            }
        }
        #endregion


        #region Navigation

        public override void Start()
        {
            ExecuteMethod(nameof(Start), () =>
            {
                base.Start();

                DirectoryView.BindActions();
                DirectoryView.BindMode();

                // With no term or occasion, an empty search would return an empty list anyway, so
                // the first search waits for the user.
                if(Term != null || Occasion != null)
					DoSearch(string.Empty);

				EnsureCommands();
            });
        }
        #endregion


        #region Lists

        protected override Task PerformRefreshData(RequestToken requestToken, bool force)
        {
            var result = ExecuteMethodAsync(nameof(PerformRefreshData), async () =>
            {
                // The keyword is captured before the await so the result can be checked against
                // the current Keyword once the fetch returns.
                var keyword = Keyword;

				ListResult<AccountSimple> data = await FindTarget(keyword, 0);

				//Check if it should still be considered fresh data
				if(keyword == Keyword)
				{
					// Only the unscoped, empty-keyword listing gets the faction's terms as leading
					// rows.
					if(String.IsNullOrEmpty(keyword) && Term == null && Occasion == null)
					{
						//Add available terms at the front of the list
						if(Faction.terms_public != null)
						{
							// Sorting descending and then inserting each term at index 0 leaves
							// them ascending at the top: B, A, C sorts to C, B, A, and the inserts
							// give A, B, C.
							var reversed = Faction.terms_public.OrderByDescending(x => x.name).ToList();
							foreach(var item in reversed)
								data.items.Insert(0, new AccountSimple { ui_token = TOKEN_TERM, ui_text = item.name, ui_data = item });
						}
					}
                    
					OnDataRetrieved(requestToken, true, data);
				}
            });

            return result;
        }

        protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
        {
            var result = ExecuteMethodAsync(nameof(PerformGetMoreData), async () =>
            {
                var keyword = Keyword;

                // skip is the number of rows already loaded and becomes the offset for the next
                // page.
                var data = await FindTarget(keyword, skip);

				//Check if it should still be considered fresh data
				if(keyword == Keyword)
				{
					OnMoreDataRetrieved(requestToken, true, data);
				}
            });

            return result;
        }
        #endregion


        #region Public Methods

        public void ChangeMode()
        {
            ExecuteMethod(nameof(ChangeMode), () =>
            {
                // Any mode other than Principal, including unknown values, switches to Principal.
                switch (Mode)
                {
                    case SearchMode.Principal:
                        Mode = SearchMode.Member;
                        break;

                    case SearchMode.Member:
                    default:
                        Mode = SearchMode.Principal;
                        break;
                }

                DirectoryView.BindMode();

                // Re-runs the current keyword so the list matches the new mode at once.
                DoSearch(Keyword);
            });
        }

        public Task DoSearch(string keyword)
        {
            _refreshParameter = Guid.NewGuid().ToString();
            Keyword = keyword;
            return DoRefreshData();
        }
        
        #endregion


        #region Search

        private Task<ListResult<AccountSimple>> FindTarget(string text, int skip)
        {
            var result = ExecuteFunctionAsync(nameof(FindTarget), async () =>
            {
                try
                {
                    // Returns an empty result with no call and no message row; this is what the
                    // unscoped directory holds before anything is typed.
                    if(String.IsNullOrEmpty(text) && Term == null && Occasion == null)
                        return new ListResult<AccountSimple>();

					// An occasion takes precedence over Mode: its attendees are searched whatever
					// the mode is.
					if(Occasion != null)
					{
						var resultAttendees = await TalrolioApp.OcassionAttendeesFindUnsafeAsync(Faction.faction_id, Occasion.occasion_id, text, skip, TalrolioApp.AppConfig.Directory.PageSize);

						if(resultAttendees.IsSuccess())
						{
							// An empty page becomes one message row: "no people" when nothing was
							// typed, otherwise the no-matches text with the keyword.
							if(resultAttendees.items.Count == 0)
							{
								if(String.IsNullOrEmpty(text))
									resultAttendees.items.Add(new AccountSimple { ui_token = TOKEN_TEXT, ui_text = String.Format(Text_NoPeople, text) });
								else
									resultAttendees.items.Add(new AccountSimple { ui_token = TOKEN_TEXT, ui_text = String.Format(Text_NoResultsFormat, text) });
							}
                        
							return resultAttendees;
						}
						else
						{
							// A failed response is replaced by a single error row, so the list
							// shows a message rather than nothing.
							return new ListResult<AccountSimple>
							{
								items = new List<AccountSimple>
								{
									new AccountSimple { ui_token = TOKEN_TEXT, ui_text = Text_General_ErrorSearching },
								},
							};
						}
					}

					ListResult<AccountSimple> result;

                    switch (Mode)
                    {
                        //Search for a seat
                        case SearchMode.Principal:
                             // Seat search depends on Term being non-null, which the constructor
                             // ensures whenever it selects this mode.
                             result = await TalrolioApp.SeatFindUnsafeAsync(Faction.faction_id, Term.term_id, text, skip, TalrolioApp.AppConfig.Directory.PageSize);
                            break;

                        //Search for a member
                        case SearchMode.Member:
                        default:
                            // Member search passes the term id when there is one and null
                            // otherwise, so an unscoped search covers the whole faction.
                            result = await TalrolioApp.AccountFindUnsafeAsync(Faction.faction_id, Term?.term_id, null, text, skip, TalrolioApp.AppConfig.Directory.PageSize);
                            break;
                    }

                    if(result.IsSuccess())
                    {
                        if(result.items.Count == 0)
                        {
							// When unscoped, text is never empty here because of the early return
							// above, so only the no-matches message applies.
							if(Term == null && Occasion == null)
							{
								result.items.Add(new AccountSimple { ui_token = TOKEN_TEXT, ui_text = String.Format(Text_NoResultsFormat, text) });
							}
							else
							{
								if(String.IsNullOrEmpty(text))
									result.items.Add(new AccountSimple { ui_token = TOKEN_TEXT, ui_text = String.Format(Text_NoPeople, text) });
								else
									result.items.Add(new AccountSimple { ui_token = TOKEN_TEXT, ui_text = String.Format(Text_NoResultsFormat, text) });
							}
                        }
                        
                        return result;
                    }
                    else
                    {
                        return new ListResult<AccountSimple>
                        {
                            items = new List<AccountSimple>
                            {
                                new AccountSimple { ui_token = TOKEN_TEXT, ui_text = Text_General_ErrorSearching },
                            },
                        };
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and turned into the same single error row used for a
                    // failed response.
                    LogError(ex, nameof(FindTarget));
                    return new ListResult<AccountSimple>
                    {
                        items = new List<AccountSimple>
                        {
                            new AccountSimple { ui_token = TOKEN_TEXT, ui_text = Text_General_ErrorSearching },
                        },
                    };
                }
            }, null);

            return result;
        }
        #endregion


		#region Commands

		/// <summary>
		/// The returned task is not awaited, so Start finishes before the commands arrive.
		/// TermCommands and GlobalCommands stay null until the callback runs, and the view is
		/// re-bound from inside the callback.
		/// </summary>
		private void EnsureCommands()
		{
			ExecuteMethodAsync(nameof(EnsureCommands), async () =>
			{
				try
				{
					FetchedRequestDelegate<ListResult<Command>> onFetched = (requestToken, isFreshData, foundData) =>
					{
						Commands = foundData.items;
						// Commands are split by target. Ones targeting neither Term nor None are
						// kept only in Commands.
						TermCommands = foundData.items.Where(x => x.command_target == CommandTarget.Term).ToList();
						GlobalCommands = foundData.items.Where(x => x.command_target == CommandTarget.None).ToList();
                        
						DirectoryView.BindActions();
					};

					await TalrolioApp.CommandsGetAvailable(RequestToken.Empty, Faction.faction_id, false, onFetched, null);
				}
				catch(Exception ex)
				{
					LogError(ex, nameof(EnsureCommands));
				}
			});
		}
		#endregion


		/// <summary>
		/// Principal searches seats within a term; Member searches accounts or occasion attendees.
		/// </summary>
		public enum SearchMode
		{
			Principal = 0,
			Member = 1,
		}
	}
}
