using IxneLio.CMS.Domain.Pages;
using IxneLio.Core.Domain;

namespace IxneLio.CMS.Application.Pages
{
    /// <summary>
    /// Reads pages for the page queries.
    /// </summary>
    public interface ICmsPageRepository
    {
        Task<CmsPage?> FirstOrDefaultAsync(ISpecification<CmsPage> spec);
    }
}
