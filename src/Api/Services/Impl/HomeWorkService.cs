/*
 * Creates homework records and lists a teacher's homework through the SmartSports database
 * context. A new assignment is mapped from its request DTO, stamped with the current user's school
 * and phone number, and saved. The record listing filters by teacher phone number and projects
 * each row into a summary DTO.
 */
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using QuaviVan.Api.SmartSportsEntitys;
using QuaviVan.Api.Utilities;
using QuaviVan.Commons.Dto.HomeWork;
using QuaviVan.Context;
using QuaviVan.Services;

namespace QuaviVan.Api.Services.Impl;

public class HomeWorkService : IHomeWorkService
{
    public SmartSportsContext _sportsContext;
    private readonly IMapper _mapper;

    public HomeWorkService(SmartSportsContext sportsContext, IMapper mapper)
    {
        _sportsContext = sportsContext;
        _mapper = mapper;
    }
    /// <summary>
    /// 新增作业
    /// </summary>
    public async Task AddHomeWork(AddHomeWorkDto paramDto)
    {
        var homeWorkEntity = _mapper.Map<S_HomeWork>(paramDto);
        // School code and teacher phone come from the current login context and overwrite whatever
        // the mapping produced.
        homeWorkEntity.SchoolCode = UserLoginContext.Current.SchoolCode;
        homeWorkEntity.TeacherPhoneNo = UserLoginContext.Current.PhoneNo;
        homeWorkEntity.WorkStatus = 1;

        await _sportsContext.AddAsync(homeWorkEntity);
        // The entity is not written to the database until SaveChangesAsync runs.
        await _sportsContext.SaveChangesAsync();
    }
    /// <summary>
    /// 作业记录
    /// </summary>
    public async Task<List<HomeWorkRecordDto>> HomeWorkRecord(string teacherPhoneNo)
    {
        // Filtering and projection run in the query, so only these five columns are read. A phone
        // number with no homework yields an empty list.
        return await _sportsContext.HomeWork.Where(x => x.TeacherPhoneNo == teacherPhoneNo).Select(x => new HomeWorkRecordDto
        {
            Id = x.Id,
            WorkName = x.WorkName,
            WorkStatus = x.WorkStatus,
            StartTime = x.StartTime,
            EndTime = x.EndTime,
        }).ToListAsync();
    }
}
