// Stand-in for the Suzy survey SDK's mission, action and response types (no registry serves that SDK); only the types and members the Talrolio SDK and app name.
using System;
using System.Collections.Generic;

namespace Suzy.SDK.Models
{
    public enum MissionKind
    {
        Standard,
        Tease,
        Survey,
        Custom
    }

    public enum ActionKind
    {
        Multiplechoice,
        Openended,
        Grid
    }

    public enum ActionStructureGridKind
    {
        Scale,
        Rank
    }

    public enum ActionStructurePrerollKind
    {
        None,
        Image,
        WebLink
    }

    /// <summary>The format an open-ended answer must have; None asks for none.</summary>
    public enum ValidationType
    {
        None,
        Email,
        Integer,
        Number,
        Phone
    }

    /// <summary>A survey mission as the missions list carries it: its first action, or the phases still pending, and the credits it gives.</summary>
    public class MissionSlim
    {
        public Guid mission_id { get; set; }
        public MissionKind mission_kind { get; set; }
        public int points { get; set; }
        public int action_count { get; set; }
        public string mission_caption { get; set; }
        public string mission_description { get; set; }
        public bool has_monadic { get; set; }
        public ActionSlim first_action { get; set; }
        public List<PhaseSlim> pending_phases { get; set; }
    }

    public class PhaseSlim
    {
        public List<StepSlim> pending_steps { get; set; }
    }

    public class StepSlim
    {
        public int priority { get; set; }
        public List<ActionSlim> pending_actions { get; set; }
    }

    /// <summary>One action (question) of a mission, with the structure of its kind and its preroll.</summary>
    public class ActionSlim
    {
        public Guid action_id { get; set; }
        public ActionKind action_kind { get; set; }
        public int step_priority { get; set; }
        public ActionStructureMultipleChoice multiple_choice { get; set; }
        public ActionStructureOpenEnded open_ended { get; set; }
        public ActionStructureGrid grid { get; set; }
        public AssetData preroll { get; set; }
        public string preroll_body { get; set; }
        public ActionStructurePrerollKind preroll_kind { get; set; }
        public string preroll_title { get; set; }
        public string preroll_instruction { get; set; }
    }

    /// <summary>Another wording of a question (monadic testing), with its own preroll.</summary>
    public class ActionStructureMonadicVariant
    {
        public Guid monadic_variant_id { get; set; }
        public string question { get; set; }
        public AssetData preroll { get; set; }
        public string preroll_body { get; set; }
        public ActionStructurePrerollKind preroll_kind { get; set; }
        public string preroll_title { get; set; }
        public string preroll_instruction { get; set; }
    }

    public class ActionStructureMultipleChoice
    {
        public string question { get; set; }
        public int min_choices { get; set; }
        public int max_choices { get; set; }
        public bool randomize { get; set; }
        public bool include_other { get; set; }
        public List<ActionStructureMultipleChoiceOption> options { get; set; }
        public ActionStructureMonadicVariant[] variants { get; set; }
    }

    public class ActionStructureMultipleChoiceOption
    {
        public Guid answer_id { get; set; }
        public int priority { get; set; }
        public string answer_text { get; set; }
        public bool is_none { get; set; }
        public bool is_other { get; set; }
    }

    public class ActionStructureOpenEnded
    {
        public Guid answer_id { get; set; }
        public string question { get; set; }
        public string placeholder { get; set; }
        public string help_text { get; set; }
        public int min_characters { get; set; }
        public int max_characters { get; set; }
        public ValidationType validation { get; set; }
        public ActionStructureMonadicVariant[] variants { get; set; }
    }

    public class ActionStructureGrid
    {
        public ActionStructureGridKind grid_kind { get; set; }
        public string question { get; set; }
        public bool randomize { get; set; }
        public List<ActionStructureGridItem> rows { get; set; }
        public List<ActionStructureGridItem> columns { get; set; }
    }

    /// <summary>A row or a column of a grid.</summary>
    public class ActionStructureGridItem
    {
        public Guid answer_id { get; set; }
        public int priority { get; set; }
        public string answer_text { get; set; }
        public string ui_text { get; set; }
    }

    /// <summary>An image with its thumbs by name ("member", ...).</summary>
    public class AssetData
    {
        public Dictionary<string, AssetThumbData> thumbs { get; set; }
    }

    public class AssetThumbData
    {
        public string url { get; set; }
    }
}

namespace Suzy.SDK.Models.Requests
{
    /// <summary>A member's answer to one action: chosen answers, typed text, or grid pairs.</summary>
    public class ActionResponseInput
    {
        public Guid action_id { get; set; }
        public Guid? answer_id { get; set; }
        public Guid[] answer_ids { get; set; }
        public ActionResponseAnswerPair[] answer_pairs { get; set; }
        public string response_value { get; set; }
        public string response_display { get; set; }
        public Guid? monadic_variant_id { get; set; }
    }

    /// <summary>The column chosen for one row of a grid.</summary>
    public class ActionResponseAnswerPair
    {
        public Guid answer_id_row { get; set; }
        public Guid answer_id_column { get; set; }
    }
}
