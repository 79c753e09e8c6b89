/*
 * Maps CmsPage to dbo._cmsPages, giving each property a lowercase column name, capping text
 * columns at 255 characters and indexing permLink. Boolean flags are stored as numbers through
 * value converters: IsActive as a non-null int, and IsHomePage and HasBreadcrumb as nullable
 * shorts that keep null distinct from false.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using IxneLio.CMS.Domain.Pages;

namespace IxneLio.CMS.Infrastructure.Pages
{
	public class CmsPagesEntityTypeConfiguration : IEntityTypeConfiguration<CmsPage>
	{
		public void Configure(EntityTypeBuilder<CmsPage> builder)
		{
			builder.ToTable("_cmsPages", "dbo");
			builder.HasKey(e => e.Id);
			builder.Property(e => e.Id).HasColumnName("id");
			builder.Property(e => e.Title)
				.HasColumnName("title")
				.HasMaxLength(255);

			// Reading treats only 1 as true, so a stored 2 or -1 loads as false and would be saved
			// back as 0.
			builder.Property(e => e.IsActive)
				.HasColumnName("isActive")
				.HasConversion(
					v => v ? 1 : 0,
					v => v == 1
				);

			builder.Property(e => e.MetaKeywords)
				.HasColumnName("metaKeywords")
				.HasMaxLength(255);
			builder.Property(e => e.MetaDescription)
				.HasColumnName("metaDescription")
				.HasMaxLength(255);
			builder.Property(e => e.PageTypeId)
				.HasColumnName("pageTypeId");
			builder.Property(e => e.PermLink)
				.HasColumnName("permLink")
				.HasMaxLength(255);
			builder.Property(e => e.DateAdded)
				.HasColumnName("dateAdded");
			builder.Property(e => e.Url)
				.HasColumnName("url")
				.HasMaxLength(255);
			builder.Property(e => e.Name)
				.HasColumnName("name")
				.HasMaxLength(255);
			// Null maps to a null column value in both directions, so an unset flag is not read as
			// false.
			builder.Property(e => e.IsHomePage)
				.HasColumnName("isHomePage")
				.HasConversion(
					  v => v == null ? null : (short?)(v == true ? 1 : 0),
					  v => v == null ? null : v == 1
				);
			builder.Property(e => e.LongTitle)
							.HasColumnName("longTitle")
							.HasMaxLength(255);
			builder.Property(e => e.HasBreadcrumb)
				.HasColumnName("hasBreadcrumb")
				.HasConversion(
					v => v == null ? null : (short?)(v == true ? 1 : 0),
					v => v == null ? null : v == 1
				);

			builder.HasIndex(e => e.PermLink).HasDatabaseName("IX__cmsPages_permLink");
		}
	}
}
