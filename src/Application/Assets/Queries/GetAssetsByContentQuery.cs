/*
 * Carries a content id and a show-hidden flag to a handler that turns them into an
 * AssetsByContentSpecification and returns the repository's list for it. Filtering and ordering
 * live in the specification rather than in the handler.
 */
using IxneLio.CMS.Domain.Assets;
using IxneLio.CMS.Domain.Assets.Specifications;
using IxneLio.Core.CQRS.Application;

namespace IxneLio.CMS.Application.Assets.Queries
{
    /// <summary>
    /// The request is immutable, since both values are fixed at construction.
    /// </summary>
    public class GetAssetsByContentQuery(int contentId, bool showHidden = false) : IQuery<IReadOnlyList<CmsPageContentAsset>>
    {
        public int ContentId { get; } = contentId;

        /// <summary>
        /// When false, only assets whose IsVisible is exactly true come back, so a null visibility
        /// counts as hidden.
        /// </summary>
        public bool ShowHidden { get; } = showHidden;
    }

    public class GetAssetsByContentQueryHandler(ICmsPageContentAssetRepository repository) : IQueryHandler<GetAssetsByContentQuery, IReadOnlyList<CmsPageContentAsset>>
    {
        private readonly ICmsPageContentAssetRepository _repository = repository;

        public async Task<IReadOnlyList<CmsPageContentAsset>> Handle(GetAssetsByContentQuery request, CancellationToken cancellationToken)
        {
            var spec = new AssetsByContentSpecification(request.ContentId, request.ShowHidden);
            return await _repository.ListAsync(spec);
        }
    }
}
