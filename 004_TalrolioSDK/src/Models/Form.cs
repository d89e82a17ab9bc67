/*
 * Models forms and their definitions. A FormConfig holds sections and a FormConfigSection can hold
 * a FormConfigQuestion, while a Form may point to a FormConfig through form_config_id. Each
 * question holds a FormOptionConfig describing its kind and choices, and FormQuestion, through
 * FormQuestionBase, also holds a FormResponseData answer. ApplyChoices writes a question's
 * selected choices into that answer as two comma-joined strings. FormResponse records one
 * account's submission against a form_id.
 */
using System;
using System.Collections.Generic;

namespace Talrolio.SDK.Models
{
	public class Form : FormBase
	{
		public virtual System.Guid form_id { get; set; }

		public virtual Guid? form_config_id { get; set; }


		public virtual System.Guid faction_id { get; set; }

		public virtual DateTime stamp_utc { get; set; }

		public virtual DateTime? release_utc { get; set; }

	    public virtual string release_utc_timezone { get; set; }

		public virtual FormAttachmentType attachment { get; set; }

		public virtual FormExecutionType execution { get; set; }

		public virtual FormFlowType flow { get; set; }

		public virtual bool enabled { get; set; }

		public virtual bool pinned { get; set; }

		public virtual FormScope scope { get; set; }

		public virtual Guid? principal_id { get; set; }

		public virtual Guid? account_id { get; set; }

		public virtual Guid? member_id { get; set; }

		public virtual Guid? participant_id { get; set; }

		public virtual Guid? project_id { get; set; }

		public virtual Guid? group_id { get; set; }

		public virtual Guid? group_id_ignore { get; set; }

		public virtual Guid? term_id { get; set; }

		public virtual Guid? bulletin_id_source { get; set; }

		public virtual Guid? account_id_creator { get; set; }

		public virtual Guid? occasion_id_source { get; set; }

		public virtual Guid? path_id { get; set; }

		public virtual bool required { get; set; }

		public virtual bool update_profile { get; set; }

		public virtual string external_identifier { get; set; }

		public virtual string title { get; set; }

		public virtual string summary { get; set; }

		public virtual string payload { get; set; }

		public virtual DateTimeOffset? release_timezone { get; set; }

        public string single_target_name { get; set; }
        public string single_creator_name { get; set; }
        public EntityTranslation[] translations { get; set; }
    }

	public class FormConfig : FormConfigBase
	{
		public virtual System.Guid form_config_id { get; set; }

		public virtual System.Guid faction_id { get; set; }

        public virtual FormAttachmentType attachment { get; set; }

        public virtual FormFlowType flow { get; set; }

        public virtual FormIntent purpose { get; set; }

		public virtual bool required { get; set; }

        public virtual string title { get; set; }

        public virtual string summary { get; set; }

        public virtual string payload { get; set; }

        public EntityTranslation[] translations { get; set; }

    }

	public class FormConfigQuestion : FormConfigQuestionBase
	{
		public virtual System.Guid form_config_question_id { get; set; }

		public virtual System.Guid form_config_id { get; set; }

		public virtual bool optional { get; set; }

		public virtual int? sequence { get; set; }

		public virtual int rate_value { get; set; }

		public virtual string title { get; set; }

		public virtual string payload { get; set; }

		public virtual bool removed { get; set; }

		public virtual System.Nullable<System.DateTime> removed_utc { get; set; }

		public System.Guid faction_id { get; set; }
	}

	/// <summary>
	/// Carries the same FormOptionConfig as FormQuestionBase but no answer, so ApplyChoices exists
	/// only on FormQuestion.
	/// </summary>
	public class FormConfigQuestionBase : SDKModel
	{
		public FormOptionConfig config { get; set; }

	}

    public class FormConfigSection : SDKModel
    {
        public FormSectionKind kind { get; set; }
        public string text { get; set; }
        public string target { get; set; }
        public FactionAsset asset { get; set; }
        public int height { get; set; }
        public int indent { get; set; }
        public FormConfigQuestion question { get; set; }
    }

    public class FormConfigBase : SDKModel
    {
        public List<FormConfigSection> sections { get; set; }
        public string ui_token { get; set; }
        public string ui_text { get; set; }
    }

	public class FormQuestion : FormQuestionBase
	{
		public virtual System.Guid form_question_id { get; set; }

		public virtual System.Guid form_id { get; set; }


