/*
 * Holds one CMS page: title, active flag, SEO keywords and description, permalink, URL, and
 * optional home-page and breadcrumb flags.
 */
using System;
using IxneLio.Core.CQRS.Domain;

namespace IxneLio.CMS.Domain.Pages
{
    public class CmsPage : Entity
    {
        public int Id { get; set; }
        public string Title { get; set; } = null!;
        /// <summary>
        /// Not nullable; the page specifications hide pages where this is false unless hidden ones
        /// are asked for.
        /// </summary>
        public bool IsActive { get; set; }
        public string? MetaKeywords { get; set; }
        public string? MetaDescription { get; set; }
        public int? PageTypeId { get; set; }
        public string? PermLink { get; set; }
        public DateTime? DateAdded { get; set; }
        public string? Url { get; set; }
        public string? Name { get; set; }
        public bool? IsHomePage { get; set; }
        public string? LongTitle { get; set; }
        public bool? HasBreadcrumb { get; set; }
    }
}
