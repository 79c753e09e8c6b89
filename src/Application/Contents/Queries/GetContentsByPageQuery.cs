/*
 * Passes a page id and a show-hidden flag through ContentByPageSpecification to the content
 * repository and returns the resulting list, ordered by weighting (null as zero) and then by id.
 */
using IxneLio.CMS.Domain.Contents;
using IxneLio.CMS.Domain.Contents.Specifications;
using IxneLio.Core.CQRS.Application;

namespace IxneLio.CMS.Application.Contents.Queries
{
    public class GetContentsByPageQuery(int pageId, bool showHidden = false) : IQuery<IReadOnlyList<CmsPageContent>>
    {
        public int PageId { get; } = pageId;

        public bool ShowHidden { get; } = showHidden;
    }

    public class GetContentsByPageQueryHandler(ICmsPageContentRepository repository) : IQueryHandler<GetContentsByPageQuery, IReadOnlyList<CmsPageContent>>
    {
        private readonly ICmsPageContentRepository _repository = repository;

        public async Task<IReadOnlyList<CmsPageContent>> Handle(GetContentsByPageQuery request, CancellationToken cancellationToken)
        {
            var spec = new ContentByPageSpecification(request.PageId, request.ShowHidden);
            return await _repository.ListAsync(spec);
        }
    }
}
