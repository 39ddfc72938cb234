/*
 * Wraps a database accessor and exposes its UploadedFile table as a queryable, so callers can
 * compose filters that run against the table.
 */
using System.Linq;
using RCWebViewDBLibrary.Database_Accessors;
using RCWebViewDBLibrary.Models;

namespace Reliable.DataPersistence.FileUploads
{
    public sealed class UploadedFilesDatabaseContext
    {
        private readonly IDatabaseAccessor databaseAccessor;

        public UploadedFilesDatabaseContext(IDatabaseAccessor databaseAccessor)
        {
            this.databaseAccessor = databaseAccessor;
        }

        /// <summary>
        /// Each read of this property asks the accessor for the table again. Nothing is cached
        /// here.
        /// </summary>
        public IQueryable<UploadedFile> UploadedFiles => databaseAccessor.GetTable<UploadedFile>();
    }
}
