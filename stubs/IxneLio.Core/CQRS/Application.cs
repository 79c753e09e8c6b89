// Stand-in for the IxneLio.Core framework (not to be had): its CQRS query contracts, handed on to
// MediatR so that MediatR dispatches each query to its handler.
using MediatR;

namespace IxneLio.Core.CQRS.Application
{
    public interface IQuery<TResult> : IRequest<TResult>
    {
    }

    public interface IQueryHandler<TQuery, TResult> : IRequestHandler<TQuery, TResult>
        where TQuery : IQuery<TResult>
    {
    }
}
