/*
 * Fixes the base repository contract to Producer rows with int keys.
 */
namespace DataAccessService
{
    using DomainModel;

    public interface IprodecurRepository : IBaseRepository<Producer, int, Producer>
    {
    }
}
