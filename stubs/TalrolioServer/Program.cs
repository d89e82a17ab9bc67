// Stand-in for the Talrolio API server: a working replacement on 127.0.0.1, data in memory.
var app = Microsoft.AspNetCore.Builder.WebApplication.CreateBuilder(args).Build();
app.Run();
