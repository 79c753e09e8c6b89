/*
 * Registers the CMS module's services: one model configuration tied to the ICmsContext capability
 * and a scoped repository for each CMS entity set. The module declares a dependency on CqrsModule
 * and reports ICmsContext as the database context type it requires.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using IxneLio.CMS.Application.Assets;
using IxneLio.CMS.Application.Contents;
using IxneLio.CMS.Application.Navigation;
using IxneLio.CMS.Application.Options;
using IxneLio.CMS.Application.Pages;
using IxneLio.CMS.Infrastructure;
using IxneLio.CMS.Infrastructure.Assets;
using IxneLio.CMS.Infrastructure.Contents;
using IxneLio.CMS.Infrastructure.Navigation;
using IxneLio.CMS.Infrastructure.Options;
using IxneLio.CMS.Infrastructure.Pages;
using IxneLio.Core.CQRS;
using IxneLio.Core.Data;
using IxneLio.Core.Modularity;

namespace IxneLio.CMS
{
	[DependsOn(typeof(CqrsModule))]
	public sealed class CmsModule : IIxneLioModule, IRequiresDbContext
	{
		public Type RequiredContextType => typeof(ICmsContext);

		public void ConfigureServices(ModuleConfigurationContext context)
		{
			// TryAddEnumerable skips this registration when the same service and implementation
			// pair is already present, so configuring the module twice does not add a second
			// CmsModelConfiguration.
			context.Services.TryAddEnumerable(
				ServiceDescriptor.Singleton<IEntityModelConfiguration, CmsModelConfiguration>()
			);
			context.Services.AddScoped<ICmsPageRepository, CmsPageRepository>();
			context.Services.AddScoped<ICmsPageContentRepository, CmsPageContentRepository>();
			context.Services.AddScoped<ICmsPageContentAssetRepository, CmsPageContentAssetRepository>();
			context.Services.AddScoped<ICmsOptionRepository, CmsOptionRepository>();
			context.Services.AddScoped<ICmsNavigationRepository, CmsNavigationRepository>();
		}
	}
}
