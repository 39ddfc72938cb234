/*
 * A settable ISiteIdentity used to build lookups in the tests.
 */
using Reliable.BusinessDomains.EnterpriseWebSites;

namespace Reliable.DataPersistence.Tests
{
    public class SiteIdentity : ISiteIdentity
    {
        public int Id { get; set; }
    }
}
