/*
 * Login tests. Teacher logins reuse one user row, parents log in with a student's name and number,
 * and a disabled account is refused. WeChat logins are created and then updated by openId, and a
 * forged signature or a reused code is refused. WXUserInfo decrypts the full user, RelatedAccounts
 * is limited to the caller's own group, and calls without a token get 401.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using QuaviVan.Api.SmartSportsEntitys;
using QuaviVan.Commons.Dto.UserDto;
using QuaviVan.Context;
using TALTALIX.NetworkFreight.SeckillAggregateServices.Pos.UserService;

namespace QuaviVan.Tests;

[Collection("api")]
public class UserTests(ApiFixture api)
{
    [Fact]
    public async Task TeacherLogin_IssuesTokenAndFindsTheSameUserAgain()
    {
        var teacher = api.SeedTeacher();

        var first = await api.Login(2, teacher.TeacherPhoneNo, "pwd123");
        // Logging in twice must not create a second user.
        var second = await api.Login(2, teacher.TeacherPhoneNo, "pwd123");

        Assert.False(string.IsNullOrEmpty(first.Token));
        Assert.Equal(2, first.Role_Id);
        // The school code is copied from the teacher record into the login.
        Assert.Equal(teacher.SchoolCode, first.SchoolCode);
        Assert.Equal(first.User_Id, second.User_Id);
    }

    /// <summary>
    /// A wrong password for a valid role, and role 9 (neither teacher nor parent) with a correct
    /// password, each give their own 400 message.
    /// </summary>
    [Theory]
    [InlineData(2, "wrong", "账号或密码错误")]
    [InlineData(9, "pwd123", "无效的角色ID")]
    public async Task Login_RefusesWrongPasswordAndUnknownRole(int roleId, string password, string message)
    {
        var teacher = api.SeedTeacher();

        var response = await api.Client().PostAsJsonAsync("/User/Login", new LoginInfo { RoleId = roleId, Key = teacher.TeacherPhoneNo, Password = password });

        Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
        Assert.Equal(message, await response.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task Login_RefusesAnAccountDisabledAtSchoolOrHereAfterItsFirstLogin()
    {
        // Two teachers: one is disabled in the school data, the other in the login users.
        var (atSchool, here) = (api.SeedTeacher(), api.SeedTeacher());
        // The user row exists only after a first login, which is why both teachers log in before
        // being disabled.
        await api.Login(2, atSchool.TeacherPhoneNo, "pwd123");
        var user = await api.Login(2, here.TeacherPhoneNo, "pwd123");
        using (var scope = api.Services.CreateScope())
        {
            // ExecuteUpdate writes straight to the database without loading entities, so the next
            // request sees the change.
            scope.ServiceProvider.GetRequiredService<SmartSportsContext>().Teacher.Where(x => x.Id == atSchool.Id).ExecuteUpdate(s => s.SetProperty(x => x.TeacherStatus, 0));
            scope.ServiceProvider.GetRequiredService<UserContext>().Users.Where(x => x.User_Id == user.User_Id).ExecuteUpdate(s => s.SetProperty(x => x.Enable, false));
        }

        foreach (var teacher in new[] { atSchool, here })
        {
            var response = await api.Client().PostAsJsonAsync("/User/Login", new LoginInfo { RoleId = 2, Key = teacher.TeacherPhoneNo, Password = "pwd123" });
            // Either way of disabling yields the same message.
            Assert.Equal("账号已禁用", await response.Content.ReadAsStringAsync());
        }
    }

    [Fact]
    public async Task ParentLogin_WithStudentNameAndNumber()
    {
        // Random name and number keep the name-and-number pair unique across runs.
        var student = new S_Student { SchoolCode = "S001", StudentName = "李" + ApiFixture.NewKey(), StudentNo = ApiFixture.NewKey(), StudentStatus = 1, ParentPhoneNo = "13700000002" };
        api.Seed(student);

        // For a parent, Key is the student's name and Password is the student's number.
        var parent = await api.Login(3, student.StudentName, student.StudentNo);

        Assert.Equal(3, parent.Role_Id);
        // The parent's phone comes from the student record's ParentPhoneNo.
        Assert.Equal("13700000002", parent.PhoneNo);
        Assert.False(string.IsNullOrEmpty(parent.Token));
    }

    [Fact]
    public async Task WxLogin_CreatesUserWithPhoneThenUpdatesItForTheSameOpenIdUntilDisabled()
    {
        var openId = "o" + ApiFixture.NewKey();
        var client = api.Client();

        // Every WxLogin needs a new PhoneLogin, because each code can be exchanged only once.
        var first = await client.PostAsJsonAsync("/User/WxLogin", await api.PhoneLogin(new { openId, nickName = "小明", phoneNumber = "13800138000" }));
        var created = await first.Content.ReadFromJsonAsync<UserInfoDto>();
        var again = await client.PostAsJsonAsync("/User/WxLogin", await api.PhoneLogin(new { openId, nickName = "大明", phoneNumber = "13800138000" }));
        using (var scope = api.Services.CreateScope())
            scope.ServiceProvider.GetRequiredService<UserContext>().Users.Where(x => x.wx_OpenID == openId).ExecuteUpdate(s => s.SetProperty(x => x.Enable, false));
        var disabled = await client.PostAsJsonAsync("/User/WxLogin", await api.PhoneLogin(new { openId, phoneNumber = "13800138000" }));

        Assert.Equal("13800138000", created.PhoneNo);
        Assert.False(string.IsNullOrEmpty(created.Token));
        // A second login with the same openId and a new nickname returns the same user.
        Assert.Equal(created.User_Id, (await again.Content.ReadFromJsonAsync<UserInfoDto>()).User_Id);
        // Once Enable is cleared for that openId, the next WeChat login is refused.
        Assert.Equal("账号已禁用", await disabled.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task WxLogin_RefusesWrongSignatureAndUsedCode()
    {
        // A single PhoneLogin supplies the code that both requests below use.
        var phone = await api.PhoneLogin(new { openId = "o" + ApiFixture.NewKey(), phoneNumber = "13800138000" });
        var forged = JsonSerializer.Deserialize<Dictionary<string, string>>(phone.GetRawText());
        // A SHA-1 hex signature is 40 characters, so forty zeros keep the length but cannot match.
        forged["signature"] = new string('0', 40);
        var client = api.Client();

        // Decrypt exchanges the code before it checks the signature, so this refused request still
        // uses up the code.
        var wrongSignature = await client.PostAsJsonAsync("/User/WxLogin", forged);
        // The untouched data carries the already-spent code, so it is refused too.
        var usedCode = await client.PostAsJsonAsync("/User/WxLogin", phone);

        Assert.Equal(HttpStatusCode.BadRequest, wrongSignature.StatusCode);
        Assert.Equal("手机号获取失败", await wrongSignature.Content.ReadAsStringAsync());
        Assert.Equal(HttpStatusCode.BadRequest, usedCode.StatusCode);
    }

    [Fact]
    public async Task WXUserInfo_DecryptsTheUserForATokenHolder()
    {
        var openId = "o" + ApiFixture.NewKey();
        // A WeChat login first, to obtain a token for the call below.
        var user = await (await api.Client().PostAsJsonAsync("/User/WxLogin", await api.PhoneLogin(new { openId, phoneNumber = "13800138000" }))).Content.ReadFromJsonAsync<UserInfoDto>();

        // Fresh phone data carrying every field, so each field can be checked after decryption.
        var response = await api.Client(user.Token).PostAsJsonAsync("/User/WXUserInfo", await api.PhoneLogin(new { openId, unionId = "u1", nickName = "小明", avatarUrl = "http://img/1.png", phoneNumber = "13800138000" }));
        var info = await response.Content.ReadFromJsonAsync<WechatUserInfo>();

        Assert.Equal((openId, "u1", "小明", "http://img/1.png", "13800138000"), (info.openId, info.unionId, info.nickName, info.avatarUrl, info.phoneNumber));
    }

    [Fact]
    public async Task RelatedAccounts_ListsTheCallersSharedAccountsAndMarksTheCaller()
    {
        var teacher = api.SeedTeacher();
        var student = new S_Student { StudentName = "李" + ApiFixture.NewKey(), StudentNo = ApiFixture.NewKey(), StudentStatus = 1 };
        api.Seed(student);
        var login = await api.Login(2, teacher.TeacherPhoneNo, "pwd123");
        // The parent login joins the teacher's group by passing the teacher's RelevanceId.
        await api.Login(3, student.StudentName, student.StudentNo, login.RelevanceId);

        // A second teacher outside the group, used to query the same id.
        var other = await api.Login(2, api.SeedTeacher().TeacherPhoneNo, "pwd123");

        var accounts = await api.Client(login.Token).GetFromJsonAsync<List<RelatedAccountsDto>>($"/User/RelatedAccounts?relevanceId={login.RelevanceId}");
        var othersAccounts = await api.Client(other.Token).GetFromJsonAsync<List<RelatedAccountsDto>>($"/User/RelatedAccounts?relevanceId={login.RelevanceId}");

        // Sorted by role, so the teacher (2) comes first; only that entry is marked as the caller.
        Assert.Equal([(2, true), (3, false)], accounts.OrderBy(a => a.RoleId).Select(a => (a.RoleId, a.IsCurrentLogin)));
        // Another teacher's token gets nothing for the same relevanceId, so the list depends on
        // the caller and not only on the id.
        Assert.Empty(othersAccounts);
    }

    [Fact]
    public async Task RequestWithoutToken_IsUnauthorized()
    {
        var response = await api.Client().GetAsync($"/User/RelatedAccounts?relevanceId={Guid.NewGuid()}");

        // RequireAuthorization turns a missing token into 401 before the action runs.
        Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
    }
}
