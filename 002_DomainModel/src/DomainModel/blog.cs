/*
 * Post entity with title, text, keywords, description and a visit count, owned by one Person;
 * partial, so the metadata attribute on blog's other part applies here.
 */
namespace DomainModel
{
    public partial class blog
    {
        public int blogId { get; set; }
        public string blogName { get; set; }
        public string blogTitle { get; set; }
        public string blogText { get; set; }
        public string blogKeyWord { get; set; }
        public string blogDescription { get; set; }
        public int personId { get; set; }
        public int blogVisit { get; set; }
        public string blogFans { get; set; }
    
        public virtual Person Person { get; set; }
    }
}
