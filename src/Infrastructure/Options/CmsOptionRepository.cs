/*
 * Reads and stages CmsOption rows through ICmsContext, either the whole set or a set shaped by an
 * ISpecification. The count, first-or-default and spec-based list calls all go through
 * QueryFromSpec, which applies filter, includes, ordering and paging in that fixed order.
 */
using Microsoft.EntityFrameworkCore;
using IxneLio.CMS.Application.Options;
using IxneLio.CMS.Domain.Options;
using IxneLio.Core.Domain;

namespace IxneLio.CMS.Infrastructure.Options;

public class CmsOptionRepository : ICmsOptionRepository
{
	private readonly ICmsContext context;

	public CmsOptionRepository(ICmsContext context)
	{
		this.context = context;
	}

	/// <summary>
	/// Only stages the entity in the context, so nothing is written until the context's changes are
	/// saved.
	/// </summary>
	public async Task<CmsOption> AddAsync(CmsOption entity)
	{
		await context.CmsOptions.AddAsync(entity);
		return entity;
	}

	public async Task<int> CountAsync(ISpecification<CmsOption> spec)
	{
		return await QueryFromSpec(spec).CountAsync();
	}

	public async Task<CmsOption?> FirstOrDefaultAsync(ISpecification<CmsOption> spec)
	{
		return await QueryFromSpec(spec).FirstOrDefaultAsync();
	}

	public async Task<CmsOption?> GetByIdAsync(int id)
	{
		return await context.CmsOptions.FindAsync(id);
	}

	public async Task<IReadOnlyList<CmsOption>> ListAsync()
	{
		return await context.CmsOptions.ToListAsync();
	}

	public async Task<IReadOnlyList<CmsOption>> ListAsync(ISpecification<CmsOption> spec)
	{
		return await QueryFromSpec(spec).ToListAsync();
	}

	private IQueryable<CmsOption> QueryFromSpec(ISpecification<CmsOption> spec)
	{
		IQueryable<CmsOption> q = context.CmsOptions;
		if (spec.Criteria is not null) q = q.Where(spec.Criteria);
		foreach (var include in spec.Includes) q = q.Include(include);
		if (spec.OrderBy is not null) q = spec.OrderBy(q);
		// Paging comes after ordering, so Skip 20 with Take 10 returns rows 21 to 30 of the
		// ordered result. CountAsync honours paging too, so 25 matches with Skip 20 count as 5.
		if (spec.Skip.HasValue) q = q.Skip(spec.Skip.Value);
		if (spec.Take.HasValue) q = q.Take(spec.Take.Value);
		return q;
	}
}
