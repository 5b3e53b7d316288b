/*
 * Signs users in, either with role-specific credentials or with a WeChat login payload, and
 * returns user info with a token from JwtHelper.IssueJwt in both cases. Credential login looks in
 * the local Users table of UserContext first. On a miss it reads the matching Teacher or Student
 * row from SmartSportsContext and copies it into a new local User; on a hit it checks again that
 * the source row is still enabled. WeChat login finds or creates a User by openId. RelevanceId
 * groups several local accounts together, and RelatedAccounts lists the accounts that share one.
 */
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using System.Security.Claims;
using System.Web;
using TALTALIX.NetworkFreight.SeckillAggregateServices.Pos.UserService;
using QuaviVan.Api.Entitys;
using QuaviVan.Api.SmartSportsEntitys;
using QuaviVan.Api.Utilities;
using QuaviVan.Commons;
using QuaviVan.Commons.Enums;
using QuaviVan.Commons.Exceptions;
using QuaviVan.Context;
using QuaviVan.WeChat;
using QuaviVan.WeChat.Lib;

namespace QuaviVan.Services
{
    public class UserService : IUserService
    {
        public UserContext _userContext;
        public SmartSportsContext _smartSportsContext;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="userContext"></param>
        /// <param name="smartSportsContext"></param>
        public UserService(UserContext userContext, SmartSportsContext smartSportsContext)
        {
            _userContext = userContext;
            _smartSportsContext = smartSportsContext;
        }
        public async Task<UserInfoDto> Login(LoginInfo paramDto)
        {
            User userModel;

            // RoleId picks the lookup rule: teachers match PhoneNo against Key, parents match
            // UserName against Key, and both match UserPwd against Password. Any other role id
            // fails before a query runs.
            switch (paramDto.RoleId)
            {
                case (int)LoginEnum.WxUserRole.Teacher: // 老师
                    // For an existing teacher the source check needs an enabled Teacher row with
                    // the same phone number; a first login instead creates the user from
                    // GetTeacherUser.
                    userModel = await QueryUserByRole(x => x.PhoneNo == paramDto.Key && x.UserPwd == paramDto.Password,
                                                      () => GetTeacherUser(paramDto),
                                                      u => _smartSportsContext.Teacher.AnyAsync(x => x.TeacherPhoneNo == u.PhoneNo && x.TeacherStatus == (int)LoginEnum.UserStatus.Enable));
                    break;
                case (int)LoginEnum.WxUserRole.Parent: // 家长
                    // For parents the local UserName holds the student name and UserPwd holds the
                    // student number, as GetParentUser copies them; the source check matches the
                    // student by name plus parent phone.
                    userModel = await QueryUserByRole(x => x.UserName == paramDto.Key && x.UserPwd == paramDto.Password,
                                                      () => GetParentUser(paramDto),
                                                      u => _smartSportsContext.Student.AnyAsync(x => x.StudentName == u.UserName && x.ParentPhoneNo == u.PhoneNo && x.StudentStatus == (int)LoginEnum.UserStatus.Enable));
                    break;
                default:
                    throw new BizException("无效的角色ID");
            }

            // Rejects a user that has no positive User_Id after the lookup or save.
            if (userModel == null || userModel.User_Id <= 0)
            {
                throw new BizException("用户新增失败");
            }

            return GenerateUserInfoDto(userModel);
        }

        // 通用查询方法
        private async Task<User> QueryUserByRole(System.Linq.Expressions.Expression<Func<User, bool>> queryCondition,
                                                 Func<Task<UserModelDataDto>> createUser,
                                                 Func<User, Task<bool>> sourceEnabled)
        {
            // An existing local user takes priority: a match here skips the source lookup for
            // credentials, so the password checked is the local UserPwd.
            var userModel = await _userContext.Users.FirstOrDefaultAsync(queryCondition);
            if (userModel == null)
            {
                // The factory returns null when no enabled source row matches both key and
                // password, and that becomes the wrong-credentials error.
                var userData = await createUser();
                if (userData == null) throw new BizException("账号或密码错误");

                userModel = CreateUserModel(userData);
                await _userContext.Users.AddAsync(userModel);
                // When the key is generated by the database, EF Core writes it back onto the
                // entity here, and the token later carries it.
                await _userContext.SaveChangesAsync();
            }
            else if (!userModel.Enable || !await sourceEnabled(userModel))
                throw new BizException("账号已禁用");
            // Reached for a new user, or for an existing one that passed both the local Enable
            // flag and the source check; a disabled source row blocks login even when the local
            // user is enabled.
            return userModel;
        }

