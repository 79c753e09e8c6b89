/*
 * Persisted record for one asset attached to a page content block, holding its URL, tag texts,
 * link data and its visibility and ordering values.
 */
using IxneLio.Core.CQRS.Domain;

namespace IxneLio.CMS.Domain.Assets
{
    public class CmsPageContentAsset : Entity
    {
        public int Id { get; set; }
        /// <summary>
        /// Nullable, so an asset may belong to no content; an equality test against an int content
        /// id never matches null.
        /// </summary>
        public int? PageContentId { get; set; }
        public string? Url { get; set; }
        public DateTime? DateAdded { get; set; }
        public string? AltTag { get; set; }
        public string? TitleTag { get; set; }
        public short? TypeId { get; set; }
        /// <summary>
        /// AssetsByContentSpecification sorts a null weighting as zero.
        /// </summary>
        public int? Weighting { get; set; }
        /// <summary>
        /// Only a value of true counts as visible in AssetsByContentSpecification, so null is
        /// treated the same as false.
        /// </summary>
        public bool? IsVisible { get; set; }
        public string? LinkUrl { get; set; }
        public int? AssetType { get; set; }
        public string? Description { get; set; }
        public string? LinkText { get; set; }
    }
}
