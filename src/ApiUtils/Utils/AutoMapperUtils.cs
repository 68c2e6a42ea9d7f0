using AutoMapper;

namespace GALREVAN.Framework.ApiUtils.Utils;

/// <summary>
/// Object mapping through AutoMapper.
/// </summary>
public static class AutoMapperUtils
{
    /// <summary>
    /// Maps the source to a new TDestination, property by property of the same name.
    /// </summary>
    public static TDestination AutoMap<TSource, TDestination>(TSource source)
    {
        var configuration = new MapperConfiguration(cfg => cfg.CreateMap<TSource, TDestination>());
        return configuration.CreateMapper().Map<TDestination>(source);
    }
}
