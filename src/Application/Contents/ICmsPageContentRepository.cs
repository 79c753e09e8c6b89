using IxneLio.CMS.Domain.Contents;
using IxneLio.Core.Domain;

namespace IxneLio.CMS.Application.Contents
{
    /// <summary>
    /// Reads content blocks for the content queries.
    /// </summary>
    public interface ICmsPageContentRepository
    {
        Task<IReadOnlyList<CmsPageContent>> ListAsync(ISpecification<CmsPageContent> spec);
    }
}
