/*
 * Entity Framework context contract for the CMS that extends the shared CQRS and core data
 * contexts and exposes one DbSet for each CMS entity type.
 */
using Microsoft.EntityFrameworkCore;
using IxneLio.CMS.Domain.Assets;
using IxneLio.CMS.Domain.Contents;
using IxneLio.CMS.Domain.Navigation;
using IxneLio.CMS.Domain.Options;
using IxneLio.CMS.Domain.Pages;
using IxneLio.Core.CQRS.Data;
using IxneLio.Core.Data;

namespace IxneLio.CMS.Infrastructure
{
    public interface ICmsContext : ICQRSContext, ICoreDbContext
    {
        /// <summary>
        /// Each set has a setter so that an implementing context can assign it.
        /// </summary>
        DbSet<CmsPageContent> CmsPageContents { get; set; }
        DbSet<CmsPageContentAsset> CmsPageContentAssets { get; set; }
        DbSet<CmsPage> CmsPages { get; set; }
        DbSet<CmsNavigation> CmsNavigations { get; set; }
        DbSet<CmsOption> CmsOptions { get; set; }
    }
}
