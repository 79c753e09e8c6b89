/*
 * Returns every option, ordered by TypeId and then Title through OptionSpecification, which sets
 * no filter.
 */
using IxneLio.CMS.Domain.Options;
using IxneLio.CMS.Domain.Options.Specifications;
using IxneLio.Core.CQRS.Application;

namespace IxneLio.CMS.Application.Options.Queries
{
    /// <summary>
    /// Has no parameters, because the query type alone selects this handler.
    /// </summary>
    public class GetOptionsQuery : IQuery<IReadOnlyList<CmsOption>>
    {
    }

    public class GetOptionsQueryHandler(ICmsOptionRepository repository) : IQueryHandler<GetOptionsQuery, IReadOnlyList<CmsOption>>
    {
        private readonly ICmsOptionRepository _repository = repository;

        public async Task<IReadOnlyList<CmsOption>> Handle(GetOptionsQuery request, CancellationToken cancellationToken)
        {
            var spec = new OptionSpecification();
            return await _repository.ListAsync(spec);
        }
    }
}
