using System.Net.Http.Json;

namespace Ixtetor.Galralin.UserFavorites.Tests;

public static class HttpClientJsonExtensions
{
    /// <summary>
    /// Sends the body as JSON and reads the answer, which must be a success.
    /// </summary>
    public static async Task<T> JsonAsync<T>(this HttpClient client, HttpMethod method, string url, object? body = null)
    {
        var response = await client.SendAsync(new(method, url) { Content = body == null ? null : JsonContent.Create(body, body.GetType()) });
        return (await response.EnsureSuccessStatusCode().Content.ReadFromJsonAsync<T>())!;
    }
}
