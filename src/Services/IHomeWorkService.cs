/*
 * Contract that HomeWorkController calls; Program registers its implementation per request.
 */
using QuaviVan.Commons.Dto.HomeWork;

namespace QuaviVan.Services
{
    public interface IHomeWorkService
    {
        Task AddHomeWork(AddHomeWorkDto paramDto);

        Task<List<HomeWorkRecordDto>> HomeWorkRecord(string teacherPhoneNo);
    }
}
