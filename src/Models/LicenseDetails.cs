/*
 * Pairs a license name with its description, both set by the constructor.
 */
namespace CatGPTApp.Models;

public class LicenseDetails
{
    public string Name { get; set; }
    public string Description { get; set; }

    public LicenseDetails(string name, string description)
    {
        Name = name;
        Description = description;
    }
}
