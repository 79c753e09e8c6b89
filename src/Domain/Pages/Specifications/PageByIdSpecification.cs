/*
 * Matches the page with the given Id, hiding inactive pages unless showHidden is true.
 */
using IxneLio.Core.Domain;
using System.Linq.Expressions;

namespace IxneLio.CMS.Domain.Pages.Specifications
{
    public class PageByIdSpecification : ISpecification<CmsPage>
    {
        public PageByIdSpecification(int id, bool showHidden)
        {
            // With showHidden false, an inactive page gives no match, the same result as an id
            // that does not exist.
            Criteria = p => p.Id == id && (showHidden || p.IsActive == true);
        }

        public Expression<Func<CmsPage, bool>> Criteria { get; }

        public string[] Includes => [];

        public Func<IQueryable<CmsPage>, IOrderedQueryable<CmsPage>> OrderBy { get; }

        public int? Skip { get; }

        public int? Take { get; }
    }
}
