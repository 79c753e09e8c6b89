/*
 * Looks up one option by title: the handler wraps the title in OptionByTitleSpecification and
 * returns the repository's first match, or the default when none matches.
 */
using IxneLio.CMS.Domain.Options;
using IxneLio.CMS.Domain.Options.Specifications;
using IxneLio.Core.CQRS.Application;

namespace IxneLio.CMS.Application.Options.Queries
{
    /// <summary>
    /// Yields one CmsOption rather than a list, so when several options match only the first is
    /// returned.
    /// </summary>
    public class GetOptionsByTitleQuery(string title) : IQuery<CmsOption>
    {
        public string Title { get; } = title;
    }

    public class GetOptionsByTitleQueryHandler(ICmsOptionRepository repository) : IQueryHandler<GetOptionsByTitleQuery, CmsOption>
    {
        private readonly ICmsOptionRepository _repository = repository;

        public async Task<CmsOption> Handle(GetOptionsByTitleQuery request, CancellationToken cancellationToken)
        {
            var spec = new OptionByTitleSpecification(request.Title);
            return await _repository.FirstOrDefaultAsync(spec);
        }
    }
}
