/*
 * Backs the RSVP screen where the user picks an answer, claims items and chooses which delegates
 * to include. The constructor copies the occasion's existing response; when there is none,
 * ProcessData creates an Attending one. ProcessData derives Delegates, AttendeeCounts and
 * ClaimedItems from that response and the occasion. ClaimItem and UnclaimItem edit the response's
 * claim lists, rerun ProcessData and rebind the view. SubmitResponse validates through
 * ValidateResponse before sending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Talrolio.SDK;
using Talrolio.SDK.Models;

using Newtonsoft.Json;

namespace Talrolio.Native
{
    public class OccasionResponseViewModel : BaseViewModel <IOccasionResponseView>
	{
		public OccasionResponseViewModel(IOccasionResponseView view, FactionPublic faction, Occasion occasion, bool delegatesIncludeHeader = false)
			: base(view, nameof(OccasionResponseViewModel))
		{
			this.Faction = faction;
            // Unlike the response, the occasion is not copied. ProcessData writes the delegate
            // list and include flags straight into the caller's object.
            this.Occasion = occasion;
            this.DelegatesIncludeHeader = delegatesIncludeHeader;
            if (this.Occasion.occasion_response != null)
            {
                // The JSON copy lets claims and the answer be edited, and then abandoned, without
                // changing the occasion's stored response.
                this.Response = JsonConvert.DeserializeObject<OccasionResponse>(JsonConvert.SerializeObject(this.Occasion.occasion_response));
            }

            // Running ProcessData here means Response, Delegates and ClaimedItems are set before
            // Start or the view binds.
            this.ProcessData ();
        }

        #region Properties -----------------------------------------

        public string Text_NoClaimedItems
        {
            get
            {
                return TalrolioApp.GetLocalizedText ( I18NToken.Occasion_NoClaimedItems, "You have not yet claimed anything" );
            }
        }

        public string Text_MustClaimMinimum
        {
            get
            {
                return TalrolioApp.GetLocalizedText ( I18NToken.Occasion_MustClaimMinimum, "You must claim at least {0} {1}" );
            }
        }

        public string Text_OfFormat
        {
            get
            {
                return TalrolioApp.GetLocalizedText (I18NToken.Occasion_ofPluralFormat, "({0} of Max:{1})");
            }
        }

        public string Text_Title
        {
            get
            {
                string format = TalrolioApp.GetLocalizedText ( I18NToken.OccasionResponse, "{0} Response");
                return string.Format ( format, this.Faction.naming.occasion );
            }
        }

        public string Text_DelegateHeader
        {
            get
            {
                return TalrolioApp.GetLocalizedText ( I18NToken.Occasion_IncludeInRSVP, "Include in RSVP" );
            }
        }

		public string Text_DelegateNotice
		{
			get
			{
                return TalrolioApp.GetLocalizedText ( I18NToken.OccasionDelegateNotice, "Respond on behalf of the people checked" );
			}
		}

        public string Text_MyInventory
        {
            get
            {
                string format = TalrolioApp.GetLocalizedText ( I18NToken.Occasion_MyInventoryFormat, "My {0}" );
                return string.Format(format, this.Occasion.item_name);
            }
        }

		public string Text_MaxItemWarning
		{
            get
            {
                string format = TalrolioApp.GetLocalizedText ( I18NToken.Occasion_ItemsMaxWarningFormat, "You cannot claim more than {0} {1}." );
                return string.Format ( format, this.Occasion.items_max, this.Occasion.item_name );
            }
		}

		public string Text_MyNote
		{
			get
			{
                return TalrolioApp.GetLocalizedText ( I18NToken.OccasionMyNote, "My Notes" );
			}
		}

		public string Text_Attendees
		{
			get
			{
                return TalrolioApp.GetLocalizedText ( I18NToken.Occasion_AttendeesLabel, "Attendees" );
			}
		}

		public string Text_IncludingSelf
		{
			get
			{
                return TalrolioApp.GetLocalizedText ( I18NToken.Occasion_AttendeesIncludingSelfLabel, "Including Self" );
			}
		}

		public string Text_Select
		{
			get
			{
                return TalrolioApp.GetLocalizedText ( I18NToken.OccasionSelect, "Claim" );
			}
		}

        public string Text_Attend
        {
            get
            {
                return TalrolioApp.GetLocalizedText ( I18NToken.OccasionAttend, "Attend" );
            }
        }

		public string Text_Tentative
		{
			get
			{
                return TalrolioApp.GetLocalizedText ( I18NToken.OccasionTentative, "Tentative" );
			}
		}

		public string Text_Decline
		{
			get
			{
                return TalrolioApp.GetLocalizedText ( I18NToken.OccasionDecline, "Decline" );
			}
		}


        public bool DelegatesIncludeHeader { get; set; }

        public FactionPublic Faction { get; set; }

        public Occasion Occasion { get; set; }

        public OccasionResponse Response { get; set; }

        /// <summary>
        /// A display list: the response's claims plus at most one placeholder row marked with
        /// TOKEN_TEXT. It is not the list that gets submitted.
        /// </summary>
        public List<OccasionItem> ClaimedItems { get; set; }

        /// <summary>
        /// Choices 0 through guest_limit as string id/name pairs, built once and then kept.
        /// </summary>
        public List<IDPair> AttendeeCounts { get; set; }

        /// <summary>
        /// One row per occasion delegate, optionally preceded by a header row.
        /// </summary>
        public List<OccasionUIModel> Delegates { get; set; }

		#endregion ================================================

		#region LifecycleMethods -----------------------------------

		public override void Start()
		{
			ExecuteMethod (
				"Start",
				() =>
				{
					base.Start ();
                    // The view binds after base.Start; the lists it reads were already built in
                    // the constructor.
                    this.View.BindData ();
				}
			);
		}


        public override void OnAppear()
        {
            ExecuteMethod (
                "OnAppear",
                () =>
                {
                    // Rebinds only when HasAppeared is already true on entry, since the check runs
                    // before base.OnAppear.
                    if (this.HasAppeared )
                    {
                        this.View.BindData ();
                    }
                    base.OnAppear ();
                }
            );
        }

		#endregion ================================================

		#region MethodGroup ----------------------------------------

		/// <summary>
		/// Safe to call repeatedly. Each call fills in missing parts of Response and the occasion,
		/// then rebuilds Delegates and ClaimedItems from scratch; only AttendeeCounts survives once
		/// built.
		/// </summary>
		protected void ProcessData()
		{
			ExecuteMethod(
                "ProcessData", 
                () =>
                {
                    if (this.Response == null)
                    {
                        // A first-time responder defaults to Attending with an empty note.
                        this.Response = new OccasionResponse
                        {
                            occasion_id = this.Occasion.occasion_id,
                            account_id = TalrolioApp.CurrentAccount.account_id,
                            response = AttendingType.Attending,
                            response_utc = DateTime.UtcNow,
                            response_note = string.Empty
                        };
                    }

                    if (this.Response.claimed_items == null )
                    {
                        this.Response.claimed_items = new List<OccasionItem>();
                    }

                    if ( this.Occasion.delegates == null )
                    {
                        this.Occasion.delegates = new List<DelegateInfo> ();
                    }
					
                    // Include flags from the previous response are copied onto the occasion's
                    // delegates, matched by account_id. Delegates with no earlier entry keep their
                    // current flag. Earlier entries with no matching delegate are ignored.
                    if (this.Occasion.delegates != null && this.Occasion.delegates.Count > 0 && this.Response.delegate_list != null && this.Response.delegate_list.Count > 0)
					{
                        foreach ( var previous in this.Response.delegate_list )
                        {
                            var found = this.Occasion.delegates.FirstOrDefault(x => x.account_id == previous.account_id);
                            if ( found != null )
                            {
                                found.included = previous.included;
                            }
                        }
					}

					this.Delegates = new List<OccasionUIModel>();
					foreach (var record in this.Occasion.delegates)
					{
						// Delegate rows leave token at its default value; only the header row sets
						// one.
						this.Delegates.Add(new OccasionUIModel()
						{
                            Occasion = this.Occasion,
                            Delegate = record
						});
					}

					// The header is added only when at least one delegate exists, so an empty
					// delegate list stays empty.
					if (this.Delegates.Count > 0 && this.DelegatesIncludeHeader == true)
					{
						this.Delegates.Insert(0, new OccasionUIModel()
						{
							token = OccasionUIToken.Header,
							text = this.Text_DelegateHeader,
							description = this.Text_DelegateNotice
						});
					}



					if ( this.Occasion.track_guests == true && this.AttendeeCounts == null )
					{
						var counts = new List<IDPair>();
						// With guest_limit 3 the loop yields 0, 1, 2 and 3, which is four choices.
						// A guest_limit below 0 yields none.
						for (int i = 0; i < this.Occasion.guest_limit + 1; i++)
						{
							counts.Add(new IDPair
							{
								id = i.ToString(),
								name = i.ToString()
							});
						}
						this.AttendeeCounts = counts;
					}

					// A shallow copy: placeholder rows added below never enter
					// Response.claimed_items, which is what gets counted and submitted. Real rows
					// stay the same objects as in claimed_items.
					var claimed = new List<OccasionItem> ( this.Response.claimed_items );
                    // Take items_min 2. No claims gives a single "must claim at least 2" row. One
                    // claim gives that row above the item, and two claims give just the items.
                    // With items_min 0, an empty list shows the "not yet claimed" row.
                    if (claimed.Count == 0)
                    {
                        if (this.Occasion.items_min > 0 && this.Response.claimed_items.Count < this.Occasion.items_min)
                        {
                            claimed.Add(new OccasionItem
                            {
                                ui_token = TOKEN_TEXT,
                                ui_text = string.Format(this.Text_MustClaimMinimum, this.Occasion.items_min, this.Occasion.item_name)
                            });
                        }
                        else
                        {
                            claimed.Add(new OccasionItem
                            {
                                ui_token = TOKEN_TEXT,
                                ui_text = this.Text_NoClaimedItems
                            });
                        }
                    }
                    else
                    {
						if (this.Occasion.items_min > 0 && this.Response.claimed_items.Count < this.Occasion.items_min)
						{
							claimed.Insert(0, new OccasionItem
							{
								ui_token = TOKEN_TEXT,
								ui_text = string.Format(this.Text_MustClaimMinimum, this.Occasion.items_min, this.Occasion.item_name)
							});
						}
                    }

                    this.ClaimedItems = claimed;
                    
                }
			);
		}

        /// <summary>
        /// Marks placeholder rows in ClaimedItems. UnclaimItem ignores any item whose ui_token is
        /// set, so acting on a placeholder does nothing.
        /// </summary>
        public const string TOKEN_TEXT = "text";

		/// <summary>
		/// Adds a new item holding the name and item id, marked as a self claim under this
		/// response's id, instead of the item passed in. An items_max of 0 means no limit. With
		/// items_max 2 and two claims, a third attempt only shows the warning.
		/// </summary>
		public void ClaimItem(OccasionItem item)
		{
			ExecuteMethod(
                "ClaimItem", 
                () =>
                {
                    if (this.Occasion.items_max > 0 && this.Response.claimed_items.Count >= this.Occasion.items_max)
                    {
                        this.View.ShowWarning(this.Text_MaxItemWarning);
                    }
                    else
                    {
                        this.Response.claimed_items.Add(new OccasionItem
                        {
                            name = item.name,
                            occasion_item_id = item.occasion_item_id,
                            self_claim = true,
                            claim_occasion_response_id = this.Response.occasion_response_id
                        });

                        this.ProcessData();
						this.View.BindData();
                    }   
                }
			);
		}

		public void UnclaimItem(OccasionItem item)
		{
			ExecuteMethod(
                "UnclaimItem", 
                () =>
                {
                    if (string.IsNullOrEmpty(item.ui_token) == false)
                    {
                        return;
                    }

                    // This works for rows taken from ClaimedItems because that list holds the same
                    // objects as claimed_items.
                    this.Response.claimed_items.Remove(item);
                    // Items carrying a claim response id are recorded in removed_claims, which
                    // travels with the submitted response. Items whose id is Guid.Empty are simply
                    // dropped.
                    if (item.claim_occasion_response_id != Guid.Empty)
                    {
                        if (this.Response.removed_claims == null)
                        {
                            this.Response.removed_claims = new List<OccasionItem>();
                        }
                        this.Response.removed_claims.Add(item);
                    }

                    this.ProcessData();
					this.View.BindData();
                }
			);
		}

        /// <summary>
        /// Before sending, the chosen answer and the occasion's current delegates are written into
        /// Response. delegate_data is cleared, and delegate_list takes the delegates whose include
        /// flags this screen edits.
        /// </summary>
        public async Task<ItemResult<OccasionResponse>> SubmitResponse(AttendingType attendingType)
        {
			return await this.ExecuteFunction(
                "SubmitResponse",
                () =>
				{
					this.Response.response = attendingType;
                    this.Response.delegate_data = null;
                    this.Response.delegate_list = this.Occasion.delegates;
                    switch (attendingType)
					{
						// Declining skips validation, so claims that would break the item rules
						// never block a decline.
						case AttendingType.Declined:
						{
							return TalrolioApp.OccasionSubmitResponseAsync ( this.Faction.faction_id, this.Response );
						}

						default:
						{
                            // validate
                            string message = this.ValidateResponse ( attendingType );
							if (string.IsNullOrEmpty(message) == false)
							{
								// A failed validation returns an already completed failed result
								// carrying the message, and no server call is made.
								return Task.FromResult(new ItemResult<OccasionResponse>
								{
									success = false,
									message = message
								});
							}

							// submit
							return TalrolioApp.OccasionSubmitResponseAsync ( this.Faction.faction_id, this.Response );
						}
					}
				}
			);
        }

        public string Text_ValidateClaimedTentative
        {
            get
            {
                return TalrolioApp.GetLocalizedText ( I18NToken.OccasionValidateClaimedTentative, "Tentative responses cannot claim {0}." );
            }
        }

        public string Text_ValidateMinItems
        {
            get
            {
                return TalrolioApp.GetLocalizedText ( I18NToken.OccasionValidateMinItems, "You must claim at least {0} {1}." );
            }
        }

		public string Text_ValidateMaxItems
		{
			get
			{
                return TalrolioApp.GetLocalizedText ( I18NToken.OccasionValidateMaxItems, "You cannot claim more than {0} {1}." );
			}
		}

        public string Text_ValidateAttendees
        {
            get
            {
                return TalrolioApp.GetLocalizedText ( I18NToken.OccasionValidateAttendees, "You must specify the count of attendees" );
            }
        }

        /// <summary>
        /// Returns the first failing rule's message, or an empty string when the response is valid.
        /// Item rules apply only when items are enabled: a Tentative answer may claim nothing, and
        /// Attending must hold between items_min and items_max claims, where a zero bound means no
        /// bound. Attending with guest tracking also needs an attending_count other than 0. For
        /// example, Attending with items_min 2 and one claim returns the minimum message before the
        /// attendee check runs.
        /// </summary>
        public string ValidateResponse ( AttendingType attendingType )
        {
            return ExecuteFunction<string> ( 
                "ValidateResponse",
                () =>
                {
                    if ( this.Occasion.items_enabled == true )
                    {
                        if (attendingType == AttendingType.Tentative && this.Response.claimed_items.Count > 0)
						{
							return string.Format(this.Text_ValidateClaimedTentative, this.Occasion.item_name);
						}

						if (attendingType == AttendingType.Attending)
						{
							if (this.Occasion.items_min > 0 && this.Response.claimed_items.Count < this.Occasion.items_min)
                            {
                                // must claim minimum
                                return string.Format ( this.Text_ValidateMinItems, this.Occasion.items_min, this.Occasion.item_name );
                            }

							if (this.Occasion.items_max > 0 && this.Response.claimed_items.Count > this.Occasion.items_max)
							{
								// cannot exceed maximum
								return string.Format ( this.Text_ValidateMaxItems, this.Occasion.items_max, this.Occasion.item_name );
							}
						}
                    }

					if (attendingType == AttendingType.Attending && this.Occasion.track_guests == true && this.Response.attending_count == 0 )
                    {
                        // must specify attendees
						return string.Format(this.Text_ValidateAttendees, this.Occasion.item_name);
                    }

                    return string.Empty;
                }
            );
        }

		#endregion ================================================
	}
}
