/*
 * Teacher tests. A profile update reads back with blank fields keeping their old values; a changed
 * password logs in to the same user; a mismatched confirmation or a wrong old password is refused
 * with a 400 and a fixed message.
 */
using System.Net;
using System.Net.Http.Json;
using QuaviVan.Commons.Dto.Teacher;

namespace QuaviVan.Tests;

[Collection("api")]
public class TeacherTests(ApiFixture api)
{
    [Fact]
    public async Task ModifyTeacherProfile_IsReadBackAndBlankFieldsKeepTheOldValue()
    {
        // The seeded teacher's applet password is pwd123, so this login succeeds.
        var login = await api.Login(2, api.SeedTeacher().TeacherPhoneNo, "pwd123");
        var client = api.Client(login.Token);

        (await client.PostAsJsonAsync("/Teacher/ModifyTeacherProfile", new TeacherProfileDto { UserTrueName = "张老师", Gender = 2, Height = 170.5m })).EnsureSuccessStatusCode();
        (await client.PostAsJsonAsync("/Teacher/ModifyTeacherProfile", new TeacherProfileDto { UserTrueName = " ", Height = 172m })).EnsureSuccessStatusCode();
        // Read back after two updates. The second update sent a blank name and no gender, so only
        // its new height should take effect.
        var profile = await client.GetFromJsonAsync<TeacherProfileDto>("/Teacher/TeacherProfile");

        // Name and gender from the first update survive, and the height is the second update's
        // 172.
        Assert.Equal(("张老师", 2, 172m), (profile.UserTrueName, profile.Gender, profile.Height));
    }

    [Fact]
    public async Task ModifyTeacherPwd_LetsTheTeacherLogInWithTheNewPassword()
    {
        var teacher = api.SeedTeacher();
        var login = await api.Login(2, teacher.TeacherPhoneNo, "pwd123");

        var response = await api.Client(login.Token).PostAsJsonAsync("/Teacher/ModifyTeacherPwd", new ModifyTeacherPwdDto { OldPwd = "pwd123", NewrPwd = "new456", ConfirmPwd = "new456" });

        response.EnsureSuccessStatusCode();
        // The new password logs in to the same user row that the first login used.
        Assert.Equal(login.User_Id, (await api.Login(2, teacher.TeacherPhoneNo, "new456")).User_Id);
    }

    /// <summary>
    /// Case one has the right old password but a different confirmation; case two has a matching
    /// confirmation but the wrong old password. Each message arrives as the whole 400 body from the
    /// BizException handler.
    /// </summary>
    [Theory]
    [InlineData("pwd123", "other", "确认密码与新密码不一致")]
    [InlineData("wrong", "new456", "旧密码输入有误")]
    public async Task ModifyTeacherPwd_RefusesAnotherConfirmOrAWrongOldPassword(string oldPwd, string confirmPwd, string message)
    {
        var login = await api.Login(2, api.SeedTeacher().TeacherPhoneNo, "pwd123");

        var response = await api.Client(login.Token).PostAsJsonAsync("/Teacher/ModifyTeacherPwd", new ModifyTeacherPwdDto { OldPwd = oldPwd, NewrPwd = "new456", ConfirmPwd = confirmPwd });

        Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
        Assert.Equal(message, await response.Content.ReadAsStringAsync());
    }
}
