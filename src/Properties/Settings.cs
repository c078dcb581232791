using System.Configuration;

namespace BXconfig.Properties
{
  internal sealed partial class Settings
  {
    /// <summary>
    /// Mono saves a setting that still holds its default value as an empty value, which the next
    /// start cannot read. Setting every value to itself first makes Save write the value.
    /// </summary>
    public override void Save()
    {
      foreach (SettingsProperty Property in Properties)
        this[Property.Name] = this[Property.Name];
      base.Save();
    }
  }
}
