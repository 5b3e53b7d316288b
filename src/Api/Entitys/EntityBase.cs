namespace QuaviVan.Api.Entitys
{
    /// <summary>
    /// 实体基类
    /// </summary>
    public abstract class EntityBase
    {
    }
}
