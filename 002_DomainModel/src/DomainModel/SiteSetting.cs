/*
 * Flat entity holding the site's name, address, icon, keywords, description and contact numbers,
 * with no navigation properties to other entities.
 */
namespace DomainModel
{
    public class SiteSetting
    {
        public int siteId { get; set; }
        public string siteName { get; set; }
        public string siteUrl { get; set; }
        public string siteIcon { get; set; }
        public string siteKeyWord { get; set; }
        public string siteDescription { get; set; }
        /// <summary>
        /// Three separate columns, so an address longer than one line is split across them.
        /// </summary>
        public string siteAddress1 { get; set; }
        public string siteAddress2 { get; set; }
        public string siteAddress3 { get; set; }
        public string siteTel { get; set; }
        public string siteFax { get; set; }
        public string siteMob { get; set; }
    }
}
