/*
 * Category entity that groups Products and links to other ParentProduct rows through two
 * navigation properties of its own type.
 */
namespace DomainModel
{
    using System.Collections.Generic;
    
    public class ParentProduct
    {
        public ParentProduct()
        {
            // An empty set lets products be added before anything is loaded.
            this.Products = new HashSet<Product>();
        }
    
        public int parentProductId { get; set; }
        public string productName { get; set; }
        public string LineAge { get; set; }
    
        public virtual ParentProduct ParentProducts1 { get; set; }
        public virtual ParentProduct ParentProduct1 { get; set; }
        public virtual ICollection<Product> Products { get; set; }
    }
}
