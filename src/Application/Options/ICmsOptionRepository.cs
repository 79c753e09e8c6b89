/*
 * Declares the option reads the option queries use: one option by id, the first specification
 * match, or all matches.
 */
using IxneLio.CMS.Domain.Options;
using IxneLio.Core.Domain;

namespace IxneLio.CMS.Application.Options
{
    /// <summary>
    /// Reads options for the option queries.
    /// </summary>
    public interface ICmsOptionRepository
    {
        Task<CmsOption?> GetByIdAsync(int id);

        /// <summary>
        /// The result type is nullable, so callers must handle a specification that matches
        /// nothing.
        /// </summary>
        Task<CmsOption?> FirstOrDefaultAsync(ISpecification<CmsOption> spec);

        Task<IReadOnlyList<CmsOption>> ListAsync(ISpecification<CmsOption> spec);
    }
}
