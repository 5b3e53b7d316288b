/*
 * Reads and edits the profile and password of the user whose id comes from
 * UserLoginContext.Current.UserId, working directly on the Users set of UserContext. Each method
 * loads that single row. The two modify methods assign values onto the tracked entity and call
 * SaveChangesAsync only when EF Core reports the entry as Modified, so a request that changes
 * nothing issues no write.
 */
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using QuaviVan.Api.Entitys;
using QuaviVan.Api.Utilities;
using QuaviVan.Commons.Dto.Teacher;
using QuaviVan.Commons.Exceptions;
using QuaviVan.Context;
using QuaviVan.Controllers;

namespace QuaviVan.Services
{
    public class TeacherService : ITeacherService
    {
        public UserContext _userContext;
        // 构造函数
        public TeacherService(UserContext userContext)
        {
            _userContext = userContext;
        }

        public async Task<TeacherProfileDto> TeacherProfile()
        {
            var userId = UserLoginContext.Current.UserId;
            // The query projects only the profile columns, so no entity is tracked; the result is
            // null when no row has the current user id.
            return await _userContext.Users.Where(x => x.User_Id == userId).Select(x => new TeacherProfileDto() 
            {
                UserTrueName = x.UserTrueName,
                BirthDate = x.BirthDate,
                Gender = x.Gender,
                HeadImageUrl = x.HeadImageUrl,
                Height = x.Height,
                Weight = x.Weight,
            }).FirstOrDefaultAsync();
        }


        public async Task ModifyTeacherProfile(TeacherProfileDto paramDto)
        {
            var userId = UserLoginContext.Current.UserId;
            var model = await _userContext.Users.FirstOrDefaultAsync(x => x.User_Id == userId);
            if (model == null)
                throw new BizException("更新数据为空");
            // Blank strings and null values keep the stored value, so a client sends only the
            // fields it wants to change, and no field can be cleared through this method.
            model.UserTrueName = !string.IsNullOrWhiteSpace(paramDto.UserTrueName) ? paramDto.UserTrueName : model.UserTrueName;
            model.HeadImageUrl = !string.IsNullOrWhiteSpace(paramDto.HeadImageUrl) ? paramDto.HeadImageUrl : model.HeadImageUrl;
            model.BirthDate = paramDto.BirthDate != null ? paramDto.BirthDate : model.BirthDate;
            model.Gender = paramDto.Gender != null ? paramDto.Gender : model.Gender;
            model.Height = paramDto.Height != null ? paramDto.Height : model.Height;
            model.Weight = paramDto.Weight != null ? paramDto.Weight : model.Weight;

            // With EF Core's default settings, Entry() runs change detection, so the state is
            // Modified only if an assigned value differs from the loaded one.
            if (_userContext.Entry(model).State== EntityState.Modified)
            {
                await _userContext.SaveChangesAsync();
            }
        }



        public async Task ModifyTeacherPwd(ModifyTeacherPwdDto paramDto)
        {

            if (paramDto.NewrPwd != paramDto.ConfirmPwd )
                throw new BizException("确认密码与新密码不一致");

            var userId = UserLoginContext.Current.UserId;
            // The query matches both the user id and OldPwd, so a wrong old password and a missing
            // user both give null and the same error.
            var model = await _userContext.Users.FirstOrDefaultAsync(x => x.User_Id == userId && x.UserPwd == paramDto.OldPwd);
            if (model == null)
                throw new BizException("旧密码输入有误");

            model.UserPwd = paramDto.NewrPwd;

            // When the new password equals the old one, the state stays Unchanged and nothing is
            // saved, yet the call still returns normally.
            if (_userContext.Entry(model).State == EntityState.Modified)
            {
                await _userContext.SaveChangesAsync();
            }


        }
    }

}
