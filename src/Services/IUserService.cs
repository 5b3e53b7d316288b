/*
 * Login contract: password login, WeChat login, and listing accounts linked by one RelevanceId.
 */
using TALTALIX.NetworkFreight.SeckillAggregateServices.Pos.UserService;

namespace QuaviVan.Services
{
    public interface IUserService
    {
        Task<UserInfoDto> Login(LoginInfo paramDto);

        Task<UserInfoDto> WxLogin(WXLoginPo loginPo);

        Task<List<RelatedAccountsDto>> RelatedAccounts(Guid relevanceId);
    }
}
