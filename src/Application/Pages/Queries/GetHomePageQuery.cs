/*
 * Fetches the home page: the handler builds HomePageSpecification from the show-hidden flag and
 * returns the first page the repository finds for it, or the default.
 */
using IxneLio.CMS.Domain.Pages;
using IxneLio.CMS.Domain.Pages.Specifications;
using IxneLio.Core.CQRS.Application;

namespace IxneLio.CMS.Application.Pages.Queries
{
    public class GetHomePageQuery(bool showHidden = false) : IQuery<CmsPage>
    {
        /// <summary>
        /// Passed unchanged to the specification, which decides how it affects matching.
        /// </summary>
        public bool ShowHidden { get; } = showHidden;
    }

    public class GetHomePageQueryHandler(ICmsPageRepository repository) : IQueryHandler<GetHomePageQuery, CmsPage>
    {
        private readonly ICmsPageRepository _repository = repository;

        public async Task<CmsPage> Handle(GetHomePageQuery request, CancellationToken cancellationToken)
        {
            var spec = new HomePageSpecification(request.ShowHidden);
            // If several pages match, which one is returned depends on the specification's
            // ordering.
            return await _repository.FirstOrDefaultAsync(spec);
        }
    }
}
