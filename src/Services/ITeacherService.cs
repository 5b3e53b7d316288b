/*
 * Teacher operations for the current caller; none of them takes a teacher id.
 */
using QuaviVan.Commons.Dto.Teacher;

namespace QuaviVan.Services
{
    public interface ITeacherService
    {
        Task<TeacherProfileDto> TeacherProfile();

        Task ModifyTeacherProfile(TeacherProfileDto paramDto);

        Task ModifyTeacherPwd(ModifyTeacherPwdDto paramDto);
    }
}
