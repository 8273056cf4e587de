/*
 * Entity tied to one Producer and one ParentProduct, carrying a price, text fields and numeric
 * counters.
 */
namespace DomainModel
{
    [System.ComponentModel.DataAnnotations.MetadataType(typeof(BussinesMetaDataClass.ProductMetaDataClass))]
    public class Product
    {
        public int productId { get; set; }
        /// <summary>
        /// These keys are non-nullable ints, so they always hold a value, 0 when never set.
        /// </summary>
        public int producerId { get; set; }
        public int parentProductId { get; set; }
        public int productPrice { get; set; }
        public string productDescription { get; set; }
        public string productKeyWord { get; set; }
        public int productVisit { get; set; }
        public string productFans { get; set; }
        /// <summary>
        /// Stored as a short, so the value stays between -32768 and 32767.
        /// </summary>
        public short productSell { get; set; }
    
        public virtual ParentProduct ParentProduct { get; set; }
        public virtual Producer Producer { get; set; }
    }
}
