/*
 * Shows a faction's commands from a list held in memory, and passes prepare and execute calls on
 * to TalrolioApp. Start tags every command with TOKEN_COMMAND and then runs the base start. A
 * refresh builds one page from Commands, narrowed to the selected command when
 * CommandInput.command_id is set. PrepareCommand sets that id only on success, so the next refresh
 * shows just the prepared command. Get-more yields false, so all rows come from the refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;

namespace Talrolio.Native
{
	public class CommandsViewModel : BaseDataListViewModel<Command>
	{
		public const string TOKEN_TEXT = "text";
		public const string TOKEN_COMMAND = "command";

		public CommandsViewModel(IDataListViewModelView<Command> view, FactionPublic faction, List<Command> commands, ExecuteCommandInput commandInput) :
			   base(view, "CommandsViewModel")
		{
			// The faction is looked up again by the passed faction's id rather than stored as
			// given, so faction must not be null.
			this.Faction = TalrolioApp.GetAvailableFaction(faction.faction_id);
			this.Commands = commands;
			this.CommandInput = commandInput;

			// Replacing a null input here lets PrepareCommand assign command_id without a null
			// check.
			if (this.CommandInput == null)
			{
				this.CommandInput = new ExecuteCommandInput();
			}
		}

		public string Text_Title
		{
			get { return TalrolioApp.GetLocalizedText(I18NToken.Commands_Title, "Actions"); }
		}

		public List<Command> Commands { get; set; }
		public ExecuteCommandInput CommandInput { get; set; }
		public FactionPublic Faction { get; set; }

		public override int ScrollThresholdCount
		{
			get { return TalrolioApp.AppConfig.Commands.ScrollThresholdCount; }
		}

		public override int ScrollThresholdSize
		{
			get { return TalrolioApp.AppConfig.Commands.ScrollThresholdSize; }
		}

        public override void Start()
        {
            ExecuteMethod(nameof(Start), () =>
            {
                if (this.Commands != null)
                {
                    foreach (Command command in this.Commands)
                    {
                        // Commands holds the caller's list itself, so this overwrites ui_tag on
                        // the caller's own command objects.
                        command.ui_tag = TOKEN_COMMAND;
                    }
                }

                base.Start();
            });
        }

		protected override Task PerformRefreshData(RequestToken requestToken, bool force)
		{
			return ExecuteFunction(nameof(PerformRefreshData), () =>
			{
				ListResult<Command> data = new ListResult<Command>()
				{
					success = true,
					items = new List<Command>(),
				};

				if (this.Commands != null)
				{
					// Guid.Empty means no selection. After PrepareCommand(X) succeeds, a refresh
					// keeps only commands whose command_id equals X, which may be zero or more.
					if (this.CommandInput != null && this.CommandInput.command_id != Guid.Empty)
					{
						data.items = this.Commands.Where(x => x.command_id == CommandInput.command_id).ToList();
					}
					else
					{
						data.items = this.Commands.ToList();
					}
				}

				// The page reports all items at once. For 3 commands this is PagingInfo(0, 3, 3,
				// 2, 2).
				data.paging = new PagingInfo(0, data.items.Count, data.items.Count, 2, 2);

				this.OnDataRetrieved(requestToken, true, data);
				return Task.FromResult(true);
			});
		}

		protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
		{
			return ExecuteFunction(nameof(PerformGetMoreData), () =>
			{
				// Returns false because the refresh already delivered every command.
				return Task.FromResult(false);
			});
		}

		public Task<ItemResult<Form>> PrepareCommand(Guid command_id)
		{
			return ExecuteFunctionAsync(nameof(PrepareCommand), async () =>
			{
				var data = await TalrolioApp.CommandPrepare(this.Faction.faction_id, command_id);

				// On failure command_id keeps its earlier value, so the list filter stays as it
				// was.
				if (data.IsSuccess())
				{
					CommandInput.command_id = command_id;
				}

				return data;
			});
		}

		public Task<ActionResult> ExecuteCommand(ExecuteCommandInput input)
		{
			return ExecuteFunction(nameof(ExecuteCommand), () =>
			{
				// Sends the input argument, not the CommandInput property.
				return TalrolioApp.CommandExecute(this.Faction.faction_id, input);
			});
		}
	}
}
