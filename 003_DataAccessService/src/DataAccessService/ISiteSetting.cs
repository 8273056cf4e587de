/*
 * Fixes the base repository contract to SiteSetting rows with int keys.
 */
namespace DataAccessService
{
    using DomainModel;

    public interface ISiteSetting : IBaseRepository<SiteSetting, int, SiteSetting>
    {
    }
}
