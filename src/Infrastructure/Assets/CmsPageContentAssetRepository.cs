/*
 * Reads and adds page-content assets through the shared CMS context. Each spec-based method builds
 * its query through QueryFromSpec and then counts, takes the first row or lists it, so filtering,
 * includes, ordering and paging act the same in all three.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using IxneLio.CMS.Application.Assets;
using IxneLio.CMS.Domain.Assets;
using IxneLio.Core.Domain;

namespace IxneLio.CMS.Infrastructure.Assets
{
    public class CmsPageContentAssetRepository : ICmsPageContentAssetRepository
    {
        private readonly ICmsContext _context;

        public CmsPageContentAssetRepository(ICmsContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Only hands the entity to the context; the row is written when the context is saved,
        /// which nothing here does.
        /// </summary>
        public async Task<CmsPageContentAsset> AddAsync(CmsPageContentAsset entity)
        {
            await _context.CmsPageContentAssets.AddAsync(entity);
            return entity;
        }

        public async Task<int> CountAsync(ISpecification<CmsPageContentAsset> spec)
        {
            return await QueryFromSpec(spec).CountAsync();
        }

        public async Task<CmsPageContentAsset?> FirstOrDefaultAsync(ISpecification<CmsPageContentAsset> spec)
        {
            return await QueryFromSpec(spec).FirstOrDefaultAsync();
        }

        public async Task<CmsPageContentAsset?> GetByIdAsync(int id)
        {
            // Looks up by primary key and returns null when no row has that id.
            return await _context.CmsPageContentAssets.FindAsync(id);
        }

        public async Task<IReadOnlyList<CmsPageContentAsset>> ListAsync()
        {
            return await _context.CmsPageContentAssets.ToListAsync();
        }

        public async Task<IReadOnlyList<CmsPageContentAsset>> ListAsync(ISpecification<CmsPageContentAsset> spec)
        {
            return await QueryFromSpec(spec).ToListAsync();
        }

        /// <summary>
        /// Steps run as Where, Include, OrderBy, Skip, Take; Skip must come before Take to page, so
        /// Skip 20 with Take 10 yields rows 21 to 30 of the ordered result.
        /// </summary>
        private IQueryable<CmsPageContentAsset> QueryFromSpec(ISpecification<CmsPageContentAsset> spec)
        {
            IQueryable<CmsPageContentAsset> query = _context.CmsPageContentAssets;

            if (spec.Criteria != null)
            {
                query = query.Where(spec.Criteria);
            }

            // The loop needs a non-null array; an empty one, as in the shown specs, adds nothing.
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
