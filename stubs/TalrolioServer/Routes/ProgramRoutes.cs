// Stand-in for the Talrolio server's program routes: accepting a program, and completing, skipping or moving its assignments.
using System;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace TalrolioServer
{
    /// <summary>
    /// A principal's answer to an assignment is one "assignmentresponses" record (completion 0
    /// pending, 1 completed, 2 skipped), carried on the assignment as its assignment_response; the
    /// assignment's "pending" says which of the member's lists (pending=true or false) holds it.
    /// </summary>
    public static class ProgramRoutes
    {
        public static void Map(WebApplication app, Store store)
        {
            app.MapPost("/api/programs/{id:guid}/accept/{principal_id:guid}", (HttpContext context, Guid id, Guid principal_id) => Accept(store, Records.Caller(context), id, principal_id));
            app.MapPost("/api/assignments/{id:guid}/respond/{principal_id:guid}", async (HttpContext context, Guid id, Guid principal_id) =>
                Respond(store, Records.Caller(context), id, principal_id, await ResourceRoutes.ReadBody(context), 0));
            app.MapPost("/api/assignments/{id:guid}/move/{principal_id:guid}/{days:int}", (HttpContext context, Guid id, Guid principal_id, int days) =>
                Respond(store, Records.Caller(context), id, principal_id, null, days));
            app.MapPost("/api/assignments/downloaded/{id:guid}/{calendar_id}", (Guid id, string calendar_id) => EventRoutes.Mark(store, "assignmentresponses", id, calendar_id));
        }

        private static IResult Accept(Store store, User user, Guid id, Guid principal_id)
        {
            lock (store.Sync)
            {
                var program = Records.Find(store, "programs", id);
                if (program == null)
                {
                    return Records.Missing("programs", id);
                }
                program["program_response"] = new JsonObject
                {
                    ["program_id"] = id.ToString(),
                    ["principal_id"] = principal_id.ToString(),
                    ["account_id"] = user.account_id.ToString(),
                    ["accepted_utc"] = Records.Now(),
                };
                return Replies.Done();
            }
        }

        /// <summary>
        /// mark_complete, mark_ignore or mark_resume set the completion; a move pushes the target
        /// date by the days (from the assignment's own target, else today), and the assignment shows it.
        /// </summary>
        private static IResult Respond(Store store, User user, Guid id, Guid principal_id, JsonObject input, int days)
        {
            lock (store.Sync)
            {
                var assignment = Records.Find(store, "assignments", id);
                if (assignment == null)
                {
                    return Records.Missing("assignments", id);
                }
                var response = store.Resource("assignmentresponses").Values.FirstOrDefault(r => Records.Refers(r, "assignment_id", id) && Records.Refers(r, "principal_id", principal_id));
                if (response == null)
                {
                    response = new JsonObject
                    {
                        ["assignment_response_id"] = Guid.NewGuid().ToString(),
                        ["assignment_id"] = id.ToString(),
                        ["principal_id"] = principal_id.ToString(),
                        ["faction_id"] = assignment["faction_id"]?.DeepClone(),
                        ["completion"] = 0,
                        ["change_sequence"] = 0,
                    };
                    store.Put("assignmentresponses", response);
                }
                response["account_id"] = user.account_id.ToString();
                response["change_sequence"] = ((int?)response["change_sequence"] ?? 0) + 1;
                if (input != null)
                {
                    int completion = (bool?)input["mark_complete"] == true ? 1 : (bool?)input["mark_ignore"] == true ? 2 : (bool?)input["mark_resume"] == true ? 0 : -1;
                    if (completion < 0)
                    {
                        return Replies.Fail("Say whether the assignment is completed, skipped or resumed.");
                    }
                    response["completion"] = completion;
                    assignment["pending"] = completion == 0;
                    response["submitted_utc"] = Records.Now();
                    response["performed_utc"] = completion == 1 ? (input["performed_utc"]?.DeepClone() ?? Records.Now()) : null;
                }
                else
                {
                    var target = Records.Time((response["target_utc"] ?? assignment["target_utc"])?.ToString()) ?? DateTime.UtcNow.Date;
                    var moved = target.AddDays(days).ToString("O");
                    foreach (var record in new[] { response, assignment })
                    {
                        record["target_utc"] = moved;
                        record["target_relative"] = moved;
                    }
                    response["day_offset"] = ((int?)response["day_offset"] ?? 0) + days;
                }
                assignment["assignment_response"] = response.DeepClone();
                return Replies.Item(response);
            }
        }
    }
}
