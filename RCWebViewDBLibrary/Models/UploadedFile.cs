/*
 * Maps a row of UploadedFiles. With no primary key column, LINQ to SQL can query these rows but
 * cannot insert or change them.
 */
using System.Data.Linq.Mapping;

namespace RCWebViewDBLibrary.Models
{
    [Table(Name = "UploadedFiles")]
    public class UploadedFile
    {
        [Column]
        public int SiteId { get; set; }

        [Column]
        public string FileName { get; set; }

        [Column]
        public string EncodedFileName { get; set; }
    }
}
