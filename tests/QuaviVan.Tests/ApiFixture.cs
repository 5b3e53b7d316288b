using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using QuaviVan.Api.SmartSportsEntitys;
using QuaviVan.Api.Utilities;
using QuaviVan.Context;
using TALTALIX.NetworkFreight.SeckillAggregateServices.Pos.UserService;

namespace QuaviVan.Tests;

/// <summary>
/// The real Program on MariaDB (appsettings.json), reached over its in-memory HTTP server; the WeChat
/// jobs go to the running stand-in. Each test makes its own teachers and students with fresh keys.
/// </summary>
public class ApiFixture : WebApplicationFactory<Program>
{
    public HttpClient Client(string token = null)
    {
        var client = CreateClient();
        if (token != null)
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
        return client;
    }

    public static string NewKey() => "1" + Random.Shared.NextInt64(1000000000, 9999999999);

    public void Seed(object entity)
    {
        using var scope = Services.CreateScope();
        var context = scope.ServiceProvider.GetRequiredService<SmartSportsContext>();
        context.Add(entity);
        context.SaveChanges();
    }

    public S_Teacher SeedTeacher()
    {
        var teacher = new S_Teacher { SchoolCode = "S" + NewKey(), TeacherName = "王老师", TeacherStatus = 1, TeacherPhoneNo = NewKey(), AppletPwd = "pwd123", InductionDate = DateTime.Today };
        Seed(teacher);
        return teacher;
    }

    public async Task<UserInfoDto> Login(int roleId, string key, string password, Guid? relevanceId = null)
    {
        var response = await Client().PostAsJsonAsync("/User/Login", new LoginInfo { RoleId = roleId, Key = key, Password = password, RelevanceId = relevanceId });
        Assert.Equal(System.Net.HttpStatusCode.OK, response.StatusCode);
        return await response.Content.ReadFromJsonAsync<UserInfoDto>();
    }

    /// <summary>
    /// What the mini-program gets on the phone: a code and the signed, encrypted user data.
    /// </summary>
    public async Task<JsonElement> PhoneLogin(object user)
    {
        _ = Server; // starts the app, which reads AppSettings
        var response = await new HttpClient().PostAsJsonAsync($"{AppSettings.WeChat.BaseUrl}/phone/login", user);
        return await response.Content.ReadFromJsonAsync<JsonElement>();
    }
}

[CollectionDefinition("api")]
public class ApiCollection : ICollectionFixture<ApiFixture>
{
}
