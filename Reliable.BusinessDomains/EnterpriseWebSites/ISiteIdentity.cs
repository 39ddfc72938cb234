/*
 * Identifies a site by an integer Id, which scopes uploaded-file lookups.
 */
namespace Reliable.BusinessDomains.EnterpriseWebSites
{
    public interface ISiteIdentity
    {
        int Id { get; }
    }
}
