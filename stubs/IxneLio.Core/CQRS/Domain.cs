// Stand-in for the IxneLio.Core framework (not to be had): the CQRS entity and context markers.
namespace IxneLio.Core.CQRS.Domain
{
    public abstract class Entity
    {
    }
}

namespace IxneLio.Core.CQRS.Data
{
    public interface ICQRSContext
    {
    }
}
