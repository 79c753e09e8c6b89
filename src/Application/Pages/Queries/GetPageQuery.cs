/*
 * Loads one page by id through PageByIdSpecification rather than GetByIdAsync, so the show-hidden
 * flag can take part in the lookup. The handler returns the repository's first match, or the
 * default when none matches.
 */
using IxneLio.CMS.Domain.Pages;
using IxneLio.CMS.Domain.Pages.Specifications;
using IxneLio.Core.CQRS.Application;

namespace IxneLio.CMS.Application.Pages.Queries
{
    public class GetPageQuery(int id, bool showHidden = false) : IQuery<CmsPage>
    {
        public int Id { get; } = id;

        public bool ShowHidden { get; } = showHidden;
    }

    public class GetPageQueryHandler(ICmsPageRepository repository) : IQueryHandler<GetPageQuery, CmsPage>
    {
        private readonly ICmsPageRepository _repository = repository;

        public async Task<CmsPage> Handle(GetPageQuery request, CancellationToken cancellationToken)
        {
            var spec = new PageByIdSpecification(request.Id, request.ShowHidden);
            return await _repository.FirstOrDefaultAsync(spec);
        }
    }
}
