/*
 * Registers the legacy validator, component switching service and edit service in a Unity
 * container, so resolving each interface yields the legacy implementation. A later default
 * registration for the same interface replaces these.
 */
using CampaignEditor.Models.Validation;
using Unity;
using Unity.Injection;

namespace CampaignEditor
{
  public static class UnityHelperForStay
  {
    public static void RegistTypes(IUnityContainer container)
    {
      container.RegisterType<IValidator, CampaignEditor.Validation.LegacyValidator>();
      container.RegisterType<Models.Services.ISwitchComponentService, Models.Services.LegacySwitchComponentService>();
      container.RegisterType<Models.Services.IEditService, Models.Services.LegacyEditSetService>();
    }
  }
}
