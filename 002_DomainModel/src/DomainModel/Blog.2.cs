namespace DomainModel
{
    using System.ComponentModel.DataAnnotations;
    
    [MetadataType(typeof(BussinesMetaDataClass.BlogMetaDataClass))]
    public class Blog
    {
    }
}
