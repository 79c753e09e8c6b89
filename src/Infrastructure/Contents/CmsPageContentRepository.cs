/*
 * Reads and adds page-content rows through the shared CMS context. Count, first match and filtered
 * list all start from the query QueryFromSpec builds, while GetByIdAsync and the plain ListAsync
 * read the set directly with no spec.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using IxneLio.CMS.Application.Contents;
using IxneLio.CMS.Domain.Contents;
using IxneLio.Core.Domain;

namespace IxneLio.CMS.Infrastructure.Contents
{
    public class CmsPageContentRepository : ICmsPageContentRepository
    {
        private readonly ICmsContext _context;

        public CmsPageContentRepository(ICmsContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Adding only starts tracking the entity; the row reaches the database when the context is
        /// saved elsewhere.
        /// </summary>
        public async Task<CmsPageContent> AddAsync(CmsPageContent entity)
        {
            await _context.CmsPageContents.AddAsync(entity);
            return entity;
        }

        public async Task<int> CountAsync(ISpecification<CmsPageContent> spec)
        {
            return await QueryFromSpec(spec).CountAsync();
        }

        public async Task<CmsPageContent?> FirstOrDefaultAsync(ISpecification<CmsPageContent> spec)
        {
            return await QueryFromSpec(spec).FirstOrDefaultAsync();
        }

        public async Task<CmsPageContent?> GetByIdAsync(int id)
        {
            return await _context.CmsPageContents.FindAsync(id);
        }

        public async Task<IReadOnlyList<CmsPageContent>> ListAsync()
        {
            // Loads every row of the set into memory with no filter or ordering.
            return await _context.CmsPageContents.ToListAsync();
        }

        public async Task<IReadOnlyList<CmsPageContent>> ListAsync(ISpecification<CmsPageContent> spec)
        {
            return await QueryFromSpec(spec).ToListAsync();
        }

        /// <summary>
        /// A null Criteria or OrderBy and a null Skip or Take each skip their step, so a spec with
        /// only Criteria set gives an unordered, unpaged filter.
        /// </summary>
        private IQueryable<CmsPageContent> QueryFromSpec(ISpecification<CmsPageContent> spec)
        {
            IQueryable<CmsPageContent> query = _context.CmsPageContents;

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

            // Without an OrderBy, Skip and Take page over rows in no defined order.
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
