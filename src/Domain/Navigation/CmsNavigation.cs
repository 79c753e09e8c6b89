/*
 * Persisted navigation entry linking a PageId to an AdultId, with a weight for ordering and an
 * optional loaded Page.
 */
using IxneLio.CMS.Domain.Pages;
using IxneLio.Core.CQRS.Domain;

namespace IxneLio.CMS.Domain.Navigation
{
    public class CmsNavigation : Entity
    {
        public int Id { get; set; }
        public DateTime? DateAdded { get; set; }
        public int PageId { get; set; }
        public int AdultId { get; set; }
        public int? Weighting { get; set; }

        // Navigation property
        public CmsPage? Page { get; set; }
    }
}
