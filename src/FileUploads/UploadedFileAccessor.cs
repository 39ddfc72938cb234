/*
 * Looks up the stored encoded name of an uploaded file by matching the site id and the file name
 * against the uploaded-files table that UploadedFilesDatabaseContext exposes as a query.
 */
using System.Linq;
using Reliable.BusinessDomains.EnterpriseWebSites;
using Reliable.BusinessDomains.FileUploads;

namespace Reliable.DataPersistence.FileUploads
{
    public class UploadedFileAccessor : IUploadedFileAccessor, IUploadedHelpFileAccessor
    {
        private readonly UploadedFilesDatabaseContext databaseContext;

        public UploadedFileAccessor(UploadedFilesDatabaseContext databaseContext)
        {
            this.databaseContext = databaseContext;
        }

        public string GetEncodedNameForUploadedFile(ISiteIdentity siteIdentity, string fileName)
        {
            // Both names are lowered before they are compared, so "Report.PDF" matches
            // "report.pdf". If no row matches, FirstOrDefault yields null. If several rows match,
            // the query has no ordering, so the row returned is whichever comes first.
            return databaseContext
              .UploadedFiles.Where(uploadedFile =>
                uploadedFile.SiteId == siteIdentity.Id &&
                uploadedFile.FileName.ToLower().Equals(fileName.ToLower()))
              .Select(uploadedFile => uploadedFile.EncodedFileName).FirstOrDefault();
        }
    }
}
