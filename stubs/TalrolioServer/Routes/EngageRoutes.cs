// Stand-in for the Talrolio server's engagement routes: a bulletin's form and package, forms, commands, documents, pins and shares.
using System;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace TalrolioServer
{
    /// <summary>
    /// A form (sent, or made from a config) is filled in by its account and submitted once; a
    /// command makes a form to fill in and is carried out with the answers; a document (seat
    /// package item) is signed by the caller's signer; a pin moves to another of the caller's
    /// categories.
    /// </summary>
    public static class EngageRoutes
    {
        public static void Map(WebApplication app, Store store)
        {
            app.MapGet("/api/bulletins/for_account_faction/{faction_id:guid}", (HttpContext context, Guid faction_id) => Bulletins(store, context, faction_id, null));
            app.MapGet("/api/bulletins/by_faction/{faction_id:guid}/{mine:regex(^(favorites|unread)$)}", (HttpContext context, Guid faction_id, string mine) => Bulletins(store, context, faction_id, mine));
            app.MapPost("/api/bulletins/{id:guid}/ensure_form", (HttpContext context, Guid id) => EnsureForm(store, Records.Caller(context), id));
            app.MapPost("/api/bulletins/{id:guid}/ensure_package/{principal_id:guid}", (Guid id, Guid principal_id) => EnsurePackage(store, id, principal_id));
            app.MapGet("/api/bulletins/{faction_id:guid}/survey/intro", (Guid faction_id) => SurveyIntro(store, faction_id));
            app.MapGet("/api/forms/for_account_faction/{faction_id:guid}", (HttpContext context, Guid faction_id) => Forms(store, context, faction_id));
            app.MapPost("/api/forms/send_self/{config_id:guid}", (HttpContext context, Guid config_id) =>
            {
                lock (store.Sync) return Records.Find(store, "formconfigs", config_id) is JsonObject config
                    ? Replies.Item(FormFrom(store, Records.Caller(context), config, config_id, config["faction_id"], null)) : Records.Missing("formconfigs", config_id);
            });
            app.MapPost("/api/forms/submit", async Task<IResult> (HttpContext context) => Submit(store, Records.Caller(context), await ResourceRoutes.ReadBody(context)));
            app.MapPost("/api/forms/photo/{faction_id:guid}", async (HttpContext context, Guid faction_id) =>
            {
                var file = await ResourceRoutes.ReadBody(context);
                lock (store.Sync) return Assets.Add(store, faction_id, file, "photo", "account_id", Records.Caller(context).account_id);
            });
            app.MapGet("/api/forms/{faction_id:guid}/report_by_account/{account_id:guid}", (HttpContext context, Guid faction_id, Guid account_id) => Completed(store, context, faction_id, account_id));
            app.MapPost("/api/commands/prepare/{faction_id:guid}/{command_id:guid}", (HttpContext context, Guid faction_id, Guid command_id) => Prepare(store, Records.Caller(context), faction_id, command_id));
            app.MapPost("/api/commands/execute/{faction_id:guid}", async (HttpContext context, Guid faction_id) => Execute(store, Records.Caller(context), faction_id, await ResourceRoutes.ReadBody(context)));
            app.MapPost("/api/documents/sign/{id:guid}/{allow_remind:bool}", (HttpContext context, Guid id, bool allow_remind) => Sign(store, context, id, allow_remind));
            app.MapGet("/api/documents/{page:regex(^(signing|downloadsigned)$)}/{id:guid}", (Guid id) => Page(store, id)).WithMetadata(new PublicRoute());
            app.MapGet("/api/seatpackageitems/for_signing", (Guid seat_package_item_id) => ForSigning(store, seat_package_item_id));
            app.MapGet("/api/seatpackages/dashboard/{faction_id:guid}", (HttpContext context, Guid faction_id) => Dashboard(store, faction_id, Records.Number(context, "history_size", 5)));
            app.MapPost("/api/pins/move", async (HttpContext context) => Move(store, await ResourceRoutes.ReadBody(context)));
            app.MapPost("/api/strandstests/share", async Task<IResult> (HttpContext context) => Share(store, Records.Caller(context), await ResourceRoutes.ReadBody(context)));
        }

        /// <summary>
        /// The faction's bulletins as the caller sees them (help pages aside): of the category asked for, of the stack
        /// tab asked for (stack_tab) or of none (stack -1), without the caller's archived ones
        /// unless include_archived; or, of those of no stack, the ones the caller saved (favorites)
        /// or has not viewed, answered or accepted (unread). Each carries the caller's own state.
        /// </summary>
        private static IResult Bulletins(Store store, HttpContext context, Guid faction_id, string mine)
        {
            var query = context.Request.Query;
            string me = Records.Caller(context).account_id.ToString();
            Guid category;
            bool byCategory = Guid.TryParse(query["bulletin_category_id"], out category);
            int stack = Records.Number(context, "stack", -1);
            bool archived = string.Equals(query["include_archived"], "true", StringComparison.OrdinalIgnoreCase);
            lock (store.Sync)
            {
                var found = Records.Where(store, "bulletins", b => Records.Refers(b, "faction_id", faction_id) && b["help_tag"] == null
                        && ((int?)b["stack_tab"] ?? -1) == stack && (mine != null || !byCategory || Records.Refers(b, "bulletin_category_id", category))
                        && (mine == "favorites" ? Records.Flag(b, "favorite", me) : mine == "unread" ? SeenBy(store, b, me)["bulletin_response"]["viewed_utc"] == null : archived || !Records.Flag(b, "archived", me)))
                    .Select(b => SeenBy(store, b, me)).ToList();
                return Records.Page(context, found);
            }
        }

        /// <summary>The bulletin with the account's state (saved, its response, what it still asks of them) and its count of remarks.</summary>
        private static JsonObject SeenBy(Store store, JsonObject bulletin, string account)
        {
            var copy = bulletin.DeepClone().AsObject();
            copy["remark_total"] = store.Resource("remarks").Values.Count(r => Records.Refers(r, "bulletin_id", Guid.Parse(bulletin["bulletin_id"].ToString())));
            var answer = Records.SetBy(bulletin, "response", account);
            bool responded = (bool?)answer?["did_responded"] == true;
            int engagement = (int?)bulletin["engagement"] ?? 0;
            string When(bool set) => set ? Records.Now() : null;
            copy["saved"] = Records.Flag(bulletin, "favorite", account);
            copy["requires_response"] = engagement == 2 && !responded;
            copy["requires_dismiss"] = engagement == 1 && !Records.Flag(bulletin, "dismissed", account);
            copy["bulletin_response"] = new JsonObject
            {
                ["bulletin_id"] = bulletin["bulletin_id"]?.DeepClone(),
                ["account_id"] = account,
                ["has_responded"] = responded,
                ["response_rated"] = responded ? answer["response_rated"]?.DeepClone() : null,
                ["response_open"] = answer?["response_open"]?.DeepClone(),
                ["viewed_utc"] = When(Records.Flag(bulletin, "viewed", account) || responded || Records.Flag(bulletin, "dismissed", account)),
                ["dismissed_utc"] = When(Records.Flag(bulletin, "dismissed", account)),
                ["archived_utc"] = When(Records.Flag(bulletin, "archived", account)),
                ["is_archived"] = Records.Flag(bulletin, "archived", account),
            };
            return copy;
        }

        /// <summary>The caller's form for the bulletin's form config, made the first time.</summary>
        private static IResult EnsureForm(Store store, User user, Guid id)
        {
            lock (store.Sync)
            {
                var bulletin = Records.Find(store, "bulletins", id);
                if (bulletin == null)
                {
                    return Records.Missing("bulletins", id);
                }
                Guid config_id;
                if (!Guid.TryParse(bulletin["cta_form_config_id"]?.ToString(), out config_id))
                {
                    return Replies.Fail("This bulletin asks for no form.");
                }
                var form = store.Resource("forms").Values.FirstOrDefault(f => Records.Refers(f, "form_config_id", config_id) && Records.Refers(f, "account_id", user.account_id));
                return Replies.Item(form ?? FormFrom(store, user, Records.Find(store, "formconfigs", config_id), config_id, bulletin["faction_id"], id));
            }
        }

        /// <summary>A form of the config's questions for the user; kept among the forms unless it only asks a command's questions.</summary>
        private static JsonObject FormFrom(Store store, User user, JsonObject config, Guid config_id, JsonNode faction_id, Guid? bulletin_id, bool keep = true)
        {
            var form = new JsonObject
            {
                ["form_config_id"] = config_id.ToString(),
                ["faction_id"] = faction_id?.DeepClone(),
                ["account_id"] = user.account_id.ToString(),
                ["bulletin_id_source"] = bulletin_id?.ToString(),
                ["stamp_utc"] = Records.Now(),
                ["enabled"] = true,
                ["title"] = config?["title"]?.DeepClone() ?? config?["name"]?.DeepClone(),
                ["summary"] = config?["summary"]?.DeepClone(),
                ["sections"] = config?["sections"]?.DeepClone() ?? new JsonArray(),
            };
            form["form_id"] = Guid.NewGuid().ToString();
            return keep ? store.Resource("forms")[store.Put("forms", form)] : form;
        }

        /// <summary>The bulletin's package becomes the principal's to sign.</summary>
        private static IResult EnsurePackage(Store store, Guid id, Guid principal_id)
        {
            lock (store.Sync)
            {
                var bulletin = Records.Find(store, "bulletins", id);
                if (bulletin == null)
                {
                    return Records.Missing("bulletins", id);
                }
                Guid package_id;
                if (!Guid.TryParse(bulletin["cta_package_id"]?.ToString(), out package_id))
                {
                    return Replies.Fail("This bulletin offers no package.");
                }
                if (!store.Resource("seatpackages").Values.Any(p => Records.Refers(p, "package_id", package_id) && Records.Refers(p, "principal_id", principal_id)))
                {
                    store.Put("seatpackages", new JsonObject
                    {
                        ["seat_package_id"] = Guid.NewGuid().ToString(),
                        ["package_id"] = package_id.ToString(),
                        ["principal_id"] = principal_id.ToString(),
                        ["faction_id"] = bulletin["faction_id"]?.DeepClone(),
                        ["added_utc"] = Records.Now(),
                    });
                }
                return Replies.Done();
            }
        }

        /// <summary>The faction's bulletin that introduces its surveys (help_tag "survey_intro").</summary>
        private static IResult SurveyIntro(Store store, Guid faction_id)
        {
            lock (store.Sync)
            {
                var bulletin = store.Resource("bulletins").Values.FirstOrDefault(b => Records.Refers(b, "faction_id", faction_id) && b["help_tag"]?.ToString() == "survey_intro");
                return bulletin == null ? Replies.Fail("This faction has no survey introduction.") : Replies.Item(bulletin);
            }
        }

        static readonly string[] Executions = { "Report", "Live", "Recurring", "Action", "Editable" };

        /// <summary>
        /// The faction's forms of the caller (or of no one): pending ones not yet submitted,
        /// only_active ones enabled, executions (names or numbers) those kinds; newest first.
        /// </summary>
        private static IResult Forms(Store store, HttpContext context, Guid faction_id)
        {
            var query = context.Request.Query;
            var user = Records.Caller(context);
            var kinds = ((string)query["executions"] ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries)
                .Select(e => int.TryParse(e, out int n) ? n : Array.IndexOf(Executions, e.Trim())).ToList();
            bool pending = string.Equals(query["pending"], "true", StringComparison.OrdinalIgnoreCase);
            bool active = string.Equals(query["only_active"], "true", StringComparison.OrdinalIgnoreCase);
            lock (store.Sync)
            {
                var found = Records.Where(store, "forms", f => Records.Refers(f, "faction_id", faction_id)
                        && Records.ForCaller(f, user)
                        && (!pending || f["form_response"]?["submitted_utc"] == null)
                        && (!active || (bool?)f["enabled"] != false)
                        && (kinds.Count == 0 || kinds.Contains((int?)f["execution"] ?? 0)))
                    .OrderByDescending(f => f["stamp_utc"]?.ToString(), StringComparer.Ordinal).ToList();
                return Records.Page(context, found);
            }
        }

        /// <summary>The caller's answers to one of their forms; a form is submitted once.</summary>
        private static IResult Submit(Store store, User user, JsonObject response)
        {
            lock (store.Sync)
            {
                var form = Records.Named(store, response, "form_id", "forms", out var failure);
                if (form == null)
                {
                    return failure;
                }
                if (form["form_response"]?["submitted_utc"] != null)
                {
                    return Replies.Fail("This form was already submitted.");
                }
                response["account_id"] = user.account_id.ToString();
                response["submitted_utc"] = Records.Now();
                store.Put("formresponses", response);
                form["form_response"] = response.DeepClone();
                return Replies.Done();
            }
        }

        /// <summary>The forms of the faction the account submitted, newest first.</summary>
        private static IResult Completed(Store store, HttpContext context, Guid faction_id, Guid account_id)
        {
            lock (store.Sync)
            {
                var found = Records.Where(store, "forms", f => Records.Refers(f, "faction_id", faction_id) && Records.Refers(f, "account_id", account_id) && f["form_response"]?["submitted_utc"] != null)
                    .OrderByDescending(f => f["form_response"]["submitted_utc"].ToString(), StringComparer.Ordinal).ToList();
                return Records.Page(context, found);
            }
        }

        private static JsonObject EnabledCommand(Store store, Guid faction_id, Guid command_id)
        {
            var command = Records.Find(store, "commands", command_id);
            return command != null && Records.Refers(command, "faction_id", faction_id) && (bool?)command["command_enabled"] != false ? command : null;
        }

        /// <summary>The form a command asks to fill in (its config's questions).</summary>
        private static IResult Prepare(Store store, User user, Guid faction_id, Guid command_id)
        {
            lock (store.Sync)
            {
                var command = EnabledCommand(store, faction_id, command_id);
                if (command == null)
                {
                    return Records.Missing("commands", command_id);
                }
                var config = JsonNode.Parse(command["command_config"]?.ToString() is string text && text.StartsWith("{") ? text : "{}") as JsonObject;
                config["title"] ??= command["command_name"]?.DeepClone();
                config["summary"] ??= command["command_description"]?.DeepClone();
                return Replies.Item(FormFrom(store, user, config, Guid.Empty, JsonValue.Create(faction_id.ToString()), null, keep: false));
            }
        }

        /// <summary>A command carried out is kept with its answers and targets ("commandexecutions").</summary>
        private static IResult Execute(Store store, User user, Guid faction_id, JsonObject input)
        {
            Guid command_id;
            if (input == null || !Guid.TryParse(input["command_id"]?.ToString(), out command_id))
            {
                return Replies.Fail("No command was named.");
            }
            lock (store.Sync)
            {
                if (EnabledCommand(store, faction_id, command_id) == null)
                {
                    return Records.Missing("commands", command_id);
                }
                input["faction_id"] = faction_id.ToString();
                input["account_id"] = user.account_id.ToString();
                input["stamp_utc"] = Records.Now();
                store.Put("commandexecutions", input);
                return Replies.Done();
            }
        }

        /// <summary>
        /// The item is sent again by e-mail to those who still have to sign it (allow_remind), or the
        /// caller's signer (a "documentsigners" record, made the first time) signs it at its
        /// signing_url: a page of this server standing in for the signing service, which takes the
        /// signature at once. The item is signed once as many signers as it needs have signed.
        /// </summary>
        private static IResult Sign(Store store, HttpContext context, Guid id, bool remind)
        {
            var user = Records.Caller(context);
            lock (store.Sync)
            {
                var item = Records.Find(store, "seatpackageitems", id);
                var package = item == null ? null : Records.Named(store, item, "seat_package_id", "seatpackages", out _);
                if (package == null)
                {
                    return Records.Missing("seatpackageitems", id);
                }
                var member_id = FactionRoutes.Membership(store, Guid.Parse(package["faction_id"].ToString()), user)["member_id"].ToString();
                var signers = Records.Where(store, "documentsigners", s => Records.Refers(s, "seat_package_item_id", id));
                var mine = signers.FirstOrDefault(s => Records.Refers(s, "member_id", Guid.Parse(member_id)));
                if (mine == null && !remind)
                {
                    mine = new JsonObject { ["document_signer_id"] = Guid.NewGuid().ToString(), ["seat_package_item_id"] = id.ToString(), ["member_id"] = member_id, ["account_display_name"] = user.display_name, ["status"] = 1, ["status_name"] = "Sent" };
                    string signer_id = store.Put("documentsigners", mine);
                    mine["signing_url"] = $"{context.Request.Scheme}://{context.Request.Host}/api/documents/signing/{signer_id}";
                    signers.Add(mine);
                }
                if (remind)
                {
                    item["sent_utc"] = Records.Now();
                    foreach (var signer in signers.Where(s => (int?)s["status"] != 3))
                    {
                        signer["sent_utc"] = Records.Now();
                    }
                }
                else
                {
                    mine["status"] = 3;
                    mine["status_name"] = "Signed";
                    mine["completed_utc"] = Records.Now();
                }
                bool signed = signers.Count > 0 && signers.Count(s => (int?)s["status"] == 3) >= ((int?)item["signers_required"] ?? signers.Count);
                item["status"] = signed ? 3 : Math.Max((int?)item["status"] ?? 0, 1);
                item["status_name"] = signed ? "Signed" : item["status_name"]?.DeepClone() ?? "Sent";
                item["completed_utc"] = signed ? Records.Now() : null;
                item["signers"] = new JsonArray(signers.Select(s => s.DeepClone()).ToArray());
                // The package holds its items as the app shows them.
                var copies = package["items"] as JsonArray ?? new JsonArray();
                int at = copies.ToList().FindIndex(i => Records.Refers(i.AsObject(), "seat_package_item_id", id));
                if (at >= 0)
                {
                    copies[at] = item.DeepClone();
                }
                return Replies.Item(new JsonObject { ["signers"] = item["signers"].DeepClone(), ["status"] = item["status"].DeepClone() });
            }
        }

        /// <summary>The signing service's page of a signer (signing/{signer}) or of a signed item (downloadsigned/{item}): the document and who signed it.</summary>
        private static IResult Page(Store store, Guid id)
        {
            lock (store.Sync)
            {
                var signer = Records.Find(store, "documentsigners", id);
                var item = signer == null ? Records.Find(store, "seatpackageitems", id) : Records.Named(store, signer, "seat_package_item_id", "seatpackageitems", out _);
                if (item == null)
                {
                    return Results.NotFound();
                }
                var signed = Records.Where(store, "documentsigners", s => Records.Refers(s, "seat_package_item_id", Guid.Parse(item["seat_package_item_id"].ToString())) && (int?)s["status"] == 3);
                string html = $"<html><body><h1>{System.Net.WebUtility.HtmlEncode(item["package_item"]?["document_name"]?.ToString())}</h1>"
                    + string.Concat(signed.Select(s => $"<p>Signed by {System.Net.WebUtility.HtmlEncode(s["account_display_name"]?.ToString())} on {s["completed_utc"]}</p>")) + "</body></html>";
                return Results.Content(html, "text/html");
            }
        }

        private static IResult ForSigning(Store store, Guid id)
        {
            lock (store.Sync)
            {
                var item = Records.Find(store, "seatpackageitems", id);
                if (item == null)
                {
                    return Records.Missing("seatpackageitems", id);
                }
                // The item's stored signers ("documentsigners"); as many must sign as the item says, else those stored.
                var signers = Records.Where(store, "documentsigners", s => Records.Refers(s, "seat_package_item_id", id));
                int required = (int?)item["signers_required"] ?? signers.Count;
                return Replies.Item(new JsonObject
                {
                    ["seat_package_item"] = item.DeepClone(),
                    ["signers"] = new JsonArray(signers.Select(s => s.DeepClone()).ToArray()),
                    ["signers_required"] = required,
                    ["missing_signer"] = signers.Count < required,
                });
            }
        }

        /// <summary>The faction's packages: those with items left to sign, the complete ones, and the latest history.</summary>
        private static IResult Dashboard(Store store, Guid faction_id, int history_size)
        {
            lock (store.Sync)
            {
                var packages = Records.Where(store, "seatpackages", p => Records.Refers(p, "faction_id", faction_id) && (bool?)p["removed"] != true);
                bool Done(JsonObject package) => !store.Resource("seatpackageitems").Values.Any(i => Records.Refers(i, "seat_package_id", Guid.Parse(package["seat_package_id"].ToString())) && (int?)i["status"] != 3);
                var complete = packages.Where(Done).ToList();
                var history = Records.Where(store, "documenthistorys", h => Records.Refers(h, "faction_id", faction_id));
                return Replies.Item(new JsonObject
                {
                    ["pending"] = new JsonArray(packages.Where(p => !Done(p)).Select(p => p.DeepClone()).ToArray()),
                    ["complete"] = Replies.PageBody(complete, 0, 10),
                    ["history"] = Replies.PageBody(history, 0, history_size),
                    ["complete_total"] = complete.Count,
                });
            }
        }

        /// <summary>The pin the body names is filed under the body's category.</summary>
        private static IResult Move(Store store, JsonObject pin)
        {
            lock (store.Sync)
            {
                var moved = Records.Named(store, pin, "pin_id", "pins", out var failure);
                if (moved == null)
                {
                    return failure;
                }
                moved["pin_category_id"] = pin["pin_category_id"]?.DeepClone();
                return Replies.Done();
            }
        }

        /// <summary>A test shared to the people it names ("strandstestshares").</summary>
        private static IResult Share(Store store, User user, JsonObject input)
        {
            if (string.IsNullOrWhiteSpace(input?["cc_list"]?.ToString()))
            {
                return Replies.Fail("Name someone to share it with.");
            }
            lock (store.Sync)
            {
                input["account_id"] = user.account_id.ToString();
                store.Put("strandstestshares", input);
                return Replies.Done();
            }
        }
    }
}
