// Stand-in for the IxneLio.Core framework (not to be had): the application builder, which
// collects modules and the application's DbContext, then configures each module once, the
// modules it depends on first.
using System.Reflection;
using IxneLio.Core.Data;
using IxneLio.Core.Modularity;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace IxneLio.Core
{
    public class IxneLioBuilder(IServiceCollection services)
    {
        private readonly List<IIxneLioModule> _modules = [];
        private Type? _contextType;

        public IServiceCollection Services { get; } = services;

        /// <summary>
        /// The assemblies whose query handlers the CQRS module registers.
        /// </summary>
        public List<Assembly> CqrsRegistrations { get; } = [];

        public IxneLioBuilder AddModule(IIxneLioModule module)
        {
            _modules.Add(module);
            return this;
        }

        public IxneLioBuilder AddDbContext<TContext>(Action<DbContextOptionsBuilder> optionsAction)
            where TContext : DbContext
        {
            Services.AddDbContext<TContext>(optionsAction);
            _contextType = typeof(TContext);
            return this;
        }

        public ServiceProvider Build()
        {
            var configured = new HashSet<Type>();
            foreach (var module in _modules)
            {
                Configure(module, configured);
            }
            return Services.BuildServiceProvider();
        }

        private void Configure(IIxneLioModule module, HashSet<Type> configured)
        {
            if (!configured.Add(module.GetType()))
            {
                return;
            }
            foreach (var type in module.GetType().GetCustomAttributes<DependsOnAttribute>().SelectMany(a => a.DependedTypes))
            {
                Configure(_modules.Find(m => m.GetType() == type) ?? (IIxneLioModule)Activator.CreateInstance(type)!, configured);
            }
            module.ConfigureServices(new ModuleConfigurationContext(this));
            if (module is IRequiresDbContext requires)
            {
                var contextType = _contextType;
                if (contextType is null || !requires.RequiredContextType.IsAssignableFrom(contextType))
                {
                    throw new InvalidOperationException(
                        $"{module.GetType().Name} needs a DbContext that implements {requires.RequiredContextType.Name}.");
                }
                Services.AddScoped(requires.RequiredContextType, sp => sp.GetRequiredService(contextType));
            }
        }
    }
}
