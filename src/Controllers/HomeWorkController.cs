/*
 * Homework endpoints under /HomeWork that pass each request straight to IHomeWorkService, which is
 * injected per request. Every route needs a bearer token, because Program requires authorization
 * on all controllers.
 */
using Microsoft.AspNetCore.Mvc;
using QuaviVan.Commons.Dto.HomeWork;
using QuaviVan.Services;

namespace QuaviVan.Controllers
{
    /// <summary>
    /// 作业模块
    /// </summary>
    [ApiController]
    [ApiExplorerSettings(GroupName = "v1")]
    [Route("[controller]")]
    public class HomeWorkController : ControllerBase
    {
        private readonly IHomeWorkService _homeWorkService;

        /// <summary>
        /// 构造函数
        /// </summary>
        public HomeWorkController(IHomeWorkService homeWorkService)
        {
            _homeWorkService = homeWorkService;
        }

        /// <summary>
        /// 新增作业
        /// </summary>
        /// <param name="paramDto"></param>
        /// <returns></returns>
        [HttpPost("AddHomeWork")]
        public async Task<IActionResult> AddHomeWork([FromBody] AddHomeWorkDto paramDto)
        {
            // A BizException thrown by the service becomes a 400 text reply through Program's
            // middleware; on success the reply is an empty 200.
            await _homeWorkService.AddHomeWork(paramDto);
            return Ok();
        }

        /// <summary>
        /// 作业记录
        /// </summary>
        /// <param name="teacherPhoneNo"></param>
        /// <returns></returns>
        [HttpGet("HomeWorkRecord")]
        public async Task<List<HomeWorkRecordDto>> HomeWorkRecord(string teacherPhoneNo)
        {
            // The phone number comes from the query string; an unknown phone gives an empty list,
            // as the tests check.
            return await _homeWorkService.HomeWorkRecord(teacherPhoneNo);
        }
    }
}
