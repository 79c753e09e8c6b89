/*
 * Maps CmsOption to dbo._cmsOptions with lowercase column names, a 250-character title, a
 * text-typed value column and a title index.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using IxneLio.CMS.Domain.Options;

namespace IxneLio.CMS.Infrastructure.Options
{
	public class CmsOptionsEntityTypeConfiguration : IEntityTypeConfiguration<CmsOption>
	{
		public void Configure(EntityTypeBuilder<CmsOption> builder)
		{
			builder.ToTable("_cmsOptions", "dbo");
			builder.HasKey(e => e.Id);
			builder.Property(e => e.Id)
				.HasColumnName("id");
			builder.Property(e => e.Title)
				.HasColumnName("title")
				.HasMaxLength(250);
			builder.Property(e => e.Value)
				.HasColumnName("value")
				.HasColumnType("text");
			builder.Property(e => e.DateAdded)
				.HasColumnName("dateAdded");
			builder.Property(e => e.TypeId)
				.HasColumnName("typeId");

			// The index is not unique, so several options may share a title and a lookup by title
			// can match more than one row.
			builder.HasIndex(e => e.Title).HasDatabaseName("IX__cmsOptions_title");
		}
	}
}
