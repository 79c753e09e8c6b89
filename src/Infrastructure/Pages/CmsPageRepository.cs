/*
 * Reads and stages CmsPage rows through ICmsContext in the same way as the option repository. The
 * spec-based count, first and list calls share QueryFromSpec, while GetByIdAsync and the plain
 * ListAsync read the set directly.
 */
using Microsoft.EntityFrameworkCore;
using IxneLio.CMS.Application.Pages;
using IxneLio.CMS.Domain.Pages;
using IxneLio.Core.Domain;

namespace IxneLio.CMS.Infrastructure.Pages;

public class CmsPageRepository : ICmsPageRepository
{
	private readonly ICmsContext context;

	public CmsPageRepository(ICmsContext context)
	{
		this.context = context;
	}

	public async Task<CmsPage> AddAsync(CmsPage entity)
	{
		await context.CmsPages.AddAsync(entity);
		return entity;
	}

	public async Task<int> CountAsync(ISpecification<CmsPage> spec)
	{
		return await QueryFromSpec(spec).CountAsync();
	}

	public async Task<CmsPage?> FirstOrDefaultAsync(ISpecification<CmsPage> spec)
	{
		return await QueryFromSpec(spec).FirstOrDefaultAsync();
	}

	/// <summary>
	/// FindAsync returns an entity the context already tracks without querying, otherwise it looks
	/// the row up by primary key, and it yields null when no row has that id.
	/// </summary>
	public async Task<CmsPage?> GetByIdAsync(int id)
	{
		return await context.CmsPages.FindAsync(id);
	}

	public async Task<IReadOnlyList<CmsPage>> ListAsync()
	{
		return await context.CmsPages.ToListAsync();
	}

	public async Task<IReadOnlyList<CmsPage>> ListAsync(ISpecification<CmsPage> spec)
	{
		return await QueryFromSpec(spec).ToListAsync();
	}

	private IQueryable<CmsPage> QueryFromSpec(ISpecification<CmsPage> spec)
	{
		IQueryable<CmsPage> q = context.CmsPages;
		// A null Criteria leaves the query unfiltered, so a spec with no criteria, skip or take
		// returns every page.
		if (spec.Criteria is not null) q = q.Where(spec.Criteria);
		foreach (var include in spec.Includes) q = q.Include(include);
		if (spec.OrderBy is not null) q = spec.OrderBy(q);
		if (spec.Skip.HasValue) q = q.Skip(spec.Skip.Value);
		if (spec.Take.HasValue) q = q.Take(spec.Take.Value);
		return q;
	}
}
