/*
 * Sends an HTTP request with an optional JSON body and deserializes the JSON response as T.
 * EnsureSuccessStatusCode throws on any non-success status, so callers that expect an error use
 * the plain HttpClient methods instead.
 */
using System.Net.Http.Json;

namespace Ixtetor.Galralin.UserFavorites.Tests;

public static class HttpClientJsonExtensions
{
    public static async Task<T> JsonAsync<T>(this HttpClient client, HttpMethod method, string url, object? body = null)
    {
        // A null body sends no content, as GET requests need.
        var response = await client.SendAsync(new(method, url) { Content = body == null ? null : JsonContent.Create(body) });
        return (await response.EnsureSuccessStatusCode().Content.ReadFromJsonAsync<T>())!;
    }
}
