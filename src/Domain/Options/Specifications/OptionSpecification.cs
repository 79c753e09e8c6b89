/*
 * Lists all options sorted by TypeId and then Title. No criteria, includes or paging are set, so
 * Criteria, Skip and Take stay null.
 */
using IxneLio.Core.Domain;
using System.Linq.Expressions;

namespace IxneLio.CMS.Domain.Options.Specifications
{
    public class OptionSpecification : ISpecification<CmsOption>
    {
        public OptionSpecification()
        {
            OrderBy = q => q.OrderBy(o => o.TypeId).ThenBy(o => o.Title);
        }

        public Expression<Func<CmsOption, bool>> Criteria { get; }

        public string[] Includes => [];

        public Func<IQueryable<CmsOption>, IOrderedQueryable<CmsOption>> OrderBy { get; }

        public int? Skip { get; }

        public int? Take { get; }
    }
}
