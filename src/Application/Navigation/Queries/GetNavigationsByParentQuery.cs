/*
 * Lists navigation entries whose AdultId matches the query value. NavigationByPageSpecification
 * also loads each entry's Page, keeps only entries whose page is active, and orders them by
 * weighting, with a missing weight counted as zero.
 */
using IxneLio.CMS.Domain.Navigation;
using IxneLio.CMS.Domain.Navigation.Specifications;
using IxneLio.Core.CQRS.Application;

namespace IxneLio.CMS.Application.Navigation.Queries
{
    public class GetNavigationsByParentQuery(int adultId) : IQuery<IReadOnlyList<CmsNavigation>>
    {
        /// <summary>
        /// Compared directly with CmsNavigation.AdultId; no other key takes part in the match.
        /// </summary>
        public int AdultId { get; } = adultId;
    }

    public class GetNavigationsByParentQueryHandler(ICmsNavigationRepository repository) : IQueryHandler<GetNavigationsByParentQuery, IReadOnlyList<CmsNavigation>>
    {
        private readonly ICmsNavigationRepository _repository = repository;

        public async Task<IReadOnlyList<CmsNavigation>> Handle(GetNavigationsByParentQuery request, CancellationToken cancellationToken)
        {
            var spec = new NavigationByPageSpecification(request.AdultId);
            return await _repository.ListAsync(spec);
        }
    }
}
