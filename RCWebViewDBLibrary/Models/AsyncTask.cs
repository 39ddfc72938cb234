/*
 * Maps a row of AsyncTasks. The database assigns Id, AsyncStatusId is a plain int column with no
 * mapped association, and Status may be NULL.
 */
using System.Data.Linq.Mapping;

namespace RCWebViewDBLibrary.Models
{
    [Table(Name = "AsyncTasks")]
    public class AsyncTask
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)]
        public int Id { get; set; }

        [Column]
        public int AsyncStatusId { get; set; }

        [Column]
        public string Data { get; set; }

        [Column]
        public string Error { get; set; }

        [Column]
        public int? Status { get; set; }
    }
}
