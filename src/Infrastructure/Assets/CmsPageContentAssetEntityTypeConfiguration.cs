/*
 * Maps the page-content asset entity onto the dbo._cmsPageContentAssets table, giving each
 * property its lower-case column name and capping text columns in length.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using IxneLio.CMS.Domain.Assets;

namespace IxneLio.CMS.Infrastructure.Assets
{
    public class CmsPageContentAssetEntityTypeConfiguration : IEntityTypeConfiguration<CmsPageContentAsset>
    {
        public void Configure(EntityTypeBuilder<CmsPageContentAsset> builder)
        {
            builder.ToTable("_cmsPageContentAssets", "dbo");
            builder.HasKey(e => e.Id);
            builder.Property(e => e.Id).HasColumnName("id");
            builder.Property(e => e.PageContentId).HasColumnName("pageContentId");
            builder.Property(e => e.Url).HasColumnName("url").HasMaxLength(255);
            builder.Property(e => e.DateAdded).HasColumnName("dateAdded");
            builder.Property(e => e.AltTag).HasColumnName("altTag").HasMaxLength(255);
            builder.Property(e => e.TitleTag).HasColumnName("titleTag").HasMaxLength(255);
            builder.Property(e => e.TypeId).HasColumnName("typeId");
            builder.Property(e => e.Weighting).HasColumnName("weighting");
            // The nullable flag is stored as a nullable short: true writes 1, false writes 0 and
            // null stays null. On read only 1 becomes true, so a stored 2 reads as false while
            // null reads back as null.
            builder.Property(e => e.IsVisible).HasColumnName("isVisible").HasConversion(
                v => v == null ? null : (short?)(v.Value ? 1 : 0),
                v => v == null ? null : v.Value == 1);
            builder.Property(e => e.LinkUrl).HasColumnName("linkURL").HasMaxLength(255);
            builder.Property(e => e.AssetType).HasColumnName("assetType");
            builder.Property(e => e.Description).HasColumnName("description").HasMaxLength(255);
            // Link text is capped at 100 characters, tighter than the 255 used for the other
            // strings.
            builder.Property(e => e.LinkText).HasColumnName("linkText").HasMaxLength(100);
        }
    }
}
