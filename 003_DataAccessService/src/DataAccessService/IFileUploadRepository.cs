/*
 * Fixes the base repository contract to FileUpload rows with int keys.
 */
namespace DataAccessService
{
    using DomainModel;

    public interface IFileUploadRepository : IBaseRepository<FileUpload, int, FileUpload>
    {
    }
}
