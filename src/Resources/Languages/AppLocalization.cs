/*
 * Empty marker type that names the resource set the localizer reads.
 */
namespace CatGPTApp.Resources.Languages;

public class AppLocalization
{
}
