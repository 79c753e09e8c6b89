/*
 * Matches pages whose PermLink exactly equals the given text, optionally including inactive ones.
 */
using IxneLio.Core.Domain;
using System.Linq.Expressions;

namespace IxneLio.CMS.Domain.Pages.Specifications
{
    public class PageByPermlinkSpecification : ISpecification<CmsPage>
    {
        public PageByPermlinkSpecification(string permlink, bool showHidden)
        {
            // No ordering is set, so if several pages share a permalink, which one comes first is
            // not defined.
            Criteria = p => p.PermLink == permlink && (showHidden || p.IsActive == true);
        }

        public Expression<Func<CmsPage, bool>> Criteria { get; }

        public string[] Includes => [];

        public Func<IQueryable<CmsPage>, IOrderedQueryable<CmsPage>> OrderBy { get; }

        public int? Skip { get; }

        public int? Take { get; }
    }
}
