/*
 * Declares five empty classes, named for blog, file upload, person, producer and product.
 */
namespace BussinesMetaDataClass
{
    public class BlogMetaDataClass
    {
    }

    public class FileUploadMetaDataClass
    {
    }

    public class PersonMetaDataClass
    {
    }

    public class ProducerMetaDataClass
    {
    }

    public class ProductMetaDataClass
    {
    }
}
