/*
 * Fixes the base repository contract to Person rows with int keys.
 */
namespace DataAccessService
{
    using DomainModel;

    public interface IpersonRepository : IBaseRepository<Person, int, Person>
    {
    }
}
