/*
 * Entity for one uploaded file: raw bytes plus alt text and name, tied to one Person and one
 * TblName through non-nullable keys.
 */
namespace DomainModel
{
    [System.ComponentModel.DataAnnotations.MetadataType(typeof(BussinesMetaDataClass.FileUploadMetaDataClass))]
    public class FileUpload
    {
        public int uploadId { get; set; }
        /// <summary>
        /// The whole file content sits in this array, so loading an upload loads all its bytes.
        /// </summary>
        public byte[] uploadFile { get; set; }
        public string uploadAlt { get; set; }
        public string uploadName { get; set; }
        public int tblId { get; set; }
        public int personId { get; set; }
        public int fieldId { get; set; }
    
        public virtual Person Person { get; set; }
        public virtual TblName TblName { get; set; }
    }
}
