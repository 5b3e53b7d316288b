/*
 * Contract behind StudentController, resolved per request.
 */
using QuaviVan.Commons.Dto.School;

namespace QuaviVan.Services
{
    public interface IStudentService
    {
        Task<List<StudentListDto>> StudentListByClassId(int classId);
    }
}
