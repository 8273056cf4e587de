/*
 * Fixes the base repository contract to errorLog rows with int keys.
 */
namespace DataAccessService
{
    using DomainModel;

    public interface IErrorLog : IBaseRepository<errorLog, int, errorLog>
    {
    }
}
