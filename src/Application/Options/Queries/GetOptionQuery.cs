/*
 * Fetches a single option by primary key straight from the repository, without a specification, so
 * what comes back for an unknown id is up to GetByIdAsync.
 */
using IxneLio.CMS.Domain.Options;
using IxneLio.Core.CQRS.Application;

namespace IxneLio.CMS.Application.Options.Queries
{
    public class GetOptionQuery(int id) : IQuery<CmsOption>
    {
        public int Id { get; } = id;
    }

    public class GetOptionQueryHandler(ICmsOptionRepository repository) : IQueryHandler<GetOptionQuery, CmsOption>
    {
        private readonly ICmsOptionRepository _repository = repository;

        public async Task<CmsOption> Handle(GetOptionQuery request, CancellationToken cancellationToken)
        {
            return await _repository.GetByIdAsync(request.Id);
        }
    }
}
