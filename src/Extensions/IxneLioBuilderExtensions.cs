/*
 * Registers the CMS assembly for CQRS scanning, then adds the CMS module and returns AddModule's
 * result for chaining.
 */
using IxneLio.CMS.Infrastructure;
using IxneLio.Core;

namespace IxneLio.CMS.Extensions
{
    public static class IxneLioBuilderExtensions
    {
        public static IxneLioBuilder AddCms(this IxneLioBuilder builder)
        {
            builder.CqrsRegistrations.Add(typeof(ICmsContext).Assembly);
            return builder.AddModule(new CmsModule());
        }
    }
}
