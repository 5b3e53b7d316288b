/*
 * Exposes HTTP endpoints under the controller's route for signing in and for looking up linked
 * accounts, and hands almost all of the work to the injected IUserService. GetWXUserInfo is the
 * exception: it builds the WeChat login payload itself and returns the WechatUserInfo result as it
 * comes back. Login and WxLogin carry AllowAnonymous, so they can be called before a token exists.
 * Failures reach the caller as BizException thrown here or by the service.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using QuaviVan.Api.Utilities;
using TALTALIX.NetworkFreight.SeckillAggregateServices.Pos.UserService;
using QuaviVan.Commons;
using QuaviVan.Commons.Dto.UserDto;
using QuaviVan.Commons.Exceptions;
using QuaviVan.Services;
using QuaviVan.WeChat;
using QuaviVan.WeChat.Lib;

namespace QuaviVan.Controllers
{
    /// <summary>
    /// 用户模块
    /// </summary>
    [ApiController]
    [ApiExplorerSettings(GroupName = "v1")]
    [Route("[controller]")]
    public class UserController : ControllerBase
    {
        // 定义接口类型数据
        private readonly IUserService _userService;

        /// <summary>
        /// 构造函数,自由定义属性
        /// </summary>
        public UserController(IUserService userService)
        {
            _userService = userService;
        }

        /// <summary>
        /// 获取微信小程序用户信息
        /// </summary>
        /// <param name="wXLoginPo"></param>
        /// <returns></returns>
        [HttpPost("WXUserInfo")]
        public WechatUserInfo GetWXUserInfo(WXLoginPo wXLoginPo)
        {
            // Combines the five fields sent by the client with the app id and secret from
            // AppSettings; UserService.WxLogin builds the same payload.
            var wli = new WechatLoginInfo()
            {
                code = wXLoginPo.code,
                encryptedData = wXLoginPo.encryptedData,
                iv = wXLoginPo.iv,
                rawData = wXLoginPo.rawData,
                signature = wXLoginPo.signature,
                appid = AppSettings.WeChat.Appid,
                secret = AppSettings.WeChat.Secret
            };

            var wechatResult = new WeChatAppDecrypt().Decrypt(wli);
            // Only a non-blank openId is required here, so a result with no phone number still
            // returns; WxLogin instead requires phoneNumber.
            if (wechatResult == null || string.IsNullOrWhiteSpace(wechatResult.openId))
            {
                throw new BizException("用户信息获取失败");
            }
            return wechatResult;
        }

        /// <summary>
        /// 用户登陆
        /// </summary>
        /// <param name="paramDto"></param>
        /// <returns></returns>
        [HttpPost("Login")]
        [AllowAnonymous]
        public async Task<IActionResult> Login([FromBody] LoginInfo paramDto)
        {
            // Returns 200 with the user info and token; an unknown RoleId or bad credentials
            // arrive as BizException from the service.
            var res = await _userService.Login(paramDto);
            return Ok(res);
        }

        /// <summary>
        /// 微信小程序用户登陆
        /// </summary>
        /// <param name="loginPo"></param>
        /// <returns></returns>
        [HttpPost("WxLogin")]
        [AllowAnonymous]
        public async Task<IActionResult> WxLogin(WXLoginPo loginPo)
        {
            var res = await _userService.WxLogin(loginPo);
            return Ok(res);
        }

       /// <summary>
       /// 获取关联账户
       /// </summary>
       /// <param name="relevanceId"></param>
       /// <returns></returns>
        [HttpGet("RelatedAccounts")]
        public async Task<List<RelatedAccountsDto>> RelatedAccounts(Guid relevanceId)
        {
            // The service returns an empty list when the caller's own user row does not carry this
            // relevanceId.
            return await _userService.RelatedAccounts(relevanceId);
        }
    }
}
