/*
 * A settable ISiteIdentity that Program fills from the command line.
 */
using Reliable.BusinessDomains.EnterpriseWebSites;

namespace Example
{
    public class SiteIdentity : ISiteIdentity
    {
        public int Id { get; set; }
    }
}
