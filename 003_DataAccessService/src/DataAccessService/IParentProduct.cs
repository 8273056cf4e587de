/*
 * Fixes the base repository contract to ParentProduct rows with int keys.
 */
namespace DataAccessService
{
    using DomainModel;

    public interface IParentProduct : IBaseRepository<ParentProduct, int, ParentProduct>
    {
    }
}