        // 获取老师信息(已过滤)
        private async Task<UserModelDataDto> GetTeacherUser(LoginInfo paramDto)
        {
            // A teacher signs in with the phone number and AppletPwd, and only teachers with
            // Enable status qualify.
            var teacherUser = await _smartSportsContext.Teacher
                .FirstOrDefaultAsync(x => x.TeacherPhoneNo == paramDto.Key
                                         && x.AppletPwd == paramDto.Password
                                         && x.TeacherStatus == (int)LoginEnum.UserStatus.Enable);
            if (teacherUser == null)
                return null;

            // The phone number also serves as the user name. RelevanceId comes from the request
            // when supplied, which links this account to an existing group; otherwise a fresh Guid
            // starts a new group.
            return new UserModelDataDto
            {
                PhoneNo = teacherUser.TeacherPhoneNo,
                UserPwd = teacherUser.AppletPwd,
                UserName = teacherUser.TeacherPhoneNo,
                Gender = teacherUser.Sex,
                HeadImageUrl = teacherUser.TeacherPhoto,
                SchoolCode = teacherUser.SchoolCode,
                RelevanceId = paramDto.RelevanceId ?? Guid.NewGuid(),
                RoleName = "老师",
                RoleId = (int)LoginEnum.WxUserRole.Teacher
            };
        }

        // 获取家长信息(已过滤)
        private async Task<UserModelDataDto> GetParentUser(LoginInfo paramDto)
        {
            // A parent signs in with the student's name as the key and the student number as the
            // password.
            var parentUser = await _smartSportsContext.Student
                .FirstOrDefaultAsync(x => x.StudentName == paramDto.Key
                                         && x.StudentNo == paramDto.Password
                                         && x.StudentStatus == (int)LoginEnum.UserStatus.Enable);
            if (parentUser == null)
                return null;

            return new UserModelDataDto
            {
                PhoneNo = parentUser.ParentPhoneNo,
                UserPwd = parentUser.StudentNo,
                UserName = parentUser.StudentName,
                Gender = parentUser.Sex,
                HeadImageUrl = parentUser.Photo,
                Address = parentUser.HomeAddress,
                SchoolCode = parentUser.SchoolCode,
                RelevanceId = paramDto.RelevanceId ?? Guid.NewGuid(),
                RoleName = "家长",
                RoleId = (int)LoginEnum.WxUserRole.Parent
            };
        }


        // 创建实体
        private User CreateUserModel(UserModelDataDto userData)
        {
            // New accounts are always enabled, and both dates are set to the current local time.
            return new User
            {
                ModifyDate = DateTime.Now,
                CreateDate = DateTime.Now,
                Enable = true,
                RoleName = userData.RoleName,
                Role_Id = userData.RoleId,
                HeadImageUrl = userData.HeadImageUrl,
                Address = userData.Address,
                Gender = userData.Gender,
                Email = userData.Email,
                PhoneNo = userData.PhoneNo,
                SchoolCode = userData.SchoolCode,
                UserName = userData.UserName,
                UserPwd = userData.UserPwd,
                RelevanceId = userData.RelevanceId
            };
        }

        // 生成DTO和Token
        private UserInfoDto GenerateUserInfoDto(User userModel)
        {
            // The token is built from a separate DTO in which a null PhoneNo becomes an empty
            // string and UserTrueName is taken from UserName.
            var token = JwtHelper.IssueJwt(new UserInfoDto
            {
                User_Id = userModel.User_Id,
                UserName = userModel.UserName,
                Role_Id = userModel.Role_Id,
                PhoneNo = userModel.PhoneNo ?? "",
                SchoolCode = userModel.SchoolCode,
                UserTrueName = userModel.UserName
            });

            return new UserInfoDto
            {
                SchoolCode = userModel.SchoolCode,
                Enable = userModel.Enable,
                PhoneNo = userModel.PhoneNo,
                RoleName = userModel.RoleName,
                Role_Id = userModel.Role_Id,
                UserName = userModel.UserName,
                UserTrueName = userModel.UserName,
                User_Id = userModel.User_Id,
                RelevanceId = userModel.RelevanceId,
                Token = token
            };
        }


