using IxneLio.Core.Domain;

namespace IxneLio.CMS.Domain.Options.Specifications
{
    /// <summary>
    /// Finds options by exact Title; with no ordering, duplicate titles come back in no defined
    /// order.
    /// </summary>
    public class OptionByTitleSpecification : ISpecification<CmsOption>
    {
        public OptionByTitleSpecification(string title)
        {
            // Comparison follows the database collation, so case sensitivity depends on the
            // column.
            Criteria = o => o.Title == title;
        }

        public System.Linq.Expressions.Expression<System.Func<CmsOption, bool>> Criteria { get; }

        public string[] Includes => System.Array.Empty<string>();

        public System.Func<System.Linq.IQueryable<CmsOption>, System.Linq.IOrderedQueryable<CmsOption>> OrderBy { get; }

        public int? Skip { get; }

        public int? Take { get; }
    }
}
