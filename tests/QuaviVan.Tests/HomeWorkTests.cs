/*
 * Checks that homework added by a logged-in teacher is listed under that teacher's phone with
 * status 1, and that an unknown phone lists nothing.
 */
using System.Net.Http.Json;
using QuaviVan.Commons.Dto.HomeWork;

namespace QuaviVan.Tests;

[Collection("api")]
public class HomeWorkTests(ApiFixture api)
{
    [Fact]
    public async Task AddHomeWork_IsListedUnderTheTeachersPhoneWithStatusOne()
    {
        // A fresh teacher with a random phone keeps records from other runs out of the list.
        var teacher = api.SeedTeacher();
        var client = api.Client((await api.Login(2, teacher.TeacherPhoneNo, "pwd123")).Token);
        // A fixed whole-second time lets the read-back StartTime compare exactly.
        var start = new DateTime(2026, 12, 14, 8, 0, 0);

        (await client.PostAsJsonAsync("/HomeWork/AddHomeWork", new AddHomeWorkDto { WorkName = "跳绳", WorkText = "跳绳100下", WorkType = 1, ClassId = 7, StartTime = start, EndTime = start.AddDays(1) })).EnsureSuccessStatusCode();
        var records = await client.GetFromJsonAsync<List<HomeWorkRecordDto>>($"/HomeWork/HomeWorkRecord?teacherPhoneNo={teacher.TeacherPhoneNo}");
        var unknown = await client.GetFromJsonAsync<List<HomeWorkRecordDto>>($"/HomeWork/HomeWorkRecord?teacherPhoneNo={ApiFixture.NewKey()}");

        // Exactly one record is expected, because the phone is new.
        var record = Assert.Single(records);
        Assert.Equal(("跳绳", 1, start), (record.WorkName, record.WorkStatus, record.StartTime));
        Assert.Empty(unknown);
    }
}
