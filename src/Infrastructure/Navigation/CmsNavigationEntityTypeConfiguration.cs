using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using IxneLio.CMS.Domain.Navigation;
using IxneLio.CMS.Domain.Pages;

namespace IxneLio.CMS.Infrastructure.Navigation
{
	public class CmsNavigationEntityTypeConfiguration : IEntityTypeConfiguration<CmsNavigation>
	{
		public void Configure(EntityTypeBuilder<CmsNavigation> builder)
		{
			builder.ToTable("_cmsNavigation", "dbo");
			builder.HasKey(e => e.Id);
			builder.Property(e => e.Id)
				.HasColumnName("id");
			builder.Property(e => e.DateAdded)
				.HasColumnName("dateAdded");
			// When a row is inserted without a value here, the database supplies a default of 0.
			builder.Property(e => e.PageId)
				.HasColumnName("pageId")
				.HasDefaultValue(0);
			builder.Property(e => e.AdultId)
				.HasColumnName("adultId")
				.HasDefaultValue(0);
			builder.Property(e => e.Weighting)
				.HasColumnName("weighting");

			// A many-to-one link to a page through pageId, so several entries may share a page.
			// Restrict blocks deleting a page while a navigation entry still points to it.
			builder.HasOne<CmsPage>(e => e.Page).WithMany()
				.HasForeignKey(e => e.PageId)
				.OnDelete(DeleteBehavior.Restrict);
		}
	}
}
