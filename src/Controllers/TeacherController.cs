/*
 * Teacher endpoints under /Teacher for reading and updating the caller's profile and changing the
 * caller's password. None of them takes a teacher id, so the service has to identify the teacher
 * on its own; the tests reach these endpoints with a teacher's token.
 */
using Microsoft.AspNetCore.Mvc;
using QuaviVan.Commons.Dto.Teacher;
using QuaviVan.Services;

namespace QuaviVan.Controllers
{
    /// <summary>
    /// 老师模块
    /// </summary>
    [ApiController]
    [ApiExplorerSettings(GroupName = "v1")]
    [Route("[controller]")]
    public class TeacherController : ControllerBase
    {
        private readonly ITeacherService _teacherService;

        /// <summary>
        /// 构造函数
        /// </summary>
        public TeacherController(ITeacherService teacherService)
        {
            _teacherService = teacherService;
        }

        /// <summary>
        /// 获取老师资料
        /// </summary>
        /// <returns></returns>
        [HttpGet("TeacherProfile")]
        public async Task<TeacherProfileDto> TeacherProfile()
        {
            // No argument selects the teacher, yet the tests read back exactly what the same token
            // wrote.
            return await _teacherService.TeacherProfile();
        }

        /// <summary>
        /// 修改老师资料
        /// </summary>
        /// <param name="paramDto"></param>
        /// <returns></returns>
        [HttpPost("ModifyTeacherProfile")]
        public async Task<IActionResult> ModifyTeacherProfile([FromBody] TeacherProfileDto paramDto)
        {
            // The tests show that blank or missing fields keep their stored values, so a partial
            // body is safe to send.
            await _teacherService.ModifyTeacherProfile(paramDto);
            return Ok();
        }

        /// <summary>
        /// 修改老师密码
        /// </summary>
        /// <param name="paramDto"></param>
        /// <returns></returns>
        [HttpPost("ModifyTeacherPwd")]
        public async Task<IActionResult> ModifyTeacherPwd([FromBody] ModifyTeacherPwdDto paramDto)
        {
            // A mismatched confirmation or a wrong old password comes back as a 400 whose body is
            // the message.
            await _teacherService.ModifyTeacherPwd(paramDto);
            return Ok();
        }
    }
}
