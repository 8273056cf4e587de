/*
 * Lookup entity naming a table, with the FileUploads whose key points to it.
 */
namespace DomainModel
{
    using System.Collections.Generic;
    
    public class TblName
    {
        public TblName()
        {
            // Empty set, so uploads attach without a null check.
            this.FileUploads = new HashSet<FileUpload>();
        }
    
        public int tblId { get; set; }
        public string tblName1 { get; set; }
    
        public virtual ICollection<FileUpload> FileUploads { get; set; }
    }
}
