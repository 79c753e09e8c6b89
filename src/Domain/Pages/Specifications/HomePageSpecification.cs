using System.Linq;
using IxneLio.Core.Domain;

namespace IxneLio.CMS.Domain.Pages.Specifications
{
    /// <summary>
    /// Selects home pages, oldest first by DateAdded, so FirstOrDefault picks the earliest added
    /// one when several are flagged.
    /// </summary>
    public class HomePageSpecification : ISpecification<CmsPage>
    {
        public HomePageSpecification(bool showHidden)
        {
            // A page with IsHomePage null never matches; showHidden true also admits inactive
            // pages.
            Criteria = p => p.IsHomePage == true && (showHidden || p.IsActive == true);
            OrderBy = q => q.OrderBy(p => p.DateAdded);
        }

        public System.Linq.Expressions.Expression<System.Func<CmsPage, bool>> Criteria { get; }

        public string[] Includes => System.Array.Empty<string>();

        public System.Func<IQueryable<CmsPage>, IOrderedQueryable<CmsPage>> OrderBy { get; }

        public int? Skip { get; }

        public int? Take { get; }
    }
}
