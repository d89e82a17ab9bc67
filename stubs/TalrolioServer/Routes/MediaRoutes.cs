// Stand-in for the Talrolio server's file storage: temporary upload URLs, the uploads themselves, and the exports served from them.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace TalrolioServer
{
    /// <summary>
    /// media/upload_info hands out a file slot with a signed URL; the app sends the bytes there. A
    /// program's export (its PDF or spreadsheet) is the newest file of that kind uploaded for the
    /// program: the server renders none.
    /// </summary>
    public static class MediaRoutes
    {
        public static void Map(WebApplication app, Store store)
        {
            app.MapGet("/api/media/upload_info", (HttpContext context) => UploadInfo(store, context));
            app.MapMethods("/api/media/files/{id:guid}", new[] { "PUT", "POST" }, (HttpContext context, Guid id) => Upload(store, context, id)).WithMetadata(new PublicRoute());
            app.MapGet("/api/programs/{id:guid}/export_pdf", (Guid id) => Export(store, id, ".pdf"));
            app.MapGet("/api/programs/{id:guid}/export_excel", (Guid id) => Export(store, id, ".xlsx", ".xls", ".csv"));
        }

        private static IResult UploadInfo(Store store, HttpContext context)
        {
            var query = context.Request.Query;
            Guid target;
            var file = new StoredFile
            {
                id = Guid.NewGuid(),
                name = query["name"],
                content_type = string.IsNullOrEmpty(query["content_type"]) ? "application/octet-stream" : (string)query["content_type"],
                verb = string.IsNullOrEmpty(query["verb"]) ? "PUT" : ((string)query["verb"]).ToUpperInvariant(),
                token = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant(),
                target_id = Guid.TryParse(query["target_id"], out target) ? target : (Guid?)null,
            };
            lock (store.Sync)
            {
                store.Files.Add(file);
            }
            string url = $"{context.Request.Scheme}://{context.Request.Host}/api/media/files/{file.id}";
            return Replies.Item(new JsonObject
            {
                ["id"] = file.id.ToString(),
                ["url"] = url,
                ["signed_url"] = $"{url}?token={file.token}",
                ["mime_type"] = file.content_type,
            });
        }

        /// <summary>
        /// Only the signed URL, with the verb it was issued for, may write the file.
        /// </summary>
        private static async Task<IResult> Upload(Store store, HttpContext context, Guid id)
        {
            StoredFile file;
            lock (store.Sync)
            {
                file = store.Files.FirstOrDefault(f => f.id == id);
            }
            if (file == null || file.token != context.Request.Query["token"] || file.verb != context.Request.Method)
            {
                return Replies.Fail("This upload URL is not valid.", StatusCodes.Status403Forbidden);
            }
            var bytes = new MemoryStream();
            await context.Request.Body.CopyToAsync(bytes);
            lock (store.Sync)
            {
                file.bytes = bytes.ToArray();
                file.uploaded_utc = DateTime.UtcNow;
            }
            return Replies.Done();
        }

        private static IResult Export(Store store, Guid recordId, params string[] extensions)
        {
            lock (store.Sync)
            {
                var file = store.Files
                    .Where(f => f.target_id == recordId && f.bytes != null && extensions.Any(e => (f.name ?? "").EndsWith(e, StringComparison.OrdinalIgnoreCase)))
                    .OrderByDescending(f => f.uploaded_utc)
                    .FirstOrDefault();
                return file == null ? Replies.Fail("Nothing to export.", StatusCodes.Status404NotFound) : Results.Bytes(file.bytes, file.content_type, file.name);
            }
        }
    }
}
