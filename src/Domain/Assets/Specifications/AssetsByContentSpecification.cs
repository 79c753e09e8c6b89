/*
 * Describes the asset query for one content block as a filter expression plus an ordering, with no
 * includes and with Skip and Take left null.
 */
using IxneLio.Core.Domain;
using System.Linq.Expressions;

namespace IxneLio.CMS.Domain.Assets.Specifications
{
    public class AssetsByContentSpecification : ISpecification<CmsPageContentAsset>
    {
        public AssetsByContentSpecification(int contentId, bool showHidden)
        {
            // showHidden is captured in the expression, so when it is true the visibility test
            // drops out; when it is false, IsVisible must equal true, which excludes both false
            // and null.
            Criteria = a => a.PageContentId == contentId && (showHidden || a.IsVisible == true);
            // Ties fall back to Id: for example, assets with weightings null and 0 both sort as 0
            // and are then ordered by Id.
            OrderBy = q => q.OrderBy(a => a.Weighting ?? 0).ThenBy(a => a.Id);
        }

        public Expression<Func<CmsPageContentAsset, bool>> Criteria { get; }

        public string[] Includes => [];

        public Func<IQueryable<CmsPageContentAsset>, IOrderedQueryable<CmsPageContentAsset>> OrderBy { get; }

        public int? Skip { get; }

        public int? Take { get; }
    }
}
