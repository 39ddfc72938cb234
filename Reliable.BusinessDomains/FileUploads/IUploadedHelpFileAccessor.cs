/*
 * Declares the same encoded-name lookup as IUploadedFileAccessor, as a separate interface.
 */
using Reliable.BusinessDomains.EnterpriseWebSites;

namespace Reliable.BusinessDomains.FileUploads
{
    public interface IUploadedHelpFileAccessor
    {
        string GetEncodedNameForUploadedFile(ISiteIdentity siteIdentity, string fileName);
    }
}
