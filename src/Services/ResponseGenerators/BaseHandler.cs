/*
 * Stores the next link and by default passes requests along, returning null when no link follows.
 */
namespace CatGPTApp.Services.ResponseGenerators;

public abstract class BaseHandler : IHandler
{
    private IHandler? _nextHandler;

    public IHandler SetNext(IHandler handler) => _nextHandler = handler;

    public virtual string? Handle(string request) => _nextHandler?.Handle(request);
}
