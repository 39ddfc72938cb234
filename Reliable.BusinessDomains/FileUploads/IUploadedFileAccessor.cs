/*
 * Looks up a site's stored encoded name for an uploaded file name.
 */
using Reliable.BusinessDomains.EnterpriseWebSites;

namespace Reliable.BusinessDomains.FileUploads
{
    public interface IUploadedFileAccessor
    {
        string GetEncodedNameForUploadedFile(ISiteIdentity siteIdentity, string fileName);
    }
}
