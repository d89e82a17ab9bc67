/*
 * Extension methods over SDK models. They check whether a post has a body, take the
 * scheme-and-authority part of a faction's public URL, and turn a Program into a ProgramSimple by
 * JSON round-trip. They also flatten an assignment into plain text and, through PreProcess,
 * rebuild each step's ui_meta list with response data attached. GenerateDescription walks
 * step.ui_meta, the list PreProcess builds, so PreProcess should run first.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Talrolio.SDK.Models
{
	/// <summary>
	/// Useful model-relative extensions, for technical/business logic.
	/// </summary>
	public static class _ModelExtensions
	{
		/// <summary>
		/// True for non-blank body text or more than one section; a single section with a blank
		/// body returns false.
		/// </summary>
		public static bool HasBody(this Post post)
		{
			if (post == null)
				return false;
			return (!string.IsNullOrWhiteSpace(post.body)) || (post.sections != null && post.sections.Count > 1);
		}

		/// <summary>
		/// Parses server.public_url into just the scheme and authority portion - no path; no query.
		/// </summary>
		/// <param name="faction"></param>
		/// <returns></returns>
		public static string GetAppUrl(this FactionPublic faction)
		{
			if (faction != null && faction.server != null && !string.IsNullOrEmpty(faction.server.public_url))
			{
				return new Uri(faction.server.public_url).GetLeftPart(UriPartial.Authority);
			}
			return string.Empty;
		}

		public static ProgramSimple ToSimple(this Program program)
		{
			if (program != null)
			{
				// Copies only the properties whose JSON names match ProgramSimple; a null program
				// gives null.
				return JsonConvert.DeserializeObject<ProgramSimple>(JsonConvert.SerializeObject(program));
			}
			return null;
		}

		/// <summary>
		/// Generates a string representation of the assignment, to be used as
		/// a search data source or some other means.
		/// </summary>
		public static string GenerateDescription(this Assignment assignment)
		{
			// Requires a non-null assignment with non-null steps and ui_meta lists. The output is
			// the name, "::" and description, a rule line and a blank line, then each step's name
			// and optional description followed by its meta lines.
			var result = new System.Text.StringBuilder();

			result.AppendLine(assignment.procedure_name);
			result.AppendLine("::" + assignment.procedure_description);
			result.AppendLine("=================");
			result.AppendLine();
			foreach (var step in assignment.steps)
			{
				result.AppendLine(step.name);

				if (!string.IsNullOrEmpty(step.description))
				{
					result.AppendLine("--------------------");
					result.AppendLine(step.description);
				}

				var divider = "--------------------";
				for (int i1 = 0; i1 < step.ui_meta.Count; i1++)
				{
					var meta = step.ui_meta[i1];

					// A text request is written only when its assignment_meta holds non-empty
					// request_raw; its prompt is skipped when ui_prompt_hidden is set.
					if ((meta.request_kind == StepRequestKind.Text)
						&& (meta.assignment_meta != null)
						&& !string.IsNullOrEmpty(meta.assignment_meta.request_raw))
					{
						result.AppendLine(divider);
						if (!meta.ui_prompt_hidden)
						{
							result.AppendLine(meta.request_prompt);
						}
						result.AppendLine(meta.assignment_meta.request_raw);
					}

					// Only Text responses add output, as the prompt after "-->  "; other kinds
					// write nothing.
					switch (meta.response_kind)
					{
						case StepResponseKind.Text:
							result.AppendLine(divider);
							result.AppendLine("-->  " + meta.response_prompt);
							break;
					}
				}
			}

			return result.ToString();
		}

		public static void PreProcess(this List<Assignment> data)
		{
			// Runs the single-assignment overload on each item; a null list throws.
			foreach (var value in data)
				value.PreProcess();
		}


		public static void PreProcess(this Assignment assignment)
		{
			// Indexes response data by step_meta_id, where a later duplicate overwrites an earlier
			// one; assignment_response must be non-null.
			var metaDataDictionary = new Dictionary<Guid, AssignmentResponseData>();
			if (assignment.assignment_response.response_data != null)
			{
				foreach (var item in assignment.assignment_response.response_data)
					metaDataDictionary[item.step_meta_id] = item;
			}

			if (assignment.steps != null && assignment.steps.Count > 0)
			{
				foreach (Step step in assignment.steps)
				{
					// ui_meta is replaced rather than appended to, so a second run does not
					// duplicate entries.
					step.ui_meta = new List<StepMeta>();
					foreach (StepMeta meta in step.step_metas)
					{
						// This is the same object as meta, so the changes below alter the StepMeta
						// inside step_metas.
						var runtimeMasterUI = meta;
						// The prompt is hidden when the step has exactly one meta or the prompt
						// equals the step name.
						if (step.step_metas.Count == 1 || step.name == meta.request_prompt)
						{
							runtimeMasterUI.ui_prompt_hidden = true;
						}

						if (metaDataDictionary.ContainsKey(runtimeMasterUI.step_meta_id))
						{
							runtimeMasterUI.response_data = metaDataDictionary[runtimeMasterUI.step_meta_id];
						}
						else
						{
							// No stored data for this meta, so an empty record carrying the meta,
							// step and assignment response ids stands in.
							runtimeMasterUI.response_data = new AssignmentResponseData
							{
								step_meta_id = runtimeMasterUI.step_meta_id,
								step_id = runtimeMasterUI.step_id,
								assignment_response_id = assignment.assignment_response.assignment_response_id
							};
						}

						var added = false;
						// A kind above zero counts as present, so a meta with both a request and a
						// response kind yields two ui_meta entries.
						if (runtimeMasterUI.request_kind > 0)
						{
							step.ui_meta.Add(runtimeMasterUI);
							added = true;
						}

						if (runtimeMasterUI.response_kind > 0)
						{
							if (added)
							{
								// The response entry becomes a JSON round-trip copy, so the two
								// entries are separate objects. For example, request Text with
								// response Text gives two entries, and only the first is shared
								// with step_metas.
								runtimeMasterUI = JsonConvert.DeserializeObject<StepMeta>(JsonConvert.SerializeObject(runtimeMasterUI));
							}
							step.ui_meta.Add(runtimeMasterUI);
						}

					}
				}
			}
		}
	}
}
