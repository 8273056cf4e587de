/*
 * Entity holding a name, description and keywords, owning the Products that point back to it.
 */
namespace DomainModel
{
    using System.Collections.Generic;
    
    [System.ComponentModel.DataAnnotations.MetadataType(typeof(BussinesMetaDataClass.ProducerMetaDataClass))]
    public class Producer
    {
        public Producer()
        {
            // An empty set lets a new Producer collect products without a null check.
            this.Products = new HashSet<Product>();
        }
    
        public int producerId { get; set; }
        public string producerName { get; set; }
        public string producerDescription { get; set; }
        public string producerKeyWords { get; set; }
    
        public virtual ICollection<Product> Products { get; set; }
    }
}
