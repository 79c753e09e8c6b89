/*
 * Resolves a page from its permlink string by handing the permlink and the show-hidden flag to
 * PageByPermlinkSpecification and returning the repository's first match, or the default when none
 * matches.
 */
using IxneLio.CMS.Domain.Pages;
using IxneLio.CMS.Domain.Pages.Specifications;
using IxneLio.Core.CQRS.Application;

namespace IxneLio.CMS.Application.Pages.Queries
{
    public class GetPageByPermlinkQuery(string permlink, bool showHidden = false) : IQuery<CmsPage>
    {
        /// <summary>
        /// Passed to the specification exactly as received, with no trimming or case change here.
        /// </summary>
        public string Permlink { get; } = permlink;

        public bool ShowHidden { get; } = showHidden;
    }

    public class GetPageByPermlinkQueryHandler(ICmsPageRepository repository) : IQueryHandler<GetPageByPermlinkQuery, CmsPage>
    {
        private readonly ICmsPageRepository _repository = repository;

        public async Task<CmsPage> Handle(GetPageByPermlinkQuery request, CancellationToken cancellationToken)
        {
            var spec = new PageByPermlinkSpecification(request.Permlink, request.ShowHidden);
            return await _repository.FirstOrDefaultAsync(spec);
        }
    }
}
