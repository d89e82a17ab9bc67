/*
 * Builds the detail screen for one occasion as an ordered list of row descriptors that the view
 * renders. The constructor keeps its own copy of the occasion. Start runs PrepareData, which
 * rebuilds Data from that copy and asks the view to render. ReloadOccasion swaps in a fresh server
 * copy and runs PrepareData again. DeclineOccasion and MarkDownloaded send a change to the server
 * and reload on success, so every successful action ends with Data rebuilt from server state.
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
	public class OccasionDetailViewModel : BaseViewModel <IOccasionDetailView>
	{
        public OccasionDetailViewModel(IOccasionDetailView view, FactionPublic faction, Occasion occasion)
            : base(view, nameof(OccasionDetailViewModel))
        {
            this.Faction = faction;
            // Serializing and deserializing with Newtonsoft yields a separate object graph. The
            // item reordering and ui_download writes in PrepareData therefore never touch the
            // caller's occasion.
            this.Occasion = JsonConvert.DeserializeObject<Occasion>(JsonConvert.SerializeObject(occasion));
        }

        #region Properties -----------------------------------------

        public string Text_Updated
        {
            get
            {
                var format = TalrolioApp.GetLocalizedText ( I18NToken.OccasionUpdated, "{0} Updated Succesfully" );
                return string.Format ( format, this.Faction.naming.occasion );
            }
        }

        /// <summary>
        /// {0} takes the faction's own term for an occasion, so a faction whose naming.occasion is
        /// "Meeting" gets "Meeting Details" from the default format.
        /// </summary>
        public string Text_Title
        {
            get
            {
                var format = TalrolioApp.GetLocalizedText ( I18NToken.Occasion_DetailFormat, "{0} Details" );
                return string.Format ( format, this.Faction.naming.occasion );
            }
        }

        public string Text_MyNote
        {
            get
            {
                return TalrolioApp.GetLocalizedText ( I18NToken.OccasionMyNote, "My Notes" );
            }
        }

        public string Text_Summary
        {
            get
            {
                return TalrolioApp.GetLocalizedText ( I18NToken.OccasionSummary, "Summary" );
            }
        }

        public string Text_Location
        {
            get
            {
                return TalrolioApp.GetLocalizedText ( I18NToken.OccasionLocation, "Location" );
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

        public string Text_AddToCalendar
        {
            get
            {
                return TalrolioApp.GetLocalizedText ( I18NToken.OccasionAddToCalendar, "Add to Calendar" );
            }
        }

        public FactionPublic Faction { get; set; }

        /// <summary>
        /// ReloadOccasion replaces this wholesale; between reloads PrepareData mutates it in place.
        /// </summary>
        public Occasion Occasion { get; set; }

        /// <summary>
        /// PrepareData assigns a brand-new list on each call rather than editing this one.
        /// </summary>
        public List<OccasionUIModel> Data { get; set; }

        #endregion ================================================

        #region LifecycleMethods -----------------------------------

        public override void Start()
        {
            ExecuteMethod (
                "Start",
                () =>
                {
                    // Data is filled before base.Start runs, so whatever the base start triggers
                    // already has rows to show.
                    this.PrepareData ();

                    base.Start ();
                }
            );
        }

        #endregion ================================================

        #region MethodGroup ----------------------------------------

        /// <summary>
        /// Rows are added in a fixed order: info, action, location, summary, my note, one row per
        /// section, then the item header and one inventory row per item. Each optional block
        /// appears only when its source is present. The method also edits the occasion itself, yet
        /// repeated calls stay consistent: claimed items are already on top and the URL is
        /// recomputed each time.
        /// </summary>
        protected void PrepareData()
        {
			ExecuteMethod (
                "PrepareData",
                () =>
                {
                    //move items in my previously claimed section...
					if (this.Occasion.items_enabled == true)
					{
						// move claimed items to the top
                        if (this.Occasion.items != null && this.Occasion.occasion_response != null)
                        {
                            // Where and ToList keep the original order, and InsertRange at 0 keeps
                            // it again. With claimed items marked by a star, A, B*, C, D* becomes
                            // B*, D*, A, C. Only items with claimed_utc set and a claim response
                            // id equal to this user's response move.
                            Guid my_response_id = this.Occasion.occasion_response.occasion_response_id;
                            var claimed = this.Occasion.items.Where ( x => x.claimed_utc.HasValue && x.claim_occasion_response_id == my_response_id ).ToList ();
                            foreach (var item in claimed )
                            {
                                this.Occasion.items.Remove ( item );
                            }
                            this.Occasion.items.InsertRange ( 0, claimed );
                        }
					}

                    //fix URLs
                    string sdk_url = TalrolioApp.GetSDKUrl(this.Occasion.faction_id);
                    // Link occasions, and any occasion without a response, get the generic
                    // download path. Any other occasion with a response gets a path ending in the
                    // response id. The format joins sdk_url straight to "calendars", so sdk_url is
                    // expected to end with a slash.
                    if (this.Occasion.kind == OccasionKind.Link)
                    {
                        this.Occasion.ui_download = string.Format("{0}calendars/{1}/{2}/download", sdk_url, this.Faction.faction_id, this.Occasion.occasion_id);
                    }
                    else if(this.Occasion.occasion_response != null)
                    {
                        this.Occasion.ui_download = string.Format("{0}calendars/{1}/{2}/{3}", sdk_url, this.Faction.faction_id, this.Occasion.occasion_id, this.Occasion.occasion_response.occasion_response_id);
                    }
                    else
                    {
                        this.Occasion.ui_download = string.Format("{0}calendars/{1}/{2}/download", sdk_url, this.Faction.faction_id, this.Occasion.occasion_id);
                    }

                    //add actual things
                    var data = new List<OccasionUIModel>();
                    // The Info row always comes first and carries only the occasion.
                    data.Add ( new OccasionUIModel ()
                    {
                        token = OccasionUIToken.Info,
                        Occasion = this.Occasion
                    });

					// Every Link occasion gets an Action row. Other kinds get one only when the
					// user has a response that is not Declined, so a user with no response sees
					// none.
					if (this.Occasion.kind == OccasionKind.Link ||
                        (this.Occasion.occasion_response != null && this.Occasion.occasion_response.response != AttendingType.Declined))
					{
                        data.Add(new OccasionUIModel()
                        {
                            token = OccasionUIToken.Action,
                            Occasion = this.Occasion
                        });
					}

					// Each text block is a Header row with the localized label followed by a Text
					// row with the content. A null or empty string skips both rows.
					if (string.IsNullOrEmpty(this.Occasion.location) == false)
                    {
                        data.Add(new OccasionUIModel()
                        {
                            token = OccasionUIToken.Header,
                            Occasion = this.Occasion,
                            text = this.Text_Location
                        });

						data.Add(new OccasionUIModel()
						{
							token = OccasionUIToken.Text,
							Occasion = this.Occasion,
							text = this.Occasion.location
						}); ;
					}

					if (string.IsNullOrEmpty(this.Occasion.description) == false)
					{
						data.Add(new OccasionUIModel()
						{
							token = OccasionUIToken.Header,
							Occasion = this.Occasion,
							text = this.Text_Summary
						});

						data.Add(new OccasionUIModel()
						{
							token = OccasionUIToken.Text,
							Occasion = this.Occasion,
							text = this.Occasion.description
						}); ;
					}

                    // The note shows only for a non-declined response with a non-empty note.
                    // Declining therefore hides an earlier note without erasing it.
                    if (this.Occasion.occasion_response != null && 
                        this.Occasion.occasion_response.response != AttendingType.Declined && 
                        string.IsNullOrEmpty ( this.Occasion.occasion_response.response_note ) == false )
                    {
						data.Add(new OccasionUIModel()
						{
							token = OccasionUIToken.Header,
							Occasion = this.Occasion,
							text = this.Text_MyNote
						});

						data.Add(new OccasionUIModel()
						{
							token = OccasionUIToken.Text,
							Occasion = this.Occasion,
							text = this.Occasion.occasion_response.response_note
						});
                    }


                    if (this.Occasion.sections != null)
                    {
                        foreach (var section in this.Occasion.sections )
                        {
                            // Sections are converted in place before being wrapped, so the rows
                            // hold the upgraded section objects.
                            this.UpgradeToMarkdownIfNeeded ( section );

                            data.Add(new OccasionUIModel()
                            {
                                token = OccasionUIToken.Section,
                                Section = section
                            });
                        }        
                    }

					// The item header appears whenever items are enabled, even if items is null or
					// empty, and its label is the occasion's own item_name. Inventory rows follow
					// the claimed-first order set above.
					if (this.Occasion.items_enabled == true)
					{
                        data.Add ( new OccasionUIModel ()
                        {
                            token = OccasionUIToken.Header,
                            Occasion = this.Occasion,
                            text = this.Occasion.item_name
                        });

                        if ( this.Occasion.items != null )
                        {
                            foreach (var item in this.Occasion.items )
                            {
                                data.Add(new OccasionUIModel()
                                {
                                    token = OccasionUIToken.Inventory,
                                    Occasion = this.Occasion,
                                    OccasionItem = item
                                });
                            }
                        }
					}

                    this.Data = data;

                    // Because rendering is requested here, every caller of PrepareData triggers a
                    // render.
                    this.View.RenderOccasion ();
                }
            );
        }

        /// <summary>
        /// Fetches the occasion with its items using the current faction and occasion ids. On
        /// failure the old occasion and Data stay untouched. On success the server object becomes
        /// Occasion directly, without the JSON copy the constructor makes.
        /// </summary>
        public async Task ReloadOccasion()
        {
            await ExecuteMethodAsync (
                "ReloadOccasion",
                async () =>
                {
                    var occasionResult = await TalrolioApp.OccasionGetWithItemsAsync ( this.Occasion.faction_id, this.Occasion.occasion_id );
                    if (occasionResult.IsSuccess())
                    {
                        this.Occasion = occasionResult.item;
                        this.PrepareData ();
                        // PrepareData has already requested a render, so a successful reload asks
                        // the view to render twice.
                        this.View.RenderOccasion ();
                    }
                }
            );
        }

        /// <summary>
        /// Sends a Declined response for the current user and returns the server's result
        /// unchanged. The local occasion is refreshed only when the call succeeds.
        /// </summary>
        public async Task<ActionResult> DeclineOccasion ()
        {
			return await ExecuteFunctionAsync<ActionResult>(
                "DeclineOccasion",
                async () =>
                {
                    //validate
					OccasionResponse response = null;
					if (this.Occasion.occasion_response != null)
					{
						// The copy means setting Declined below leaves the occasion's own response
						// alone if the submit fails. The response id, note and claims carry over
						// into the copy.
						response = JsonConvert.DeserializeObject<OccasionResponse>(JsonConvert.SerializeObject(this.Occasion.occasion_response));
					}
                    // With no prior response, a new one is built for the current account and
                    // stamped with the current UTC time. An existing response keeps its original
                    // response_utc.
                    if (response == null)
                    {
                        response = new OccasionResponse
                        {
                            occasion_id = this.Occasion.occasion_id,
                            account_id = TalrolioApp.CurrentAccount.account_id,
                            response_utc = DateTime.UtcNow
                        };
                    }

                    response.response = AttendingType.Declined;

                    ActionResult result = await TalrolioApp.OccasionSubmitResponseAsync(this.Faction.faction_id, response);
                    if (result.IsSuccess())
                    {
                        await this.ReloadOccasion();
                    }
					
                    return result;
				}
            );
		}

        /// <summary>
        /// For Event occasions this records that the user's response was downloaded to the given
        /// calendar; for every other kind it records that the occasion was synchronized with it. An
        /// Event without a response sends nothing. Exceptions are caught and logged here, so
        /// callers never see them.
        /// </summary>
        public async Task MarkDownloaded(string calendar_id)
        {
            await this.ExecuteMethodAsync (
                "MarkDownloaded", 
                async () =>
                {
                    try
                    {
                        if ( this.Occasion.kind == OccasionKind.Event )
                        {
                            if (this.Occasion.occasion_response != null)
                            {
                                // The calendar id is written locally only if none was stored.
                                // After a successful call, ReloadOccasion replaces the whole
                                // occasion anyway.
                                if (string.IsNullOrEmpty(this.Occasion.occasion_response.calendar_id))
                                {
                                    this.Occasion.occasion_response.calendar_id = calendar_id;
                                }

                                ActionResult result = await TalrolioApp.OccasionMarkDownloadedAsync(this.Faction.faction_id, this.Occasion.occasion_response.occasion_response_id, calendar_id);
                                if (result.IsSuccess() == true)
                                {
                                    await this.ReloadOccasion();
                                }
                            }
                        }
                        else
                        {
                            ActionResult result = await TalrolioApp.OccasionMarkSynchronizedAsync(this.Faction.faction_id, this.Occasion.occasion_id, calendar_id);
                            if (result.IsSuccess() == true)
                            {
                                await this.ReloadOccasion();
                            }
                        }
                    }
                    catch( Exception ex )
                    {
                        this.LogError ( ex );
                    }
                }
            );
        }

        /// <summary>
        /// Moves sections of the header, Section and text kinds to markdown by copying text into
        /// payload and setting is_markdown. Null sections, other kinds and sections already marked
        /// markdown are left alone, so repeated calls change nothing.
        /// </summary>
        protected void UpgradeToMarkdownIfNeeded(OccasionSection section)
		{
			ExecuteMethod(
				"UpgradeToMarkdownIfNeeded",
				() =>
				{
                    if ( section != null )
                    {
                        switch ( section.kind )
                        {
                            case OccasionSectionKind.header:
                            case OccasionSectionKind.Section:
                            case OccasionSectionKind.text:
                            {
                                if ( section.is_markdown == false )
                                {
                                    section.payload = section.text;
                                    section.is_markdown = true; // migrate text to payload
                                }
                                break;
                            }
                        }
                    }
                }
			);
		}

        #endregion ================================================
    }


    /// <summary>
    /// A row descriptor shared by both view models. token selects the row kind, and only the fields
    /// that kind uses are set. Header and Text rows use text, Section rows use Section, and
    /// Inventory rows use OccasionItem. The response screen's delegate rows use Delegate, and its
    /// delegate header adds description.
    /// </summary>
    public class OccasionUIModel : SDKModel
	{
		public OccasionUIModel()
		{
		}

        public OccasionUIToken token { get; set; }

        public Occasion Occasion { get; set; }

		public OccasionItem OccasionItem { get; set; }

        public DelegateInfo Delegate { get; set; }

		public OccasionSection Section { get; set; }

        public string text { get; set; }

		public string description { get; set; }
	}

}
