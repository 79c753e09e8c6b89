/*
 * Selects pages marked as home page, ordered by date added with the earliest first.
 */
using IxneLio.Core.Domain;
using System.Linq.Expressions;

namespace IxneLio.CMS.Domain.Pages.Specifications
{
    public class HomePageSpecification : ISpecification<CmsPage>
    {
        public HomePageSpecification(bool showHidden)
        {
            // IsHomePage must be exactly true, so null counts as not home, and showHidden true
            // also lets inactive pages through.
            Criteria = p => p.IsHomePage == true && (showHidden || p.IsActive == true);
            OrderBy = q => q.OrderBy(p => p.DateAdded);
        }

        public Expression<Func<CmsPage, bool>> Criteria { get; }

        public string[] Includes => [];

        public Func<IQueryable<CmsPage>, IOrderedQueryable<CmsPage>> OrderBy { get; }

        public int? Skip { get; }

        public int? Take { get; }
    }
}
