/*
 * Adds the CMS entity mappings to an Entity Framework model for contexts that expose the
 * ICmsContext capability. Configure hands the given ModelBuilder one IEntityTypeConfiguration per
 * CMS entity: assets, page contents, navigation, options and pages. Table names, columns, keys,
 * indexes and relationships all come from those mapping classes rather than from this one.
 */
using Microsoft.EntityFrameworkCore;
using IxneLio.CMS.Domain.Assets;
using IxneLio.CMS.Domain.Contents;
using IxneLio.CMS.Domain.Navigation;
using IxneLio.CMS.Domain.Options;
using IxneLio.CMS.Domain.Pages;
using IxneLio.CMS.Infrastructure.Assets;
using IxneLio.CMS.Infrastructure.Contents;
using IxneLio.CMS.Infrastructure.Navigation;
using IxneLio.CMS.Infrastructure.Options;
using IxneLio.CMS.Infrastructure.Pages;
using IxneLio.Core.Data;

namespace IxneLio.CMS.Infrastructure
{
	internal sealed class CmsModelConfiguration : IEntityModelConfiguration
	{
		public Type CapabilityType => typeof(ICmsContext);

		public void Configure(ModelBuilder builder, DbContext context)
		{
			builder.ApplyConfiguration<CmsPageContentAsset>(new CmsPageContentAssetEntityTypeConfiguration());
			builder.ApplyConfiguration<CmsPageContent>(new CmsPageContentEntityTypeConfiguration());
			builder.ApplyConfiguration<CmsNavigation>(new CmsNavigationEntityTypeConfiguration());
			builder.ApplyConfiguration<CmsOption>(new CmsOptionsEntityTypeConfiguration());
			builder.ApplyConfiguration<CmsPage>(new CmsPagesEntityTypeConfiguration());
		}
	}
}