        public async Task<UserInfoDto> WxLogin(WXLoginPo loginPo)
        {
            var wli = new WechatLoginInfo()
            {
                code = loginPo.code,
                encryptedData = loginPo.encryptedData,
                iv = loginPo.iv,
                rawData = loginPo.rawData,
                signature = loginPo.signature,
                appid = AppSettings.WeChat.Appid,
                secret = AppSettings.WeChat.Secret
            };

            var wechatResult = new WeChatAppDecrypt().Decrypt(wli);
            // A phone number is required here, which is stricter than GetWXUserInfo, where an
            // openId alone is enough.
            if (wechatResult == null || string.IsNullOrWhiteSpace(wechatResult.phoneNumber))
            {
                throw new BizException("手机号获取失败");
            }

            // Accounts are keyed by openId alone; PhoneNo is set only when the account is created
            // and is not refreshed for returning users.
            User userInfo = await _userContext.Users.FirstOrDefaultAsync(x => x.wx_OpenID == wechatResult.openId);
            if (userInfo == null || userInfo.User_Id == 0)
            {
                var model = new User()
                {
                    ModifyDate = DateTime.Now,
                    CreateDate = DateTime.Now,
                    PhoneNo = wechatResult.phoneNumber,
                    wx_HeadImgUrl = wechatResult.avatarUrl,
                    wx_NickName = wechatResult.nickName,
                    UserTrueName = wechatResult.nickName,
                    wx_OpenID = wechatResult.openId,
                    wx_UnionID = wechatResult.unionId,
                    Enable = true,
                    RoleName = "用户",
                    Role_Id = (int)LoginEnum.WxUserRole.User,
                    RelevanceId = loginPo.RelevanceId ?? Guid.NewGuid()
                };
                await _userContext.Users.AddAsync(model);

                await _userContext.SaveChangesAsync();

                // Fails when saving left the new user without a positive User_Id.
                if (model == null || model.User_Id <= 0)
                {
                    throw new BizException("用户新增失败");
                }

                userInfo = model;
            }
            else
            {
                // A disabled account is rejected before its profile fields are refreshed from the
                // latest WeChat data.
                if (!userInfo.Enable) throw new BizException("账号已禁用");
                userInfo.wx_HeadImgUrl = wechatResult.avatarUrl;
                userInfo.wx_NickName = wechatResult.nickName;
                userInfo.wx_UnionID = wechatResult.unionId;
                userInfo.ModifyDate = DateTime.Now;
                // Update marks the whole entity as modified, so every column is written, not only
                // the four refreshed ones.
                _userContext.Users.Update(userInfo);
                await _userContext.SaveChangesAsync();
            }

            // This token carries only the id, name and role, fewer claims than the token from
            // credential login.
            var token = JwtHelper.IssueJwt(new UserInfoDto
            {
                User_Id = userInfo.User_Id,
                UserName = userInfo.UserName,
                Role_Id = userInfo.Role_Id
            });

            return new UserInfoDto
            {
                Enable = userInfo.Enable,
                PhoneNo = userInfo.PhoneNo,
                RoleName = userInfo.RoleName,
                Role_Id = userInfo.Role_Id,
                UserName = userInfo.UserName,
                UserTrueName = userInfo.UserName,
                User_Id = userInfo.User_Id,
                RelevanceId = userInfo.RelevanceId,
                Token = token
            };
        }


        public async Task<List<RelatedAccountsDto>> RelatedAccounts(Guid relevanceId)
        {

            // The role and user id come from UserLoginContext.Current, not from the request.
            var roleId = UserLoginContext.Current.RoleId;  
            var userId = UserLoginContext.Current.UserId;

            // The Any subquery returns an empty result unless the current user is in the group;
            // otherwise every user sharing relevanceId is returned, including the caller.
            // IsCurrentLogin is true for every row whose role equals the caller's role.
            return await _userContext.Users
                .Where(x => x.RelevanceId == relevanceId && _userContext.Users.Any(u => u.User_Id == userId && u.RelevanceId == relevanceId))
                .Select(s => new RelatedAccountsDto()
                {
                    RoleId = s.Role_Id, 
                    IsCurrentLogin = s.Role_Id == roleId,
                    Key=s.UserName ?? "",
                    UserPwd = s.UserPwd ?? "",
                    OpenId=s.wx_OpenID ?? "",
                } )
                .ToListAsync();
        }
    }


}
