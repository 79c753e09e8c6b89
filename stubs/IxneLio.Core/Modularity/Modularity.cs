// Stand-in for the IxneLio.Core framework (not to be had): the module contracts.
namespace IxneLio.Core.Modularity
{
    public interface IIxneLioModule
    {
        void ConfigureServices(ModuleConfigurationContext context);
    }

    public class ModuleConfigurationContext(IxneLioBuilder builder)
    {
        public IxneLioBuilder Builder { get; } = builder;

        public Microsoft.Extensions.DependencyInjection.IServiceCollection Services => Builder.Services;
    }

    /// <summary>
    /// The modules listed here are configured before the module that carries the attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class DependsOnAttribute(params Type[] dependedTypes) : Attribute
    {
        public Type[] DependedTypes { get; } = dependedTypes;
    }
}
