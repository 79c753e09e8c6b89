// Stand-in for the IxneLio.Core framework (not to be had): a query specification that the
// repositories turn into a filtered, included, ordered and paged query.
using System.Linq.Expressions;

namespace IxneLio.Core.Domain
{
    public interface ISpecification<T>
    {
        Expression<Func<T, bool>>? Criteria { get; }

        string[] Includes { get; }

        Func<IQueryable<T>, IOrderedQueryable<T>>? OrderBy { get; }

        int? Skip { get; }

        int? Take { get; }
    }
}
