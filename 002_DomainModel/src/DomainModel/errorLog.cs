/*
 * Error entry with message text and a non-nullable timestamp.
 */
namespace DomainModel
{
    using System;
    
    public class errorLog
    {
        public int errorId { get; set; }
        public string errorText { get; set; }
        public System.DateTime errorDate { get; set; }
    }
}