		/// <summary>
		/// When set, points to a FormConfigQuestion by its id; null leaves the question without
		/// that link.
		/// </summary>
		public virtual System.Nullable<System.Guid> form_config_question_id { get; set; }

		public virtual bool optional { get; set; }

		public virtual System.Nullable<int> sequence { get; set; }

		public virtual int rate_value { get; set; }

		public virtual string title { get; set; }

		public virtual string payload { get; set; }

		public virtual bool removed { get; set; }

		public virtual System.Nullable<System.DateTime> removed_utc { get; set; }

		public System.Guid faction_id { get; set; }
	}

	public class FormOptionConfig
	{
		/// <summary>
		/// ApplyChoices puts this before free text typed for an "other" choice in response_raw.
		/// response_display gets the typed text without it.
		/// </summary>
		public const string OTHER_PREFIX = "_other:";

		public FormOptionKind kind { get; set; }

		public bool other { get; set; }

		public bool optional { get; set; }


		public string other_text { get; set; }


		public bool high_quality { get; set; }

		/// <summary>
		/// ApplyChoices checks this for null. Each ValuePair's ui_selected and ui_other flags
		/// decide what goes into the answer.
		/// </summary>
		public List<ValuePair> options { get; set; }

		public bool prefill { get; set; }

		public FormResponseData prefill_response { get; set; }

		public string code { get; set; }

        public IDPair profile { get; set; }
    }

	public class FormQuestionBase : SDKModel
	{
		public FormOptionConfig config { get; set; }

		public FormResponseData answer { get; set; }

		public bool ui_is_prefilling { get; set; }

		public bool ui_show_required { get; set; }

        public string ui_validation_message { get; set; }

        /// <summary>
        /// Rebuilds answer.response_raw and answer.response_display from the options whose
        /// ui_selected is set, in option order. It needs config set, and answer set whenever
        /// options is non-null; when options is null, answer is left untouched. Example: selected
        /// options named "Small" and "Large, XL" whose GetValue() returns "s" and "l" give raw
        /// "s,l" and display "Small,Large XL". With nothing selected, both become empty strings.
        /// </summary>
        public void ApplyChoices()
		{
			if (config.options != null)
			{
				var answers = new List<string>();
				var texts = new List<string>();

				foreach (var choice in config.options)
				{
					if (choice.ui_selected)
					{
						// Commas are stripped from each piece because the pieces are then joined
						// with commas, so one choice cannot read back as two.
						var answer = choice.GetValue().Replace(",", "");
						var text = choice.name.Replace(",", "");
						// Free text for "other" is stored as "_other:" plus the typed value, e.g.
						// "_other:blue". Its commas are removed the same way.
						if (choice.ui_other)
						{
							// For an other choice, the typed text comes from choice.value rather
							// than GetValue(), with null treated as empty. It also replaces the
							// name in the display list. Example: typed "blue, dark" gives display
							// "blue dark" and raw "_other:blue dark".
							var typed = (choice.value ?? string.Empty).Replace(",", "");
							text = typed;
							answer = string.Format("{0}{1}", FormOptionConfig.OTHER_PREFIX, typed);
						}
						answers.Add(answer);
						texts.Add(text);
					}
				}
				answer.response_raw = string.Join(",", answers.ToArray());
				answer.response_display = string.Join(",", texts.ToArray());
			}
		}
	}

	public class FormResponse : FormResponseBase
	{
		public virtual System.Guid form_response_id { get; set; }

		public virtual System.Guid form_id { get; set; }

		public virtual System.Guid account_id { get; set; }

		public System.Guid faction_id { get; set; }

        public System.Nullable<System.Guid> form_config_id { get; set; }

        public FormAttachmentType attachment { get; set; }


		public virtual System.Nullable<System.Guid> principal_id { get; set; }

		public virtual System.Nullable<System.Guid> member_id { get; set; }

		public virtual System.Nullable<System.Guid> asset_id { get; set; }

		/// <summary>
		/// submitted_utc and viewed_utc are both nullable, so a response can exist before either
		/// time is set.
		/// </summary>
		public virtual System.Nullable<System.DateTime> submitted_utc { get; set; }

		public virtual System.Nullable<System.DateTime> viewed_utc { get; set; }

		public virtual System.Nullable<int> rating { get; set; }

        public string attached_to_name { get; set; }
        public string submitted_by { get; set; }
        public string form_title { get; set; }
        public EntityTranslation[] translations { get; set; }
    }
}
