/*
 * Filters navigation entries by AdultId and by their linked page being active, orders them by
 * weighting, and names Page as an include.
 */
using IxneLio.Core.Domain;
using System.Linq.Expressions;

namespace IxneLio.CMS.Domain.Navigation.Specifications
{
    public class NavigationByPageSpecification : ISpecification<CmsNavigation>
    {
        public NavigationByPageSpecification(int adultId)
        {
            // The null-forgiving operator only silences the compiler; entries whose page has
            // IsActive null or false drop out.
            Criteria = n => n.AdultId == adultId && n.Page!.IsActive == true;
            // There is no tie-breaker, so entries with equal weighting have no defined relative
            // order.
            OrderBy = q => q.OrderBy(n => n.Weighting ?? 0);
            // Matches the Page property name that the criteria above also reads.
            Includes = ["Page"];
        }

        public Expression<Func<CmsNavigation, bool>> Criteria { get; }

        public string[] Includes { get; }

        public Func<IQueryable<CmsNavigation>, IOrderedQueryable<CmsNavigation>> OrderBy { get; }

        public int? Skip { get; }

        public int? Take { get; }
    }
}
