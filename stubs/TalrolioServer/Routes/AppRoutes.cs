// Stand-in for the Talrolio server's special routes that the app's screens call: each family in its own file.
using Microsoft.AspNetCore.Builder;

namespace TalrolioServer
{
    public static class AppRoutes
    {
        public static void Map(WebApplication app, Store store)
        {
            ContentRoutes.Map(app, store);
            AccountRoutes.Map(app, store);
            FactionRoutes.Map(app, store);
            ConversationRoutes.Map(app, store);
            ForumRoutes.Map(app, store);
            FeedRoutes.Map(app, store);
            EngageRoutes.Map(app, store);
            EventRoutes.Map(app, store);
            ProgramRoutes.Map(app, store);
            GroupRoutes.Map(app, store);
            ProfileRoutes.Map(app, store);
            SurveyRoutes.Map(app, store);
        }
    }
}
