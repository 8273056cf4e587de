/*
 * Fixes the base repository contract to blog rows with int keys.
 */
namespace DataAccessService
{
    using DomainModel;

    public interface IblogRepository : IBaseRepository<blog, int, blog>
    {
    }
}
