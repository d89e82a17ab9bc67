/*
 * Base for Assignment that derives from SDKModel and implements IItemID, holding descriptive
 * values, creation and update times, and a block of UI state flags and texts. Its ui_children and
 * ui_header refer back to the derived Assignment type, so one assignment can carry nested
 * assignments.
 */
using System;
using System.Collections.Generic;
namespace Talrolio.SDK.Models {
    public class AssignmentBase : SDKModel, IItemID {
	public AssignmentBase() : base() {

	}

    //One-way
    public string procedure_name { get; set; }
    public string procedure_description { get; set; }
    public string program_title { get; set; }
    public int program_comments { get; set; }
    public DateTime created_utc { get; set; }
    public DateTime updated_utc { get; set; }
    public long item_id { get; set; }
    //UI
    public InteractionMode interaction_mode { get; set; }
    public AccountReference program_account { get; set; }
    public string ui_download { get; set; }
    public bool ui_startday { get; set; }
    public bool ui_endday { get; set; }
    public bool ui_sameday { get; set; }
    public string ui_token { get; set; }
    public DateTime ui_date { get; set; }
    public bool ui_today { get; set; }
    public bool ui_list { get; set; }
    public bool ui_tomorrow { get; set; }
    public bool ui_empty { get; set; }
    public string ui_text { get; set; }
    public List<Assignment> ui_children { get; set; }
    public bool ui_loadnext { get; set; }
    public bool ui_loadprevious { get; set; }
    public Assignment ui_header { get; set; }
    /// <summary>
    /// A list of Step kept separately from the steps list on Assignment; no code here fills either
    /// one or keeps them in step.
    /// </summary>
    public List<Step> flat_steps { get; set; }

  }
}
