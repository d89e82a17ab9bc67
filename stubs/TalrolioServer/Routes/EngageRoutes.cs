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
    /// A form is filled in by its account and submitted once; a command makes a form to fill in
    /// and is carried out with the answers; a document (seat package item) is signed by its
    /// principal; a pin moves to another of the caller's categories.
    /// </summary>
    public static class EngageRoutes
    {
        public static void Map(WebApplication app, Store store)
        {
            app.MapPost("/api/bulletins/{id:guid}/ensure_form", (HttpContext context, Guid id) => EnsureForm(store, Records.Caller(context), id));
            app.MapPost("/api/bulletins/{id:guid}/ensure_package/{principal_id:guid}", (Guid id, Guid principal_id) => EnsurePackage(store, id, principal_id));
            app.MapGet("/api/bulletins/{faction_id:guid}/survey/intro", (Guid faction_id) => SurveyIntro(store, faction_id));
            app.MapPost("/api/forms/submit", async Task<IResult> (HttpContext context) => Submit(store, Records.Caller(context), await ResourceRoutes.ReadBody(context)));
            app.MapPost("/api/forms/photo/{faction_id:guid}", async (HttpContext context, Guid faction_id) =>
            {
                var file = await ResourceRoutes.ReadBody(context);
                lock (store.Sync) return Assets.Add(store, faction_id, file, "photo", "account_id", Records.Caller(context).account_id);
            });
            app.MapGet("/api/forms/{faction_id:guid}/report_by_account/{account_id:guid}", (HttpContext context, Guid faction_id, Guid account_id) => Completed(store, context, faction_id, account_id));
            app.MapPost("/api/commands/prepare/{faction_id:guid}/{command_id:guid}", (HttpContext context, Guid faction_id, Guid command_id) => Prepare(store, Records.Caller(context), faction_id, command_id));
            app.MapPost("/api/commands/execute/{faction_id:guid}", async (HttpContext context, Guid faction_id) => Execute(store, Records.Caller(context), faction_id, await ResourceRoutes.ReadBody(context)));
            app.MapPost("/api/documents/sign/{id:guid}/{allow_remind:bool}", (Guid id) => Sign(store, id));
            app.MapGet("/api/seatpackageitems/for_signing", (Guid seat_package_item_id) => ForSigning(store, seat_package_item_id));
            app.MapGet("/api/seatpackages/dashboard/{faction_id:guid}", (HttpContext context, Guid faction_id) => Dashboard(store, faction_id, Records.Number(context, "history_size", 5)));
            app.MapPost("/api/pins/move", async (HttpContext context) => Move(store, await ResourceRoutes.ReadBody(context)));
            app.MapPost("/api/strandstests/share", async Task<IResult> (HttpContext context) => Share(store, Records.Caller(context), await ResourceRoutes.ReadBody(context)));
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

        private static JsonObject FormFrom(Store store, User user, JsonObject config, Guid config_id, JsonNode faction_id, Guid? bulletin_id)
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
            return store.Resource("forms")[store.Put("forms", form)];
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
                return Replies.Page(found, Records.Number(context, "skip", 0), Records.Number(context, "take", 10));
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
                return Replies.Item(FormFrom(store, user, config, Guid.Empty, JsonValue.Create(faction_id.ToString()), null));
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

        private static IResult Sign(Store store, Guid id)
        {
            lock (store.Sync)
            {
                var item = Records.Find(store, "seatpackageitems", id);
                if (item == null)
                {
                    return Records.Missing("seatpackageitems", id);
                }
                if ((int?)item["status"] == 3)
                {
                    return Replies.Fail("This document is already signed.");
                }
                item["status"] = 3;
                item["completed_utc"] = Records.Now();
                return Replies.Item(new JsonObject { ["signers"] = new JsonArray(), ["status"] = 3 });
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
                    ["signers"] = new JsonArray(signers.Select(s => (JsonNode)s.DeepClone()).ToArray()),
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
                    ["pending"] = new JsonArray(packages.Where(p => !Done(p)).Select(p => (JsonNode)p.DeepClone()).ToArray()),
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
