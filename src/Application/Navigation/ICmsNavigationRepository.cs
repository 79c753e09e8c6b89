using IxneLio.CMS.Domain.Navigation;
using IxneLio.Core.Domain;

namespace IxneLio.CMS.Application.Navigation
{
    /// <summary>
    /// Reads menu entries for the navigation queries.
    /// </summary>
    public interface ICmsNavigationRepository
    {
        Task<IReadOnlyList<CmsNavigation>> ListAsync(ISpecification<CmsNavigation> spec);
    }
}
