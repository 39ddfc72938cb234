/*
 * Maps a row of the AsyncStatus table. The database assigns Id on insert, and LINQ to SQL reads it
 * back.
 */
using System.Data.Linq.Mapping;

namespace RCWebViewDBLibrary.Models
{
    [Table]
    public class AsyncStatus
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)]
        public int Id { get; set; }

        [Column]
        public string ProcessId { get; set; }

        [Column]
        public bool Abort { get; set; }

        [Column]
        public int Count { get; set; }
    }
}
