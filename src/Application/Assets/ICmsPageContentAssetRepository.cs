using IxneLio.CMS.Domain.Assets;
using IxneLio.Core.Domain;

namespace IxneLio.CMS.Application.Assets
{
    /// <summary>
    /// Reads content assets for the asset queries.
    /// </summary>
    public interface ICmsPageContentAssetRepository
    {
        Task<IReadOnlyList<CmsPageContentAsset>> ListAsync(ISpecification<CmsPageContentAsset> spec);
    }
}
