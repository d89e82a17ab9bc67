/*
 * Pages a faction's form configs into a list view model. The first page goes through
 * PreProcessData, which adds one placeholder row with the no-forms text when the server returns no
 * items. Later pages go through PreProcessMoreData, which strips placeholder rows from both the
 * incoming page and the already loaded Data before appending, so the message never sits among real
 * rows. Placeholders are recognised by a ui_token equal to TOKEN_TEXT.
 */
using DK.Ostebaronen.Droid.ViewPagerIndicator;
using Talrolio;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Java.IO;

using Newtonsoft.Json;
using Plugin.InAppBilling;
using Plugin.Media;
using Realms;
using Suzy.SDK;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Talrolio.Native
{
    public class FormsAvailableViewModel : BaseDataListViewModel<FormConfig>
    {
        /// <summary>
        /// The ui_token value that marks a placeholder text row rather than a real form.
        /// </summary>
        public const string TOKEN_TEXT = "text";

        public FormsAvailableViewModel(IDataListViewModelView<FormConfig> view, FactionPublic faction) : base(view, "FormsAvailableViewModel")
        {
            Faction = faction;
        }

        public string Text_Title
        {
            get
            {
                // Each of these texts fills {0} with the faction's own name for forms; a format
                // without {0} simply ignores the argument.
                var format = TalrolioApp.GetLocalizedText(I18NToken.VIEW_PROGRAMS_TITLE, "Available {0}");
                return String.Format(format, Faction.naming.forms);
            }
        }

        public string Text_Generate
        {
            get
            {
                var format = TalrolioApp.GetLocalizedText(I18NToken.BTN_PROGRAMS_GENERATE, "Generate and Submit");
                return String.Format(format, Faction.naming.forms);
            }
        }

        public string Text_NoForms
        {
            get
            {
                var format = TalrolioApp.GetLocalizedText(I18NToken.VIEW_PROGRAMS_NONE, "It looks like there are no items available.");
                return String.Format(format, Faction.naming.forms);
            }
        }

        public FactionPublic Faction { get; set; }

 

        public override int ScrollThresholdCount
        {
            get
            {
                return TalrolioApp.AppConfig.Forms.ScrollThresholdCount;
            }
        }

        public override int ScrollThresholdSize
        {
            get
            {
                return TalrolioApp.AppConfig.Forms.ScrollThresholdSize;
            }
        }



        protected override Task PerformRefreshData(RequestToken requestToken, bool force)
        {
            return ExecuteFunction(nameof(PerformRefreshData), () =>
            {
                // Always starts at skip 0; results reach the list through the PreProcessData
                // callback.
                return TalrolioApp.FormConfigsGetAsync(requestToken, Faction.faction_id, 0, TalrolioApp.AppConfig.Forms.PageSize, PreProcessData: PreProcessData);
            });

        }
        protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
        {
            return ExecuteFunction(nameof(PerformGetMoreData), () =>
            {
                // skip is the number of rows already loaded to pass over; results go through
                // PreProcessMoreData.
                return TalrolioApp.FormConfigsGetAsync(requestToken, Faction.faction_id, skip, TalrolioApp.AppConfig.Forms.PageSize, PreProcessData: PreProcessMoreData);
            });
        }

        protected void CleanData(List<FormConfig> data, bool keepLoadMore, bool keepDetail)
        {
            ExecuteMethod(nameof(CleanData), () =>
            {
                if (data != null)
                {
                    // Walks backwards so RemoveAt only shifts rows already visited; a null list is
                    // left alone.
                    for (var i = data.Count - 1; i >= 0; i--)
                    {


                        if (!string.IsNullOrWhiteSpace(data[i].ui_token))
                        {
                            if (data[i].ui_token == FormsAvailableViewModel.TOKEN_TEXT)
                            {
                                data.RemoveAt(i);
                                continue;
                            }

                        }



                    }
                }
            });
        }

        protected void PreProcessData(RequestToken requestToken, ListResult<FormConfig> data)
        {
            ExecuteMethod(nameof(PreProcessData), () =>
            {
                if (data != null && data.items != null)
                {
                    // Only an empty first page gets the placeholder; null data or a null item list
                    // is passed on unchanged.
                    if (data.items.Count == 0)
                    {
                        data.items.Add(new FormConfig() { ui_token = TOKEN_TEXT, ui_text = Text_NoForms });
                    }
                }

                OnDataRetrieved(requestToken, data);
            });
        }

        protected void PreProcessMoreData(RequestToken requestToken, ListResult<FormConfig> data)
        {
            ExecuteMethod(nameof(PreProcessData), () =>
            {
                CleanData(data.items, false, false);
                // Data is the list already shown, which may hold the placeholder from an empty
                // first page.
                CleanData(Data, false, false);

                OnMoreDataRetrieved(requestToken, data);
            });

        }
    }
}
