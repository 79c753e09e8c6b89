/*
 * Persisted content block belonging to a page, carrying its header, HTML body, ordering weight,
 * dates, and its owning user, category and type ids.
 */
using IxneLio.Core.CQRS.Domain;

namespace IxneLio.CMS.Domain.Contents
{
    public class CmsPageContent : Entity
    {
        public int Id { get; set; }
        /// <summary>
        /// Non-nullable, so every block has a page id, which ContentByPageSpecification filters on.
        /// </summary>
        public int PageId { get; set; }
        public string? Header { get; set; }
        public short? HeaderTypeId { get; set; }
        public string? Html { get; set; }
        public int? Weighting { get; set; }
        public DateTime? DateAdded { get; set; }
        public DateTime? DatePublished { get; set; }
        public int? UserId { get; set; }
        public int? CategoryId { get; set; }
        public int? ContentType { get; set; }
    }
}
