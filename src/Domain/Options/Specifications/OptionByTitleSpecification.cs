/*
 * Selects options whose Title exactly equals the given text, with no ordering or paging.
 */
using IxneLio.Core.Domain;
using System.Linq.Expressions;

namespace IxneLio.CMS.Domain.Options.Specifications
{
    public class OptionByTitleSpecification : ISpecification<CmsOption>
    {
        public OptionByTitleSpecification(string title)
        {
            Criteria = o => o.Title == title;
        }

        public Expression<Func<CmsOption, bool>> Criteria { get; }

        public string[] Includes => [];

        /// <summary>
        /// OrderBy, Skip and Take are never set, so they stay null and the repository skips those
        /// steps.
        /// </summary>
        public Func<IQueryable<CmsOption>, IOrderedQueryable<CmsOption>> OrderBy { get; }

        public int? Skip { get; }

        public int? Take { get; }
    }
}
