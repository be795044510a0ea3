/*
 * Links handlers with SetNext; Handle returns a reply string or null.
 */
namespace CatGPTApp.Services.ResponseGenerators;

public interface IHandler
{
    IHandler SetNext(IHandler handler);
    string? Handle(string request);
}
