// Stand-in for the IxneLio.Core framework (not to be had): the CQRS module, which registers
// MediatR's dispatcher and the handlers found in the builder's CqrsRegistrations.
using IxneLio.Core.Modularity;
using Microsoft.Extensions.DependencyInjection;

namespace IxneLio.Core.CQRS
{
    public sealed class CqrsModule : IIxneLioModule
    {
        public void ConfigureServices(ModuleConfigurationContext context)
        {
            context.Services.AddMediatR(cfg => cfg.RegisterServicesFromAssemblies([.. context.Builder.CqrsRegistrations]));
        }
    }
}
