using IxneLio.Core.Domain;

namespace IxneLio.CMS.Domain.Pages.Specifications
{
    /// <summary>
    /// Looks up a page by permalink; with no ordering, several pages sharing a permalink come back
    /// in no defined order.
    /// </summary>
    public class PageByPermlinkSpecification : ISpecification<CmsPage>
    {
        public PageByPermlinkSpecification(string permlink, bool showHidden)
        {
            // Compared by equality, so a null permlink matches only pages whose PermLink is null.
            Criteria = p => p.PermLink == permlink && (showHidden || p.IsActive == true);
        }

        public System.Linq.Expressions.Expression<System.Func<CmsPage, bool>> Criteria { get; }

        public string[] Includes => System.Array.Empty<string>();

        public System.Func<System.Linq.IQueryable<CmsPage>, System.Linq.IOrderedQueryable<CmsPage>> OrderBy { get; }

        public int? Skip { get; }

        public int? Take { get; }
    }
}
