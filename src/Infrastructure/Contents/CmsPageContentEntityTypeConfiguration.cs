/*
 * Maps page-content entities onto the dbo._cmsPageContents table, one lower-case column per
 * property, with Id as key and a 255-character cap on the header.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using IxneLio.CMS.Domain.Contents;

namespace IxneLio.CMS.Infrastructure.Contents
{
    public class CmsPageContentEntityTypeConfiguration : IEntityTypeConfiguration<CmsPageContent>
    {
        public void Configure(EntityTypeBuilder<CmsPageContent> builder)
        {
            builder.ToTable("_cmsPageContents", "dbo");
            builder.HasKey(e => e.Id);
            builder.Property(e => e.Id).HasColumnName("id");
            // PageId is mapped as a plain column; no relationship to the page is configured here.
            builder.Property(e => e.PageId).HasColumnName("pageId");
            builder.Property(e => e.Header).HasColumnName("header").HasMaxLength(255);
            builder.Property(e => e.HeaderTypeId).HasColumnName("headerTypeId");
            // The body HTML goes to a text column and is given no max length here, unlike the
            // header.
            builder.Property(e => e.Html).HasColumnName("html").HasColumnType("text");
            builder.Property(e => e.Weighting).HasColumnName("weighting");
            builder.Property(e => e.DateAdded).HasColumnName("dateAdded");
            builder.Property(e => e.DatePublished).HasColumnName("datePublished");
            builder.Property(e => e.UserId).HasColumnName("userId");
            builder.Property(e => e.CategoryId).HasColumnName("categoryId");
            builder.Property(e => e.ContentType).HasColumnName("contentType");
        }
    }
}
