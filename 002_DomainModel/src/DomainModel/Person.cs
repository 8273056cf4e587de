/*
 * Account entity with contact details, a status flag and a role, plus the blogs and uploads that
 * point to it; validation rules come from the metadata class named in its attribute.
 */
namespace DomainModel
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
    [System.ComponentModel.DataAnnotations.MetadataType(typeof(BussinesMetaDataClass.PersonMetaDataClass))]
    public class Person
    {
        /// <summary>
        /// Validation fails unless this value equals personPassword, character for character.
        /// </summary>
        [Compare("personPassword")]
        public string ConfirmPassword { get; set; }
        
        public Person()
        {
            // Both collections start empty, so a new Person can take blogs and uploads without a
            // null check.
            this.blogs = new HashSet<blog>();
            this.FileUploads = new HashSet<FileUpload>();
        }
    
        public int personId { get; set; }
        public string personName { get; set; }
        public string personUserName { get; set; }
        public string personPassword { get; set; }
        public string personEmail { get; set; }
        public string personMob { get; set; }
        public string personTel { get; set; }
        public string personAddress { get; set; }
        public bool personStatus { get; set; }
        public string personRoll { get; set; }
        public virtual ICollection<blog> blogs { get; set; }
        public virtual ICollection<FileUpload> FileUploads { get; set; }
    }
}
