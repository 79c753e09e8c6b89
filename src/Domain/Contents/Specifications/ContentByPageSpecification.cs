/*
 * Builds the page-content query: matches rows by page id and orders them by weighting, treating
 * null as zero, then by Id so that equal weights keep a stable order.
 */
using IxneLio.Core.Domain;
using System.Linq.Expressions;

namespace IxneLio.CMS.Domain.Contents.Specifications
{
    public class ContentByPageSpecification : ISpecification<CmsPageContent>
    {
        public ContentByPageSpecification(int pageId, bool showHidden)
        {
            Criteria = c => c.PageId == pageId;
            OrderBy = q => q.OrderBy(c => c.Weighting ?? 0).ThenBy(c => c.Id);    
        }

        public Expression<Func<CmsPageContent, bool>> Criteria { get; }

        /// <summary>
        /// No related data is named for loading, and Skip and Take are never set, so they stay
        /// null.
        /// </summary>
        public string[] Includes => [];

        public Func<IQueryable<CmsPageContent>, IOrderedQueryable<CmsPageContent>> OrderBy { get; }

        public int? Skip { get; }

        public int? Take { get; }
    }
}
