/*
 * Checks that a class lists only its own students and that an unknown class id lists none.
 */
using System.Net.Http.Json;
using QuaviVan.Api.SmartSportsEntitys;
using QuaviVan.Commons.Dto.School;

namespace QuaviVan.Tests;

[Collection("api")]
public class StudentTests(ApiFixture api)
{
    [Fact]
    public async Task StudentListByClassId_ListsTheClassAndNothingForAnUnknownOne()
    {
        // Next excludes int.MaxValue, so classId + 1 below cannot overflow; the high random range
        // keeps classes from earlier runs apart.
        var classId = Random.Shared.Next(100000, int.MaxValue);
        api.Seed(new S_Student { ClassId = classId, StudentNo = "001", StudentName = "李小华", Sex = 1 });
        // A student in the neighbouring class, which must not appear in this class's list.
        api.Seed(new S_Student { ClassId = classId + 1, StudentNo = "002", StudentName = "赵小明" });
        var client = api.Client((await api.Login(2, api.SeedTeacher().TeacherPhoneNo, "pwd123")).Token);

        var students = await client.GetFromJsonAsync<List<StudentListDto>>($"/Student/StudentListByClassId?classId={classId}");
        var unknown = await client.GetFromJsonAsync<List<StudentListDto>>("/Student/StudentListByClassId?classId=-1");

        Assert.Equal(("001", "李小华"), (Assert.Single(students).StudentNo, students[0].StudentName));
        Assert.Empty(unknown);
    }
}
