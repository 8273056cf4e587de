namespace DomainModel
{
    using System.ComponentModel.DataAnnotations;
    
    [MetadataType(typeof(BussinesMetaDataClass.BlogMetaDataClass))]
    public partial class blog
    {
    }
}
