// Stand-in for WeChat's sign-in server (jscode2session), which can't be reached from here, and for
// the WeChat app on the phone, which makes the code and the signed, encrypted user data that the
// mini-program sends to the API. Not WeChat: a small local replacement for development and tests.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();
var appid = app.Configuration["Appid"];
var secret = app.Configuration["Secret"];
// code -> the session WeChat keeps for it; a code is good for one exchange.
var sessions = new ConcurrentDictionary<string, Session>();

app.MapGet("/sns/jscode2session", (HttpRequest request) =>
{
    var query = request.Query;
    if (query["appid"] != appid || query["secret"] != secret)
        return Results.Json(new { errcode = 40125, errmsg = "invalid appsecret" });
    if (!sessions.TryRemove(query["js_code"].ToString(), out var session))
        return Results.Json(new { errcode = 40029, errmsg = "invalid code" });
    return Results.Json(new { openid = session.OpenId, session_key = session.SessionKey, unionid = session.UnionId });
});

// The phone: wx.login gives a code, and the user's data comes signed with and encrypted by the session key.
app.MapPost("/phone/login", (PhoneUser user) =>
{
    var code = Convert.ToHexStringLower(RandomNumberGenerator.GetBytes(16));
    var key = RandomNumberGenerator.GetBytes(16);
    var iv = RandomNumberGenerator.GetBytes(16);
    var sessionKey = Convert.ToBase64String(key);
    sessions[code] = new Session(user.openId, sessionKey, user.unionId);

    var rawData = JsonSerializer.Serialize(new { user.nickName, user.avatarUrl });
    var payload = JsonSerializer.Serialize(new
    {
        user.openId, user.unionId, user.nickName, user.avatarUrl, user.phoneNumber,
        watermark = new { appid, timestamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds() }
    });
    using var aes = Aes.Create();
    aes.Key = key;
    return Results.Json(new
    {
        code,
        encryptedData = Convert.ToBase64String(aes.EncryptCbc(Encoding.UTF8.GetBytes(payload), iv)),
        iv = Convert.ToBase64String(iv),
        rawData,
        signature = Convert.ToHexStringLower(SHA1.HashData(Encoding.UTF8.GetBytes(rawData + sessionKey)))
    });
});

app.Run();

record Session(string OpenId, string SessionKey, string? UnionId);
record PhoneUser(string openId, string? unionId, string? nickName, string? avatarUrl, string? phoneNumber);
