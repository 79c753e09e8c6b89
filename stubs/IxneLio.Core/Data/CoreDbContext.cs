// Stand-in for the IxneLio.Core framework (not to be had): the data contracts of modules and the
// DbContext base class whose model takes each module's entity model configuration that fits it.
using Microsoft.EntityFrameworkCore;

namespace IxneLio.Core.Data
{
    public interface ICoreDbContext
    {
    }

    /// <summary>
    /// A module whose services need the application's DbContext to implement RequiredContextType.
    /// </summary>
    public interface IRequiresDbContext
    {
        Type RequiredContextType { get; }
    }

    /// <summary>
    /// Mappings that a module adds to every DbContext that implements CapabilityType.
    /// </summary>
    public interface IEntityModelConfiguration
    {
        Type CapabilityType { get; }

        void Configure(ModelBuilder builder, DbContext context);
    }

    public abstract class CoreDbContext(DbContextOptions options, IEnumerable<IEntityModelConfiguration> configurations)
        : DbContext(options), ICoreDbContext
    {
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            foreach (var configuration in configurations.Where(c => c.CapabilityType.IsInstanceOfType(this)))
            {
                configuration.Configure(modelBuilder, this);
            }
        }
    }
}
