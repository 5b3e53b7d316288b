/*
 * Lists the students of one class from the SmartSports database context, returning each student's
 * number, name, sex and photo.
 */
using Microsoft.EntityFrameworkCore;
using QuaviVan.Api.Services;
using QuaviVan.Commons.Dto.School;
using QuaviVan.Context;
using QuaviVan.Services;

namespace QuaviVan.Api.Services.Impl;

public class StudentService : IStudentService
{
    public SmartSportsContext _sportsContext;

    public StudentService(SmartSportsContext sportsContext)
    {
        _sportsContext = sportsContext;
    }
    /// <summary>
    /// 根据班级Id获取学生列表
    /// </summary>
    public async Task<List<StudentListDto>> StudentListByClassId(int classId)
    {
        // Filtering and projection run as a single query. A class with no students yields an empty
        // list, not null.
        return await _sportsContext.Student.Where(x => x.ClassId == classId).Select(x => new StudentListDto
        {
            StudentNo = x.StudentNo,
            StudentName = x.StudentName,
            Sex = x.Sex,
            Photo = x.Photo,
        }).ToListAsync();
    }
}
