/*
 * Configures and starts the API. It loads settings, registers the two MariaDB contexts, JWT bearer
 * validation, controllers and the scoped services, creates any missing schema, then builds the
 * request pipeline. AppSettings.Init must run first, because the connection strings, JWT values
 * and expiry are all read from it. In the pipeline, the BizException handler sits ahead of
 * authentication, so it wraps every controller call, and every controller route demands an
 * authenticated user.
 */
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.EntityFrameworkCore;
using Microsoft.IdentityModel.Tokens;
using QuaviVan.Api.Services.Impl;
using QuaviVan.Api.SmartSportsEntitys;
using QuaviVan.Api.Utilities;
using QuaviVan.Commons.Dto.HomeWork;
using QuaviVan.Commons.Exceptions;
using QuaviVan.Context;
using QuaviVan.Extensions;
using QuaviVan.Services;

var builder = WebApplication.CreateBuilder(args);
AppSettings.Init(builder.Configuration);

// A fixed server version lets the provider generate MariaDB SQL without first connecting to the
// server to detect its version.
var serverVersion = new MariaDbServerVersion(new Version(10, 11));
// Login users live in UserContext and school data such as teachers and students in
// SmartSportsContext, each on its own connection string.
builder.Services.AddDbContext<UserContext>(o => o.UseMySql(AppSettings.DbConnectionString, serverVersion));
builder.Services.AddDbContext<SmartSportsContext>(o => o.UseMySql(AppSettings.SmartSportsString, serverVersion));

builder.Services.AddAuthentication(JwtBearerDefaults.AuthenticationScheme).AddJwtBearer(o =>
{
    // UserLoginContext reads the raw claim names (jti, sid, typ, nickname, name, phone_number).
    o.MapInboundClaims = false;
    // Issuer, audience and key must match what JwtHelper.IssueJwt signs with; lifetime checking
    // stays on by default, so the expiry set there is enforced.
    o.TokenValidationParameters = new TokenValidationParameters
    {
        ValidIssuer = AppSettings.Secret.Issuer,
        ValidAudience = AppSettings.Secret.Audience,
        IssuerSigningKey = JwtHelper.SecurityKey
    };
});
builder.Services.AddControllers();
builder.Services.AddHttpContextAccessor();
// One instance per request, so request-specific login data is never shared across requests.
builder.Services.AddScoped<UserLoginContext>();
// The only map registered: AddHomeWorkDto to the S_HomeWork entity, matching properties by name.
builder.Services.AddAutoMapper(cfg => cfg.CreateMap<AddHomeWorkDto, S_HomeWork>());
builder.Services.AddScoped<IUserService, UserService>();
builder.Services.AddScoped<ITeacherService, TeacherService>();
builder.Services.AddScoped<IHomeWorkService, HomeWorkService>();
builder.Services.AddScoped<IStudentService, StudentService>();

var app = builder.Build();

// EnsureCreated builds a database and its tables only when that database is missing; an existing
// schema is left as it is.
using (var scope = app.Services.CreateScope())
{
    scope.ServiceProvider.GetRequiredService<UserContext>().Database.EnsureCreated();
    scope.ServiceProvider.GetRequiredService<SmartSportsContext>().Database.EnsureCreated();
}

app.UseStaticHttpContext();
// Catches only BizException from the rest of the pipeline; any other exception passes through
// unchanged.
app.Use(async (context, next) =>
{
    try
    {
        await next();
    }
    catch (BizException ex)
    {
        // The tests compare the whole body with the exception message, so nothing else is written.
        context.Response.StatusCode = StatusCodes.Status400BadRequest;
        context.Response.ContentType = "text/plain; charset=utf-8";
        await context.Response.WriteAsync(ex.Message);
    }
});
app.UseAuthentication();
app.UseAuthorization();
// Makes every controller action require an authenticated user; a request without a token gets 401.
app.MapControllers().RequireAuthorization();

app.Run();
