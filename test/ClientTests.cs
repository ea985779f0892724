/*
 * Runs the client and node services end to end over HTTP, each test on its own new SQLite file.
 * The tests check paging and sorting, the update timestamp and deletion followed by 404. They also
 * check that nodes show their customer's name and list by customer.
 */
namespace Zalvotia.Ics.HighFormwork;

public class ClientTests
{
    [Fact]
    public async Task Clients_are_created_paged_updated_and_deleted()
    {
        using var f = new HighFormworkFactory();
        var a = (await f.CallAsync("POST", "client", new { name = "A" }))["id"];
        var b = (await f.CallAsync("POST", "client", new { name = "B" }))["id"];
        // Sorting by name with a page size of one gives A first, while totalCount still counts
        // both clients.
        var page = await f.CallAsync("GET", "client?Sorting=name asc&MaxResultCount=1");
        Assert.Equal("2 A", $"{page["totalCount"]} {page["items"][0]["name"]}");
        // The default sort is CreationTime descending, so B comes first and skipping one leaves A.
        Assert.Equal("A", await f.ListAsync("client?SkipCount=1", "name"));

        await f.CallAsync("PUT", $"client/{a}", new { name = "A2", phoneNumbers = "110", remark = "r" });
        var c = await f.CallAsync("GET", $"client/{a}");
        // Only UpdateAsync sets lastModificationTime, so a non-null value shows the PUT went
        // through the update path.
        Assert.Equal("A2 110 r True", $"{c["name"]} {c["phoneNumbers"]} {c["remark"]} {c["lastModificationTime"] != null}");

        await f.CallAsync("DELETE", $"client/{b}");
        await f.CallAsync("GET", $"client/{b}", status: 404);
        Assert.Equal("A2", await f.ListAsync("client/all-list", "name"));
    }

    [Fact]
    public async Task Nodes_carry_their_client_name_and_list_by_client()
    {
        using var f = new HighFormworkFactory();
        var a = (await f.CallAsync("POST", "client", new { name = "A" }))["id"];
        var b = (await f.CallAsync("POST", "client", new { name = "B" }))["id"];
        var node = await f.CallAsync("POST", "client-node", new { clientId = a });
        var moved = await f.CallAsync("PUT", $"client-node/{node["id"]}", new { clientId = b });
        // clientName comes from loading the Client reference before mapping, so after the move the
        // node shows B's name.
        Assert.Equal("A B", $"{node["clientName"]} {moved["clientName"]}");

        Assert.Equal("B", await f.ListAsync($"client-node/all-list?clientId={b}", "clientName"));
        // A has no nodes after the move, so the joined list is empty.
        Assert.Equal("", await f.ListAsync($"client-node/all-list?clientId={a}", "clientName"));
        // A's id belongs to no node, so the lookup throws KeyNotFoundException and answers 404.
        await f.CallAsync("GET", $"client-node/{a}", status: 404);
    }
}
