/*
 * Student endpoint under /Student that forwards a class id to IStudentService and returns its
 * list; a bearer token is required.
 */
using Microsoft.AspNetCore.Mvc;
using QuaviVan.Commons.Dto.School;
using QuaviVan.Services;

namespace QuaviVan.Controllers
{
    /// <summary>
    /// 学生模块
    /// </summary>
    [ApiController]
    [ApiExplorerSettings(GroupName = "v1")]
    [Route("[controller]")]
    public class StudentController : ControllerBase
    {
        private readonly IStudentService _studentService;

        /// <summary>
        /// 构造函数
        /// </summary>
        public StudentController(IStudentService studentService)
        {
            _studentService = studentService;
        }

        /// <summary>
        /// 根据班级Id获取学生列表
        /// </summary>
        /// <param name="classId"></param>
        /// <returns></returns>
        [HttpGet("StudentListByClassId")]
        public async Task<List<StudentListDto>> StudentListByClassId(int classId)
        {
            // classId comes from the query; an id with no students, such as -1, gives an empty
            // list.
            return await _studentService.StudentListByClassId(classId);
        }
    }
}
