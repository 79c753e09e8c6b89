/*
 * Gives read and add access to navigation entries through the shared CMS context. Spec-driven
 * reads funnel through QueryFromSpec and differ only in whether they count, take one row or list.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxneLio.CMS.Application.Navigation;
using IxneLio.CMS.Domain.Navigation;
using IxneLio.Core.Domain;
using Microsoft.EntityFrameworkCore;
using System.Linq;

namespace IxneLio.CMS.Infrastructure.Navigation
{
    public class CmsNavigationRepository : ICmsNavigationRepository
    {
        private readonly ICmsContext _context;

        public CmsNavigationRepository(ICmsContext context)
        {
            _context = context;
        }

        public async Task<CmsNavigation> AddAsync(CmsNavigation entity)
        {
            await _context.CmsNavigations.AddAsync(entity);
            return entity;
        }

        public async Task<int> CountAsync(ISpecification<CmsNavigation> spec)
        {
            // Paging applies to the count too, so a spec with Take 5 counts at most 5 rows.
            return await QueryFromSpec(spec).CountAsync();
        }

        /// <summary>
        /// Returns the first row after the spec's ordering, or null when nothing matches; with no
        /// OrderBy the first row is whichever the database returns.
        /// </summary>
        public async Task<CmsNavigation?> FirstOrDefaultAsync(ISpecification<CmsNavigation> spec)
        {
            return await QueryFromSpec(spec).FirstOrDefaultAsync();
        }

        public async Task<CmsNavigation?> GetByIdAsync(int id)
        {
            // Looks up by primary key, returning an already tracked entity if there is one before
            // querying.
            return await _context.CmsNavigations.FindAsync(id);
        }

        public async Task<IReadOnlyList<CmsNavigation>> ListAsync()
        {
            return await _context.CmsNavigations.ToListAsync();
        }

        public async Task<IReadOnlyList<CmsNavigation>> ListAsync(ISpecification<CmsNavigation> spec)
        {
            return await QueryFromSpec(spec).ToListAsync();
        }

        /// <summary>
        /// Includes are applied by navigation name as strings; the loop needs a non-null array, and
        /// an empty one adds no joins.
        /// </summary>
        private IQueryable<CmsNavigation> QueryFromSpec(ISpecification<CmsNavigation> spec)
        {
            IQueryable<CmsNavigation> query = _context.CmsNavigations;

            if (spec.Criteria != null)
            {
                query = query.Where(spec.Criteria);
            }

            foreach (var include in spec.Includes)
            {
                query = query.Include(include);
            }

            if (spec.OrderBy != null)
            {
                query = spec.OrderBy(query);
            }

            if (spec.Skip.HasValue)
            {
                query = query.Skip(spec.Skip.Value);
            }

            if (spec.Take.HasValue)
            {
                query = query.Take(spec.Take.Value);
            }

            return query;
        }
    }
}
