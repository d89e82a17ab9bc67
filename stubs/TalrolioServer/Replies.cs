// Stand-in for the Talrolio server's reply shapes: the ActionResult, ItemResult and ListResult JSON the SDK reads.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;

namespace TalrolioServer
{
    public static class Replies
    {
        public static IResult Json(JsonNode body, int status = 200)
        {
            return Results.Text(body.ToJsonString(), "application/json", null, status);
        }

        public static IResult Done(string message = null)
        {
            return Json(new JsonObject { ["success"] = true, ["message"] = message });
        }

        /// <summary>
        /// A refusal the caller reads as a failed result (200), or as an error status when given one.
        /// </summary>
        public static IResult Fail(string message, int status = 200)
        {
            return Json(new JsonObject { ["success"] = false, ["message"] = message }, status);
        }

        public static IResult Item(JsonNode item)
        {
            return Json(new JsonObject { ["success"] = true, ["message"] = null, ["item"] = item?.DeepClone() });
        }

        /// <summary>
        /// One page of records: skip 2 take 2 of 3 records gives the third, page 2 of 2, more = false.
        /// </summary>
        public static IResult Page(IList<JsonObject> all, int skip, int take)
        {
            return Json(PageBody(all, skip, take));
        }

        public static JsonObject PageBody(IList<JsonObject> all, int skip, int take)
        {
            if (skip < 0) skip = 0;
            if (take <= 0) take = 10;
            var items = new JsonArray(all.Skip(skip).Take(take).Select(x => x.DeepClone()).ToArray());
            int total = all.Count;
            return new JsonObject
            {
                ["success"] = true,
                ["message"] = null,
                ["items"] = items,
                ["paging"] = new JsonObject
                {
                    ["current_page"] = skip / take + 1,
                    ["page_size"] = take,
                    ["total_items"] = total,
                    ["total_pages"] = (int)(((long)total + take - 1) / take),
                },
                ["stepping"] = new JsonObject
                {
                    ["current"] = skip,
                    ["skip"] = skip + items.Count,
                    ["total"] = total,
                    ["more"] = skip + items.Count < total,
                },
            };
        }
    }
}
