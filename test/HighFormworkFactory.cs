using System.Net.Http.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;

namespace Zalvotia.Ics.HighFormwork;

/// <summary>
/// Starts the program on a new SQLite file, and calls it under api/highFormwork/high-formwork-.
/// </summary>
public class HighFormworkFactory : WebApplicationFactory<Program>
{
    protected override void ConfigureWebHost(IWebHostBuilder builder) =>
        builder.UseSetting("ConnectionStrings:Default", $"Data Source={Guid.NewGuid()}.db");

    public async Task<JsonNode> CallAsync(string method, string url, object body = null, int status = 200)
    {
        var request = new HttpRequestMessage(new HttpMethod(method), "api/highFormwork/high-formwork-" + url) { Content = JsonContent.Create(body) };
        var response = await CreateClient().SendAsync(request);
        Assert.Equal(status, (int)response.StatusCode);
        return status == 200 && method != "DELETE" ? JsonNode.Parse(await response.Content.ReadAsStreamAsync()) : null;
    }

    // One field of each item of a list, joined by commas.
    public async Task<string> ListAsync(string url, string field) =>
        string.Join(",", (await CallAsync("GET", url))["items"].AsArray().Select(item => item[field]));
}
